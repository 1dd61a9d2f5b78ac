// STAND-IN for the mail client: an in-memory Outlook-style object model (stores and folders of mail
// items, Move, Restrict/Sort, GetItemFromID, PickFolder, CreateItem/Save/Send, SaveAs, attachments,
// transport headers, explorers with selection, current folder and command bars, and the events the
// add-in hooks). It does the real work in memory; nothing here talks to a mail server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    public class OutlookApplication : Application
    {
        public OutlookApplication()
        {
            Store = new OutlookNameSpace();
            Windows = new OutlookExplorers(this);
        }

        public OutlookNameSpace Store { get; private set; }
        public OutlookExplorers Windows { get; private set; }
        public NameSpace Session { get { return Store; } }
        public Explorers Explorers { get { return Windows; } }
        public event ApplicationEvents_11_NewMailExEventHandler NewMailEx;

        public Explorer ActiveExplorer()
        {
            return Windows.Active;
        }

        /// <summary>
        /// ItemType is ignored: every call gives a mail item, whereas Outlook creates the item type
        /// asked for.
        /// </summary>
        public object CreateItem(OlItemType ItemType)
        {
            return new OutlookMailItem(Store);
        }

        /// <summary>Puts the mails in the Inbox and raises NewMailEx with their entry IDs, as mail arriving does.</summary>
        public void DeliverNewMail(IEnumerable<OutlookItem> items)
        {
            MAPIFolder inbox = Store.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            List<string> ids = new List<string>();
            foreach (OutlookItem item in items)
            {
                item.MoveTo((OutlookFolder)inbox);
                ids.Add(item.EntryID);
            }
            if (NewMailEx != null) NewMailEx(string.Join(",", ids));
        }
    }

    public class OutlookNameSpace : NameSpace
    {
        readonly OutlookFolders m_stores;
        int m_nextId;

        public OutlookNameSpace()
        {
            m_stores = new OutlookFolders(this);
            PickFolderAnswers = new Queue<MAPIFolder>();
        }

        public Folders Folders { get { return m_stores; } }

        /// <summary>The folders the folder picker will answer, one per call; empty means the user cancelled.</summary>
        public Queue<MAPIFolder> PickFolderAnswers { get; private set; }

        internal string NewEntryId()
        {
            return (++m_nextId).ToString("X8", CultureInfo.InvariantCulture);
        }

        /// <summary>Adds a store with the client's default folders.</summary>
        public OutlookFolder AddStore(string name)
        {
            OutlookFolder root = (OutlookFolder)m_stores.Add(name, null);
            foreach (string folder in new[] { "Inbox", "Sent Items", "Drafts", "Deleted Items" })
            {
                root.Folders.Add(folder, null);
            }
            return root;
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            if (m_stores.Count == 0) AddStore("Personal Folders");
            // Only Inbox, Sent Items and Drafts are mapped; any other folder type, Calendar or
            // Contacts among them, gives Deleted Items, whereas Outlook returns the folder asked
            // for.
            string name = FolderType == OlDefaultFolders.olFolderInbox ? "Inbox"
                        : FolderType == OlDefaultFolders.olFolderSentMail ? "Sent Items"
                        : FolderType == OlDefaultFolders.olFolderDrafts ? "Drafts" : "Deleted Items";
            OutlookFolders folders = (OutlookFolders)m_stores[1].Folders;
            return folders.Named(name) ?? folders.Add(name, null);
        }

        /// <summary>
        /// EntryIDStore is ignored and every folder of every store is searched; an unknown ID
        /// throws ArgumentException, where Outlook raises a COMException.
        /// </summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            foreach (OutlookFolder folder in AllFolders())
            {
                OutlookItem item = folder.Contents.FirstOrDefault(i => i.EntryID == EntryIDItem);
                if (item != null) return item;
            }
            throw new ArgumentException("No item has the entry ID " + EntryIDItem);
        }

        public MAPIFolder PickFolder()
        {
            return PickFolderAnswers.Count > 0 ? PickFolderAnswers.Dequeue() : null;
        }

        public IEnumerable<OutlookFolder> AllFolders()
        {
            return m_stores.Cast<OutlookFolder>().SelectMany(f => f.SelfAndDescendants());
        }

        /// <summary>Finds a folder by its path below the stores, e.g. "Inbox" or "Personal Folders/Inbox".</summary>
        public OutlookFolder FindFolder(string path)
        {
            return AllFolders().FirstOrDefault(f => f.FolderPath.Equals(path, StringComparison.OrdinalIgnoreCase))
                ?? AllFolders().FirstOrDefault(f => f.FolderPath.EndsWith("/" + path, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class OutlookFolders : Folders
    {
        readonly object m_parent;
        readonly List<OutlookFolder> m_folders = new List<OutlookFolder>();

        public OutlookFolders(object parent)
        {
            m_parent = parent;
        }

        public int Count { get { return m_folders.Count; } }

        /// <summary>By 1-based position or by name; as in the client, an unknown name throws.</summary>
        public MAPIFolder this[object Index]
        {
            get
            {
                if (Index is int) return m_folders[(int)Index - 1];
                return Named((string)Index) ?? throw new System.Runtime.InteropServices.COMException("The folder " + Index + " could not be found.");
            }
        }

        public OutlookFolder Named(string name)
        {
            return m_folders.FirstOrDefault(f => f.Name == name);
        }

        public MAPIFolder Add(string Name, object Type)
        {
            // A duplicate name throws InvalidOperationException, where Outlook raises a
            // COMException, and Type is ignored, so every new folder is a mail folder.
            if (Named(Name) != null) throw new InvalidOperationException("A folder named " + Name + " already exists.");
            OutlookFolder folder = new OutlookFolder(Name, m_parent);
            m_folders.Add(folder);
            return folder;
        }

        public IEnumerator GetEnumerator()
        {
            return m_folders.ToList().GetEnumerator();
        }
    }

    public class OutlookFolder : MAPIFolder
    {
        public OutlookFolder(string name, object parent)
        {
            Name = name;
            Parent = parent;
            Contents = new List<OutlookItem>();
            Folders = new OutlookFolders(this);
        }

        public string Name { get; set; }
        public object Parent { get; private set; }
        public Folders Folders { get; private set; }
        public List<OutlookItem> Contents { get; private set; }
        public Items Items { get { return new OutlookItems(() => Contents); } }
        /// <summary>
        /// The store ID is the root folder's name, not the hex identifier Outlook gives.
        /// </summary>
        public string StoreID { get { return Root.Name; } }

        public OutlookFolder Root
        {
            get { OutlookFolder parent = Parent as OutlookFolder; return parent == null ? this : parent.Root; }
        }

        public string FolderPath
        {
            // Names are joined with '/' and there is no leading separator, e.g. Personal
            // Folders/Inbox, whereas Outlook's FolderPath reads \\Personal Folders\Inbox.
            get { OutlookFolder parent = Parent as OutlookFolder; return parent == null ? Name : parent.FolderPath + "/" + Name; }
        }

        public IEnumerable<OutlookFolder> SelfAndDescendants()
        {
            return new[] { this }.Concat(Folders.Cast<OutlookFolder>().SelectMany(f => f.SelfAndDescendants()));
        }
    }

    /// <summary>
    /// A folder's items, live as the client's: an item moved out of the folder leaves the collection,
    /// also one given by Restrict; Sort orders it in place.
    /// </summary>
    public class OutlookItems : Items
    {
        static readonly Regex m_clause = new Regex(@"\[(\w+)\]\s*(>=|<=|<>|=|>|<)\s*'([^']*)'");
        Func<IEnumerable<OutlookItem>> m_items;

        public OutlookItems(Func<IEnumerable<OutlookItem>> items)
        {
            m_items = items;
        }

        public int Count { get { return m_items().Count(); } }

        public Items Restrict(string Filter)
        {
            IEnumerable<OutlookItem> result = this.Cast<OutlookItem>();
            foreach (string clause in Regex.Split(Filter, @"\s+AND\s+", RegexOptions.IgnoreCase))
            {
                Match match = m_clause.Match(clause);
                if (!match.Success) throw new ArgumentException("Cannot parse the filter " + Filter);
                string property = match.Groups[1].Value, op = match.Groups[2].Value, text = match.Groups[3].Value;
                result = result.Where(item =>
                {
                    // An item without the property (not a mail item) is left out, as the client does.
                    System.Reflection.PropertyInfo info = item.GetType().GetProperty(property);
                    if (info == null) return false;
                    object value = info.GetValue(item, null);
                    int order = string.Compare(Convert.ToString(value), text, StringComparison.OrdinalIgnoreCase);
                    // A bound that is a date alone is midnight at the start of that day.
                    if (value is DateTime) order = ((DateTime)value).CompareTo(DateTime.Parse(text, CultureInfo.CurrentCulture));
                    switch (op)
                    {
                        case ">=": return order >= 0;
                        case "<=": return order <= 0;
                        case ">": return order > 0;
                        case "<": return order < 0;
                        case "<>": return order != 0;
                        default: return order == 0;
                    }
                });
            }
            return new OutlookItems(() => result);
        }

        public void Sort(string Property, object Descending)
        {
            string property = Property.Trim('[', ']');
            // Items without the property sort first.
            Func<IEnumerable<OutlookItem>> items = m_items;
            m_items = () =>
            {
                List<OutlookItem> sorted = items().OrderBy(i => i.GetType().GetProperty(property)?.GetValue(i, null)).ToList();
                if (Descending is bool && (bool)Descending) sorted.Reverse();
                return sorted;
            };
        }

        /// <summary>Walks by position, as the client does, so moving an item out shifts the rest up.</summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return m_items().ElementAt(i);
        }
    }

    /// <summary>Any item a folder holds; one that is not a mail item is, e.g., a meeting request.</summary>
    public class OutlookItem
    {
        public OutlookItem(OutlookNameSpace store)
        {
            Store = store;
            EntryID = store.NewEntryId();
            Subject = "";
        }

        public OutlookNameSpace Store { get; private set; }
        public string EntryID { get; private set; }
        public string Subject { get; set; }
        public object Parent { get; private set; }

        /// <summary>
        /// The item keeps its entry ID wherever it goes, even to another store, where Outlook can
        /// give the moved item a new one.
        /// </summary>
        public void MoveTo(OutlookFolder folder)
        {
            OutlookFolder current = Parent as OutlookFolder;
            if (current == folder) return;
            if (current != null) current.Contents.Remove(this);
            folder.Contents.Add(this);
            Parent = folder;
        }
    }

    public class OutlookMailItem : OutlookItem, MailItem, PropertyAccessor
    {
        public const string TransportHeadersProperty = "http://schemas.microsoft.com/mapi/proptag/0x007D001E";

        public OutlookMailItem(OutlookNameSpace store) : base(store)
        {
            Body = To = CC = BCC = Categories = SenderEmailAddress = SenderName = Headers = "";
            CreationTime = LastModificationTime = ReceivedTime = SentOn = DateTime.Now;
            ExpiryTime = new DateTime(4501, 1, 1);
            MailAttachments = new OutlookAttachments();
        }

        /// <summary>Reads a mail from text: header lines, a blank line, then the body.</summary>
        public static OutlookMailItem Parse(OutlookNameSpace store, string text)
        {
            OutlookMailItem mail = new OutlookMailItem(store);
            text = text.Replace("\r\n", "\n");
            int blank = text.IndexOf("\n\n", StringComparison.Ordinal);
            mail.Headers = blank < 0 ? text : text.Substring(0, blank + 1);
            mail.Body = blank < 0 ? "" : text.Substring(blank + 2);
            foreach (Match header in Regex.Matches(mail.Headers, @"^([\w-]+):[ \t]*(.*(?:\n[ \t].*)*)", RegexOptions.Multiline))
            {
                string value = header.Groups[2].Value.Trim();
                switch (header.Groups[1].Value.ToLowerInvariant())
                {
                    case "from":
                        Match address = Regex.Match(value, @"<([^>]+)>");
                        mail.SenderEmailAddress = address.Success ? address.Groups[1].Value : value;
                        mail.SenderName = address.Success ? value.Substring(0, address.Index).Trim().Trim('"') : value;
                        break;
                    case "to": mail.To = value; break;
                    case "cc": mail.CC = value; break;
                    case "subject": mail.Subject = value; break;
                    case "date":
                        DateTime date;
                        if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                            mail.ReceivedTime = mail.SentOn = date;
                        break;
                }
            }
            return mail;
        }

        public string Headers { get; set; }
        public OutlookAttachments MailAttachments { get; private set; }
        public Attachments Attachments { get { return MailAttachments; } }
        public string BCC { get; private set; }
        public string Body { get; set; }
        public string Categories { get; private set; }
        public string CC { get; private set; }
        public string ConversationTopic { get { return Subject; } }
        public DateTime CreationTime { get; private set; }
        public DateTime ExpiryTime { get; private set; }
        public OlFlagStatus FlagStatus { get; private set; }
        public OlImportance Importance { private get; set; }
        public DateTime LastModificationTime { get; private set; }
        /// <summary>
        /// Fixed version values, where Outlook reports the version running.
        /// </summary>
        public int OutlookInternalVersion { get { return 140000; } }
        public string OutlookVersion { get { return "14.0"; } }
        public PropertyAccessor PropertyAccessor { get { return this; } }
        /// <summary>
        /// Both give the whole To line, not the name of the receiving mailbox that Outlook reports.
        /// </summary>
        public string ReceivedByName { get { return To; } }
        public string ReceivedOnBehalfOfName { get { return To; } }
        public DateTime ReceivedTime { get; set; }
        public string SenderEmailAddress { get; set; }
        /// <summary>
        /// Always SMTP, where Outlook gives EX for an Exchange sender.
        /// </summary>
        public string SenderEmailType { get { return "SMTP"; } }
        public string SenderName { get; set; }
        public DateTime SentOn { get; set; }
        public string SentOnBehalfOfName { get; private set; }
        /// <summary>
        /// The UTF-8 byte count of ToText alone, so attachments and other properties add nothing,
        /// unlike Outlook's stored size.
        /// </summary>
        public int Size { get { return Encoding.UTF8.GetByteCount(ToText()); } }
        public string To { get; set; }

        /// <summary>
        /// Only the transport headers tag is known; every other schema name throws, where Outlook's
        /// PropertyAccessor reads any property the item has.
        /// </summary>
        public object GetProperty(string SchemaName)
        {
            // As in the client, a mail without transport headers (made here, not received) has no such property.
            if (SchemaName != TransportHeadersProperty || string.IsNullOrEmpty(Headers))
                throw new System.Runtime.InteropServices.COMException("The property " + SchemaName + " is unknown or cannot be found.");
            return Headers;
        }

        public object Move(MAPIFolder DestFldr)
        {
            MoveTo((OutlookFolder)DestFldr);
            return this;
        }

        public void Save()
        {
            LastModificationTime = DateTime.Now;
            if (Parent == null) MoveTo((OutlookFolder)Store.GetDefaultFolder(OlDefaultFolders.olFolderDrafts));
        }

        /// <summary>No mail leaves the machine: a sent mail lands in Sent Items.</summary>
        public void Send()
        {
            // Recipients are not checked, so a mail with an empty To is sent as well, where
            // Outlook raises an error.
            SentOn = DateTime.Now;
            MoveTo((OutlookFolder)Store.GetDefaultFolder(OlDefaultFolders.olFolderSentMail));
        }

        /// <summary>Writes the mail as text (headers, blank line, body) whatever the type asked.</summary>
        public void SaveAs(string Path, object Type)
        {
            File.WriteAllText(Path, ToText());
        }

        public string ToText()
        {
            string headers = Headers.Length > 0 ? Headers
                : "From: " + SenderEmailAddress + "\nTo: " + To + "\nSubject: " + Subject + "\n";
            return headers.TrimEnd('\n') + "\n\n" + Body;
        }
    }

    public class OutlookAttachment : Attachment
    {
        public string DisplayName { get; set; }
        public byte[] Content { get; set; }
    }

    public class OutlookAttachments : Attachments
    {
        public List<OutlookAttachment> List = new List<OutlookAttachment>();

        /// <summary>Copies the file in, so the attachment outlives it.</summary>
        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            string path = (string)Source;
            OutlookAttachment attachment = new OutlookAttachment
            {
                DisplayName = DisplayName as string ?? System.IO.Path.GetFileName(path),
                Content = File.ReadAllBytes(path)
            };
            int position = Position is int ? Math.Min(Math.Max((int)Position - 1, 0), List.Count) : List.Count;
            List.Insert(position, attachment);
            return attachment;
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    public class OutlookSelection : Selection
    {
        public List<object> List = new List<object>();
        public int Count { get { return List.Count; } }

        public IEnumerator GetEnumerator()
        {
            return List.ToList().GetEnumerator();
        }
    }

    public class OutlookExplorer : Explorer
    {
        public OutlookExplorer(OutlookApplication application, MAPIFolder folder)
        {
            OwnerApplication = application;
            CurrentFolder = folder;
            Selected = new OutlookSelection();
            Bars = new OutlookCommandBars();
        }

        public OutlookApplication OwnerApplication { get; private set; }
        public OutlookSelection Selected { get; private set; }
        public OutlookCommandBars Bars { get; private set; }
        public Application Application { get { return OwnerApplication; } }
        public Selection Selection { get { return Selected; } }
        public MAPIFolder CurrentFolder { get; set; }
        public CommandBars CommandBars { get { return Bars; } }
        public event ExplorerEvents_10_ActivateEventHandler Activate;
        public event ExplorerEvents_10_CloseEventHandler Close;

        public void OnActivate()
        {
            if (Activate != null) Activate();
        }

        public void OnClose()
        {
            if (Close != null) Close();
            OwnerApplication.Windows.List.Remove(this);
        }
    }

    public class OutlookExplorers : Explorers
    {
        readonly OutlookApplication m_application;
        public List<OutlookExplorer> List = new List<OutlookExplorer>();

        public OutlookExplorers(OutlookApplication application)
        {
            m_application = application;
        }

        /// <summary>
        /// The last window added counts as active, whether shown or not, whereas Outlook's
        /// ActiveExplorer gives the window with focus.
        /// </summary>
        public OutlookExplorer Active { get { return List.LastOrDefault(); } }
        public event ExplorersEvents_NewExplorerEventHandler NewExplorer;

        /// <summary>Opens a new explorer window on the folder, raising NewExplorer.</summary>
        public Explorer Add(object Folder, object DisplayMode)
        {
            OutlookExplorer explorer = new OutlookExplorer(m_application, (MAPIFolder)Folder);
            List.Add(explorer);
            if (NewExplorer != null) NewExplorer(explorer);
            return explorer;
        }
    }
}
