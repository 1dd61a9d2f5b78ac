/*
 * Declares the handler for Outlook's NewMailEx event, which receives the entry IDs of new items as
 * one BSTR string.
 */
namespace Microsoft.Office.Interop.Outlook {
    using System.Runtime.InteropServices;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ApplicationEvents_11_NewMailExEventHandler")]
    public delegate void ApplicationEvents_11_NewMailExEventHandler([In, MarshalAs(UnmanagedType.BStr)] string EntryIDCollection);
}
