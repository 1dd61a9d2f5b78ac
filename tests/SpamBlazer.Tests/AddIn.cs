/*
 * Builds the fixture every test starts from. Prepare writes a fresh temporary folder as a value
 * under a current-user registry key named by SB_CUtility, copies the shipped trained and feature
 * files into the user subfolder, optionally writes every list and the general options empty, runs
 * the caller's seed, then creates two stores and an explorer on the inbox. Load then constructs
 * the add-in and starts it against the application. Start runs the two in that order, so seed code
 * sees the user folder but not yet a running add-in. The remaining helpers make mails from
 * pipe-separated text, read sample files, find toolbar buttons and set the selection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using OutlookStandIn;
using SpamBlazer.PreProcessor;
using SymeTia;

namespace SpamBlazer.Tests
{
    /// <summary>
    /// The add-in loaded in the mail-client stand-in, on a fresh user folder with the shipped
    /// original trained data in place, as the host example runs it.
    /// </summary>
    public class AddIn
    {
        public OutlookApplication Application = new OutlookApplication();
        public ThisAddIn Instance;
        public OutlookExplorer Explorer;
        public OutlookFolder Inbox;
        public List<string> StartWindows;
        public string UserDirectory;

        public OutlookNameSpace Store { get { return Application.Store; } }
        /// <summary>
        /// Looked up by name at the root of the inbox's store on every read, so it follows whatever
        /// folder currently carries the quarantine name.
        /// </summary>
        public OutlookFolder Quarantine { get { return (OutlookFolder)Inbox.Root.Folders[SB_CUtility.m_stStringSpamBlazerFolder]; } }
        public OutlookFolder SentItems { get { return Store.FindFolder("Sent Items"); } }

        /// <summary>Sets up the user folder; the seed may write list files before the add-in starts.</summary>
        public static AddIn Start(Action seed = null, bool fillEmptyLists = true)
        {
            // Prepare must come first: Load reads the files and explorer that Prepare set up.
            AddIn addIn = Prepare(seed, fillEmptyLists);
            addIn.Load();
            return addIn;
        }

        /// <summary>
        /// Points the user's APPDATA at a new empty folder and does the installer's part there: the
        /// original trained data. With fillEmptyLists the user files are made and the lists written
        /// readable and empty, so that the start shows no first-run messages.
        /// </summary>
        public static AddIn Prepare(Action seed = null, bool fillEmptyLists = true)
        {
            // A new GUID in "N" form (32 hex digits, no hyphens) gives each test its own folder,
            // so no two tests share user files.
            string appData = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sbtest-" + Guid.NewGuid().ToString("N"));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SB_CUtility.m_stStringEnvironment))
            {
                key.SetValue(SB_CUtility.m_stStringAppData, appData);
            }
            // Later file paths are formed by plain string concatenation with this value.
            string userDirectory = appData + SB_CUtility.m_stStringUserSubDir;
            Directory.CreateDirectory(userDirectory);
            foreach (string name in new[] { SB_CUtility.m_stringOriginalTrainedFile, SB_CUtility.m_stringOriginalFeatureFile })
            {
                // The two original files are taken from the data folder beside the test binaries
                // and overwrite any file already there.
                File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name + SB_CUtility.m_stStringBrasaDexExtension),
                          userDirectory + name + SB_CUtility.m_stStringBrasaDexExtension, true);
            }
            // With fillEmptyLists false the list files are left missing, so the add-in's start
            // reports its read failures; the start test relies on that.
            if (fillEmptyLists)
            {
                SB_CUtility.vCreateUserFiles();
                new SB_CAcceptBuddies().vPersist(Path(SB_CUtility.m_stStringBuddiesListFile));
                new SB_CGroupAddresses().vPersist(Path(SB_CUtility.m_stStringGroupAddressesFile));
                new SB_CRejectEnemies().vPersist(Path(SB_CUtility.m_stStringEnemiesListFile));
                new SB_CIPAddresses().vPersist(Path(SB_CUtility.m_stStringIPAddressesFile));
                new SB_CSpamIPAddresses().vPersist(Path(SB_CUtility.m_stStringSpamIPAddressesFile));
                new SB_CSpecialAddresses().vPersist(Path(SB_CUtility.m_stStringSpecialAddressesFile));
                new SB_CGeneralOptions().vPersist(Path(SB_CUtility.m_stStringGeneralOptionsFile));
            }
            // The seed runs after the empty lists are written, so a list it persists replaces the
            // empty one, and before the add-in reads anything.
            if (seed != null) seed();
            AddIn addIn = new AddIn { UserDirectory = userDirectory };
            addIn.Inbox = addIn.Store.AddStore("Personal Folders").Folders["Inbox"] as OutlookFolder;
            // A second store makes the start handle more than one store; the start test checks
            // each store gets the quarantine folder.
            addIn.Store.AddStore("Archive Store");
            // The explorer exists before Load, so the add-in finds it already open when it starts.
            addIn.Explorer = (OutlookExplorer)addIn.Application.Explorers.Add(addIn.Inbox, null);
            return addIn;
        }

        public void Load()
        {
            Instance = new ThisAddIn();
            // The window texts Ui.CloseAll returns while the add-in starts are kept in
            // StartWindows for tests to match against.
            StartWindows = Ui.CloseAll(() => Instance.Load(Application));
        }

        public static string Path(string userFile)
        {
            return SB_CUtility.stringGetUserFileFullPath(userFile);
        }

        public OutlookMailItem Mail(string text, OutlookFolder folder = null)
        {
            // Pipes become newlines, so "From: A|Subject: S||Body" gives two header lines, a blank
            // line and the body.
            OutlookMailItem mail = OutlookMailItem.Parse(Store, text.Replace("|", "\n"));
            mail.MoveTo(folder ?? Inbox);
            return mail;
        }

        public static string Sample(string kind, int n)
        {
            // Sample("spam", 3) reads data/samples/spam/3.txt under the test binaries' folder.
            return File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "samples", kind, n + ".txt"));
        }

        public OutlookCommandBarButton Button(string caption, OutlookExplorer explorer = null)
        {
            // First throws if no button has the caption, so a missing command fails the test at
            // once.
            return (explorer ?? Explorer).Bars.AllControls().OfType<OutlookCommandBarButton>().First(b => b.Caption == caption);
        }

        public void Select(params OutlookMailItem[] mails)
        {
            // The selection is replaced, not extended, so each command sees only the mails passed
            // here.
            Explorer.Selected.List.Clear();
            Explorer.Selected.List.AddRange(mails);
        }
    }
}
