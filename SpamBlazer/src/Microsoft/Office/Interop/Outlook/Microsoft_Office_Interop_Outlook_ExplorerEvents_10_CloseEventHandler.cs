/*
 * Declares the parameterless handler raised when an Outlook explorer window closes.
 */
namespace Microsoft.Office.Interop.Outlook {
    using System.Runtime.InteropServices;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ExplorerEvents_10_CloseEventHandler")]
    public delegate void ExplorerEvents_10_CloseEventHandler();
}
