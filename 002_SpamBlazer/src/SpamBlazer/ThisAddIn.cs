using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;

using SymeTia; // Options and lists classes
using SpamBlazer.PreProcessor; // pre-processor utilities methods
using SpamBlazer.FeatureSelection; // Symbol and symbol table builder, tokenizing and tester
using SpamBlazer.UI; // UI builder
using SpamBlazer.Dialog;

using SpamBlazerLicense.PreProcessor;

namespace SpamBlazer
{
    public partial class ThisAddIn
    {
        #region Fields
        Outlook.NameSpace m_pnameSpace;
        Outlook.Explorers m_pexplorers;

        SB_CTester m_psbcGlobalTester = new SB_CTester();
        
        List<SB_CToolBar> m_plistToolBars = new List<SB_CToolBar>();

        //SpamBlazerDataAccess
        List<string> m_plistCacheBuddiesGroups = new List<string>();
        List<string> m_plistCacheEnemies = new List<string>();
        List<string> m_plistCacheLegitimateIPAddresses = new List<string>();
        List<string> m_plistCacheSpamIPAddresses = new List<string>();
        List<string> m_plistCacheSpecialAddresses = new List<string>();
        List<string> m_plistCacheAdversaries = new List<string>();
        #endregion

        #region Properties
        public Outlook.NameSpace SpamBlazerOutlookNameSpace
        {
            get { return m_pnameSpace; }
        }
        public SB_CTester GlobalTesterObject
        {
            get { return m_psbcGlobalTester; }
        }
        #endregion

        #region overloadded Outlook functions
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            vCleanToolBars();
            SB_CUtility.vDeleteTempDir();
        }
        #endregion
        
        #region Controller functions
        /// <summary>
        /// For every top-level store, adds the quarantine folder under its root unless a folder
        /// with that exact name already exists, so repeated runs create no duplicates.
        /// </summary>
        void vCreateSpamBlazerFolder()
        {
            Outlook.Folders pfolders = m_pnameSpace.Folders;
            foreach (Outlook.MAPIFolder pFolder in pfolders)
            {
                Outlook.MAPIFolder psbFolder = null;
                Outlook.Folders psbFolders = pFolder.Folders;
                foreach (Outlook.MAPIFolder p in psbFolders)
                {
                    if (p.Name.Equals(SB_CUtility.m_stStringSpamBlazerFolder))
                    {
                        psbFolder = p;
                        break;
                    }
                }
                if (psbFolder == null)
                {
                    pFolder.Folders.Add(SB_CUtility.m_stStringSpamBlazerFolder, Outlook.OlDefaultFolders.olFolderInbox);
                }
            }
        }

        /// <summary>
        /// The new address is sorted in at once so the binary searches in bIsFiltered still see it.
        /// Duplicates are not rejected.
        /// </summary>
        public void vAdd2BuddiesGroupsCache(string stringSenderEmailAddress)
        {
            m_plistCacheBuddiesGroups.Add(stringSenderEmailAddress);
            m_plistCacheBuddiesGroups.Sort();
        }

        public void vAdd2EnemiesCache(string stringSenderEmailAddress)
        {
            m_plistCacheEnemies.Add(stringSenderEmailAddress);
            m_plistCacheEnemies.Sort();            
        }

        void vCleanToolBars()
        {
            foreach (SB_CToolBar ptoolbar in m_plistToolBars)
            {
                ptoolbar.vDetach();
            }
        }

        void vHandleNewMailEx(string pstringEntryIDCollection)
        {
            vProcessNewMessages(pstringEntryIDCollection);
        }
        
        /// <summary>
        /// Shows the processing form for the given IDs instead of filtering directly.
        /// </summary>
        void vHandleNewMailEx_DebugVersion(string stringEntryIDCollection)
        {
            SBProcessForm pform = new SBProcessForm(this, ref stringEntryIDCollection);
            pform.Show();
        }

        void vInitialiseOutlookObjects()
        {
            m_pnameSpace = Application.Session;
            m_pexplorers = Application.Explorers;
        }

        /// <summary>
        /// Each cache is cleared and reloaded from its user file, so calling this again after the
        /// files change replaces rather than appends.
        /// </summary>
        public void vLoadCacheData()
        {
            vUpdAdvesariesCache();
            vUpdBuddiesGroupsCache();
            vUpdEnemiesCache();
            vUpdLegitimateIPAddressesCache();
            vUpdSpamIPAddressesCache();
            vUpdSpecialAddressesCache();
        }

        /// <summary>
        /// Picks the trained and feature file pair named by the general options. If the setting
        /// matches none of the cases, both paths stay null when passed to the tester.
        /// </summary>
        void vLoadTrainedData()
        {
            string stringTrainedFilePath = null;
            string stringFeatureFilePath = null;

            SB_CGeneralOptions pgoptions = new SB_CGeneralOptions();
            pgoptions.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGeneralOptionsFile));
            switch (pgoptions.SelectedTrainedData)
            {
                case SB_CGeneralOptions.SB_ETrainedData.Current:
                    stringTrainedFilePath = SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringCurrentTrainedFile);
                    stringFeatureFilePath = SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringCurrentFeatureFile);
                    break;
                case SB_CGeneralOptions.SB_ETrainedData.Previous:
                    stringTrainedFilePath = SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringPreviousTrainedFile);
                    stringFeatureFilePath = SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringPreviousFeatureFile);
                    break;
                case SB_CGeneralOptions.SB_ETrainedData.Original:
                    stringTrainedFilePath = SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringOriginalTrainedFile);
                    stringFeatureFilePath = SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringOriginalFeatureFile);
                    break;
            }
            m_psbcGlobalTester.vLoadTrainingFeatureFiles(stringTrainedFilePath, stringFeatureFilePath);
        }

        void vNewExplorerHandler(Outlook.Explorer pexplorer)
        {
            // Each toolbar is given the shared list so it can take part in the add-in's list of
            // toolbars; the shutdown code detaches every entry still in this list.
            m_plistToolBars.Add(new SB_CToolBar(pexplorer, m_plistToolBars, true, this));
        }

        public void vUpdAdvesariesCache()
        {
            m_plistCacheAdversaries.Clear();
            m_plistCacheAdversaries.Sort();
        }

        /// <summary>
        /// Trusted senders and group addresses share one sorted cache, so a match in either list is
        /// handled the same way when mail is filtered.
        /// </summary>
        public void vUpdBuddiesGroupsCache()
        {
            m_plistCacheBuddiesGroups.Clear();

            SB_CAcceptBuddies pbuddies = new SB_CAcceptBuddies();
            pbuddies.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringBuddiesListFile));
            SB_CGBindingList<SB_CAcceptBuddy> pbl = pbuddies.Buddies;
            foreach (SB_CAcceptBuddy pb in pbl)
            {
                m_plistCacheBuddiesGroups.Add(pb.Buddy);
            }
            SB_CGroupAddresses pgroups = new SB_CGroupAddresses();
            pgroups.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGroupAddressesFile));
            BindingList<SB_CGroupAddress> pbg = pgroups.GroupAddresses;
            foreach (SB_CGroupAddress pg in pbg)
            {
                m_plistCacheBuddiesGroups.Add(pg.GroupAddress);
            }
            m_plistCacheBuddiesGroups.Sort();
        }

        public void vUpdEnemiesCache()
        {
            m_plistCacheEnemies.Clear();

            SB_CRejectEnemies penemies = new SB_CRejectEnemies();
            penemies.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringEnemiesListFile));
            BindingList<SB_CRejectEnemy> pbl = penemies.Enemies;
            foreach (SB_CRejectEnemy pe in pbl)
            {
                m_plistCacheEnemies.Add(pe.Enemy);
            }
            m_plistCacheEnemies.Sort();
        }

        public void vUpdLegitimateIPAddressesCache()
        {
            m_plistCacheLegitimateIPAddresses.Clear();
            
            SB_CIPAddresses piaddresses = new SB_CIPAddresses();
            piaddresses.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringIPAddressesFile));
            BindingList<SB_CIPAddress> pbl = piaddresses.IPAddresses;
            foreach (SB_CIPAddress pa in pbl)
            {
                m_plistCacheLegitimateIPAddresses.Add(pa.IPAddress);
            }
            m_plistCacheLegitimateIPAddresses.Sort();
        }

        public void vUpdSpamIPAddressesCache()
        {
            m_plistCacheSpamIPAddresses.Clear();

            SB_CSpamIPAddresses pspamIPAddresses = new SB_CSpamIPAddresses();
            pspamIPAddresses.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringSpamIPAddressesFile));
            BindingList<SB_CSpamIPAddress> pbl = pspamIPAddresses.SpamIPAddresses;
            foreach (SB_CSpamIPAddress pSpamIPAddress in pbl)
            {
                m_plistCacheSpamIPAddresses.Add(pSpamIPAddress.SpamIPAddress);
            }
            m_plistCacheSpamIPAddresses.Sort();
        }

        public void vUpdSpecialAddressesCache()
        {
            m_plistCacheSpecialAddresses.Clear();

            SB_CSpecialAddresses psaddresses = new SB_CSpecialAddresses();
            psaddresses.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringSpecialAddressesFile));
            BindingList<SB_CSpecialAddress> pbl = psaddresses.SpecialAddresses;
            foreach (SB_CSpecialAddress pa in pbl)
            {
                m_plistCacheSpecialAddresses.Add(pa.SpecialAddress);
            }
            m_plistCacheSpecialAddresses.Sort();
        }
        #endregion

        public bool bIsFiltered(
            ref Outlook.MailItem rmailitem,
            ref Outlook.MAPIFolder rmapiFolderInbox,
            ref Outlook.MAPIFolder rmapiFolderSpamBlazer,
            ref bool bMoveIntoInbox)
        {
            bool bIsFiltered = false;
            string stringSenderEmailAddress = rmailitem.SenderEmailAddress;
            string stringTo = rmailitem.To;
            // Every list searched with BinarySearch must be sorted with the default string
            // comparer first, which is why each add and reload ends with Sort(); an unsorted list
            // gives missed matches rather than an error. The lookups are exact, so a differently
            // cased address is not found.
            if (m_plistCacheBuddiesGroups.BinarySearch(stringSenderEmailAddress) >= 0)
            {
                bIsFiltered = true;
                // bMoveIntoInbox only controls whether a trusted message is moved; blocked
                // messages are moved to the quarantine folder whatever its value. The method still
                // returns true either way.
                if (bMoveIntoInbox)
                {
                    rmailitem.Move(rmapiFolderInbox);
                }
                return bIsFiltered;
            }
            // not a buddy, could be group address
            else if (m_plistCacheSpecialAddresses.BinarySearch(stringTo) >= 0)
            {
                bIsFiltered = true;
                if (bMoveIntoInbox)
                {
                    rmailitem.Move(rmapiFolderInbox);
                }
                return bIsFiltered;
            }
            // Trusted senders and special recipients are checked before blocked senders, so an
            // address on both the trusted and the blocked list always ends up treated as trusted.
            if (m_plistCacheEnemies.BinarySearch(stringSenderEmailAddress) >= 0)
            {
                bIsFiltered = true;
                rmailitem.Move(rmapiFolderSpamBlazer);
                return bIsFiltered;
            }
            // The header lookup and regex run only when at least one server list has entries, so
            // with both lists empty, messages that match no address go straight to the classifier.
            if (m_plistCacheLegitimateIPAddresses.Count > 0 || m_plistCacheSpamIPAddresses.Count > 0)
            {
                string http10 = "http://schemas.microsoft.com/mapi/proptag/0x007D001E";
                Outlook.PropertyAccessor prop10 = rmailitem.PropertyAccessor;
                // convert to string, the cast conversion is required to prevent error: 'message header type' cannot be deserialised
                string stringHeaders = (string)prop10.GetProperty(http10);
                // LastIndexOf picks the last "Received: from" header. Headers are prepended as
                // mail passes each hop, so the last one is the earliest hop on the path. A null
                // header string or no such header means no server rule applies.
                int iReceived = stringHeaders == null ? -1 : stringHeaders.LastIndexOf("Received: from");
                if (iReceived < 0)
                {
                    return bIsFiltered;
                }
                string stringFromIPAddressReceived = stringHeaders.Substring(iReceived);
                string online10 = @"((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)";
                System.Text.RegularExpressions.Regex r10 = new System.Text.RegularExpressions.Regex(online10);
                System.Text.RegularExpressions.Match m10 = r10.Match(stringFromIPAddressReceived);
                if (m10.Length > 0)
                {
                    string stringIPAddress = m10.Value;
                    // The legitimate server list is checked first, so an address on both lists
                    // goes to the inbox.
                    if (m_plistCacheLegitimateIPAddresses.BinarySearch(stringIPAddress) >= 0)
                    {
                        bIsFiltered = true;
                        if (bMoveIntoInbox)
                        {
                            rmailitem.Move(rmapiFolderInbox);
                        }
                        return bIsFiltered;
                    }
                    else if (m_plistCacheSpamIPAddresses.BinarySearch(stringIPAddress) >= 0)
                    {
                        bIsFiltered = true;
                        rmailitem.Move(rmapiFolderSpamBlazer);
                        return bIsFiltered;
                    }
                }
            }
            return bIsFiltered;
        }

        void vDisableMenuItems()
        {
            foreach (SB_CToolBar ptoolbar in m_plistToolBars)
            {
                ptoolbar.vDisableMenuItems();
            }
        }

        void vEnableMenuItems()
        {
            foreach (SB_CToolBar ptoolbar in m_plistToolBars)
            {
                ptoolbar.vEnableMenuItems();
            }
        }

        /// <summary>
        /// The collection holds comma-separated entry IDs. Empty entries are dropped, so a trailing
        /// comma or an empty string gives no work.
        /// </summary>
        void vProcessNewMessages(string pstringEntryIDCollection)
        {
            bool bIsFilteredByAddress = false;
            char[] delimEntryIds = { ',' };
            string[] pstringEntryIDs = pstringEntryIDCollection.Split(delimEntryIds, StringSplitOptions.RemoveEmptyEntries);
            
            Outlook.MAPIFolder rmapiFolderInbox = m_pnameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.MAPIFolder rmapiFolderRoot = rmapiFolderInbox.Parent as Outlook.MAPIFolder;

            // The quarantine folder is looked up under the root of the default inbox's store.
            // vCreateSpamBlazerFolder creates one in every top-level store, so this lookup depends
            // on that having run first.
            Outlook.MAPIFolder rmapiFolderSpamBlazer = rmapiFolderRoot.Folders[SB_CUtility.m_stStringSpamBlazerFolder];
            if (rmapiFolderSpamBlazer == null)
            {
                MessageBox.Show("SpamBlazer does not exist, cant move selected email message(s)", SB_CUtility.m_stStringSpamBlazerCaption);
                return;
            }
            SB_CTokenizer ptokenizer = new SB_CTokenizer(2);
            Object missing = System.Reflection.Missing.Value;
            foreach (string stringEntryID in pstringEntryIDs)
            {
                Outlook.MailItem pmailitem = m_pnameSpace.GetItemFromID(stringEntryID, missing) as Outlook.MailItem;
                if (pmailitem != null)
                {
                    // bIsFilteredByAddress stays false here, so trusted messages are only
                    // recognised and are left where they arrived, while blocked ones are still
                    // moved. Only messages that match no list reach the classifier.
                    if (!bIsFiltered(ref pmailitem, ref rmapiFolderInbox, ref rmapiFolderSpamBlazer, ref bIsFilteredByAddress))
                    {
                        // Messages with an empty body are never scored and stay where they are.
                        int iBodyLength = pmailitem.Body.Length;
                        if (iBodyLength > 0)
                        {
                            // The body is cut to at most m_iConstMaxBodyLength characters and
                            // upper-cased before tokenising, which keeps scoring time bounded and
                            // case-insensitive; e.g. with a limit of 1000 a 5000-character body is
                            // scored on its first 1000.
                            int iLength = iBodyLength < m_iConstMaxBodyLength ? iBodyLength : m_iConstMaxBodyLength;
                            string stringEmailBody = pmailitem.Body.Substring(0, iLength).ToUpper();
                            // The tokenizer and the shared tester are reset for each message so
                            // symbols from one mail do not carry into the next.
                            ptokenizer.vResetForTester();
                            ptokenizer.vBuildSymbolTable(ref stringEmailBody, 1);
                            m_psbcGlobalTester.vReInitialiseTestInstance();
                            ptokenizer.vVectoriseTester(ref m_psbcGlobalTester);
                            int iTestDistance = m_psbcGlobalTester.iCalTestDistance();
                            // A distance of exactly zero is the spam verdict; any other value
                            // leaves the message in place.
                            if(iTestDistance == 0)
                            {
                                pmailitem.Move(rmapiFolderSpamBlazer);
                            }
                        }
                    }
                }
            }
        }

        void vProcessLicense()
        {
            SB_CLicenseUtility.vInitialisationLicenseProcessor();
            // Menu items are enabled only when the licence value equals this constant; any other
            // value disables them on every toolbar.
            if ((int)SB_CLicenseUtility.GetManageValidLicense == m_iConstMaxBodyLength)
            {
                vEnableMenuItems();
            }
            else
            {
                vDisableMenuItems();
            }
        }
        
        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }
        #endregion
    }
}
