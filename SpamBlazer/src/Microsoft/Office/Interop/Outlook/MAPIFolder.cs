/*
 * Describes an Outlook folder as a COM interface. It gives the folder's parent as a plain
 * IDispatch object, its subfolders through Folders, its messages through Items, a settable Name
 * and the read-only StoreID of its store. Each member is bound by dispatch ID to the Outlook type.
 */
namespace Microsoft.Office.Interop.Outlook {
    using System.Runtime.InteropServices;
    using System;

    [Guid("00063006-0000-0000-C000-000000000046"), TypeIdentifier]
    [ComImport]
    public interface MAPIFolder {
        object Parent
        {
            [DispId(0xf001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        Folders Folders
        {
            [DispId(0x2103)] [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        Items Items
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x3100)]
            get;
        }
        string Name { [DispId(0x3001)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x3001)] set; }
        string StoreID { [DispId(0x3108)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

}
