// STAND-IN: the interop types of the mail client's object model and of Office's command bars that
// the add-in uses and that its own interop copies (SpamBlazer/src/Microsoft) do not hold.
// Members are only those the add-in calls. The in-memory classes in OutlookStandIn.cs implement them.
using System;
using System.Collections;

namespace Microsoft.Office.Core
{
    public interface _IMsoDispObj { }
    public interface IAccessible { }
    public interface _IMsoOleAccDispObj : _IMsoDispObj, IAccessible { }

    public enum MsoControlType { msoControlButton = 1, msoControlPopup = 10 }
    public enum MsoBarPosition { msoBarTop = 1 }
    public enum MsoButtonStyle { msoButtonIconAndCaption = 3 }

    public interface CommandBars
    {
        CommandBar Add(object Name, object Position, object MenuBar, object Temporary);
    }

    public interface CommandBarControl : _IMsoOleAccDispObj
    {
        string Caption { get; set; }
        bool Enabled { get; set; }
    }

    public interface CommandBarButton : CommandBarControl
    {
        int FaceId { get; set; }
        MsoButtonStyle Style { get; set; }
        event _CommandBarButtonEvents_ClickEventHandler Click;
        void Execute();
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderSentMail = 5, olFolderInbox = 6, olFolderDrafts = 16 }
    public enum OlItemType { olMailItem = 0 }
    public enum OlSaveAsType { olMSG = 3 }
    public enum OlImportance { olImportanceHigh = 2 }

    public interface Application
    {
        NameSpace Session { get; }
        Explorers Explorers { get; }
        Explorer ActiveExplorer();
        object CreateItem(OlItemType ItemType);
        event ApplicationEvents_11_NewMailExEventHandler NewMailEx;
    }

    public interface NameSpace
    {
        Folders Folders { get; }
        MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
        object GetItemFromID(string EntryIDItem, object EntryIDStore);
        MAPIFolder PickFolder();
    }

    public interface Folders : IEnumerable
    {
        MAPIFolder this[object Index] { get; }
        MAPIFolder Add(string Name, object Type);
    }

    public interface Items : IEnumerable
    {
        int Count { get; }
        Items Restrict(string Filter);
        void Sort(string Property, object Descending);
    }

    public interface PropertyAccessor
    {
        object GetProperty(string SchemaName);
    }

    public interface Attachment { }

    public interface MailItem
    {
        Attachments Attachments { get; }
        string BCC { get; }
        string Body { get; set; }
        string Categories { get; }
        string CC { get; }
        string ConversationTopic { get; }
        DateTime CreationTime { get; }
        string EntryID { get; }
        DateTime ExpiryTime { get; }
        OlFlagStatus FlagStatus { get; }
        OlImportance Importance { set; }
        DateTime LastModificationTime { get; }
        int OutlookInternalVersion { get; }
        string OutlookVersion { get; }
        object Parent { get; }
        PropertyAccessor PropertyAccessor { get; }
        string ReceivedByName { get; }
        string ReceivedOnBehalfOfName { get; }
        DateTime ReceivedTime { get; }
        string SenderEmailAddress { get; }
        string SenderEmailType { get; }
        string SenderName { get; }
        DateTime SentOn { get; }
        string SentOnBehalfOfName { get; }
        int Size { get; }
        string Subject { get; set; }
        string To { get; set; }
        object Move(MAPIFolder DestFldr);
        void Save();
        void SaveAs(string Path, object Type);
        void Send();
    }

    public interface Selection : IEnumerable
    {
        int Count { get; }
    }

    public interface Explorer
    {
        Application Application { get; }
        Selection Selection { get; }
        MAPIFolder CurrentFolder { get; }
        Microsoft.Office.Core.CommandBars CommandBars { get; }
        event ExplorerEvents_10_ActivateEventHandler Activate;
        event ExplorerEvents_10_CloseEventHandler Close;
    }

    public interface Explorers
    {
        Explorer Add(object Folder, object DisplayMode);
        event ExplorersEvents_NewExplorerEventHandler NewExplorer;
    }

    public interface Inspector { }
}

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Takes the place of the runtime's TypeIdentifier for the interop copies compiled in here: they
    /// are this stand-in's own types, not embedded ones, so the add-in can use them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Enum)]
    public sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        /// <summary>
        /// Scope and identifier are discarded. Unlike the runtime's attribute of this name, this
        /// one plays no part in matching embedded types by identity.
        /// </summary>
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>The same as Microsoft.Office.Core.TypeIdentifierAttribute, for the Outlook copies.</summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Enum)]
    public sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}
