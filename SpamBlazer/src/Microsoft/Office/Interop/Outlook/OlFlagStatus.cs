/*
 * Lists an Outlook item's follow-up flag states, none, complete and marked, as 0 to 2.
 */
namespace Microsoft.Office.Interop.Outlook {
    using System.Runtime.InteropServices;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlFlagStatus")]
    public enum OlFlagStatus
    {
        olNoFlag = 0,
        olFlagComplete = 1,
        olFlagMarked = 2
    }
}
