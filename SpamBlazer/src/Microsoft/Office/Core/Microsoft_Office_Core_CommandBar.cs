/*
 * Declares the COM interfaces for Office command bars, their control collections and popup
 * controls, each bound to the GUID and dispatch IDs of the Office type. A bar's Controls property
 * yields a CommandBarControls collection whose Add creates a control. A popup exposes its own
 * Controls collection, so nested menus are built by repeating that step on the popup. Strings
 * cross as BSTRs, and objects cross as COM interfaces.
 */
namespace Microsoft.Office.Core {
    using System.Runtime.InteropServices;
    using System.Collections;
    using System;
    using System.Reflection;

    /// <summary>
    /// TypeIdentifier with the Office GUID makes this declaration type-equivalent to the interface
    /// Office defines, so calls reach the real COM object.
    /// </summary>
    [Guid("000C0304-0000-0000-C000-000000000046"), TypeIdentifier]
    [ComImport]
    public interface CommandBar : _IMsoOleAccDispObj, IAccessible {
        CommandBarControls Controls { [DispId(0x60040003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60040004)]
        void Delete();
        bool Enabled { [DispId(0x60040005)] get; [param: In] [DispId(0x60040005)] set; }
        string Name { [DispId(0x6004000e)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x6004000e)] set; }
        bool Visible { [DispId(0x6004001E)] get; [param: In] [DispId(0x6004001E)] set; }
    }

    [TypeIdentifier, Guid("000C0306-0000-0000-C000-000000000046"), DefaultMember("Item")]
    [ComImport]
    public interface CommandBarControls : _IMsoDispObj, IEnumerable {
        /// <summary>
        /// Each argument is a VARIANT passed as object and marked Optional, so an omitted one goes
        /// to Office as missing and Office applies its own default.
        /// </summary>
        [DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Type, [In, MarshalAs(UnmanagedType.Struct), Optional] object Id, [In, MarshalAs(UnmanagedType.Struct), Optional] object Parameter, [In, MarshalAs(UnmanagedType.Struct), Optional] object Before, [In, MarshalAs(UnmanagedType.Struct), Optional] object Temporary);
    }

    [Guid("000C030A-0000-0000-C000-000000000046"), TypeIdentifier]
    [ComImport]
    public interface CommandBarPopup : CommandBarControl, _IMsoOleAccDispObj, IAccessible {
        string Caption { [DispId(0x60040003)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x60040003)] set; }
        bool Enabled { [DispId(0x6004000a)] get; [param: In] [DispId(0x6004000a)] set; }
        string TooltipText { [DispId(0x60040025)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x60040025)] set; }
        /// <summary>
        /// A popup's Controls uses dispatch ID 0x60050001, not the 0x60040003 used by
        /// CommandBar.Controls, so the two properties stay declared separately.
        /// </summary>
        CommandBarControls Controls
        {
            [DispId(0x60050001)] [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

}
