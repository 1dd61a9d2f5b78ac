/*
 * Exposes an Outlook item's attachment collection, which is enumerable and indexed through its
 * default Item member.
 */
namespace Microsoft.Office.Interop.Outlook {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System;
    using System.Reflection;

    [TypeIdentifier, DefaultMember("Item"), Guid("0006303C-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Attachments : IEnumerable {
        /// <summary>
        /// Only Source is required; an omitted Type, Position or DisplayName goes to Outlook as
        /// missing, and Outlook applies its own default.
        /// </summary>
        [DispId(0x65)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, MarshalAs(UnmanagedType.Struct), Optional] object Type, [In, MarshalAs(UnmanagedType.Struct), Optional] object Position, [In, MarshalAs(UnmanagedType.Struct), Optional] object DisplayName);
    }
}
