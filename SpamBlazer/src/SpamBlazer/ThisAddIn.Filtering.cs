/*
 * Filters incoming Outlook mail and manages the add-in's licence. New-mail entry IDs go to
 * vProcessNewMessages, which first runs bIsFiltered against sorted in-memory lists of buddy and
 * group senders, special To addresses, enemy senders and legitimate or spam relay IP addresses.
 * Only when none of these match does it uppercase up to the first 1000 body characters, tokenize
 * them and have the shared tester classify them, moving spam into the SpamBlazer folder. The vUpd
 * methods rebuild the lists from per-user files and keep them sorted, because every lookup here is
 * a binary search. A licence-file object raises status, trigger and error events that may query a
 * licence server, change the expiry mode, show a demo dialog, and disable or re-enable the menu
 * items on the toolbar attached to each Explorer window.
 */
using System;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Forms;

using SKCLNET;

using SymeTia;

using SpamBlazer.Dialog;
using SpamBlazer.UI;
using SpamBlazer.PreProcessor;
using SpamBlazer.FeatureSelection;
using SpamBlazer.com.softwarekey.secure.XmlLicenseService;

namespace SpamBlazer
{
    #region partial class ThisAddIn

    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn
    {
        #region TYPES 

        //Application
        //==========
        internal global::Microsoft.Office.Interop.Outlook.Application Application;

        #endregion

        #region CONSTANTS

        /// <summary>
        /// Passed to the tokenizer constructor in vProcessNewMessages.
        /// </summary>
        private const int m_iConstMaxCategories = 2;
        /// <summary>
        /// Caps how many leading body characters are classified; longer bodies are cut to this
        /// length.
        /// </summary>
        private const int m_iConstMaxBodyLength = 1000;
        private const int m_iConstSubStringStartIndex = 0;

        #endregion

        #region MEMBERS

        private LFile m_licenseFile;
        /// <summary>
        /// Holds the most recent demo dialog opened by lFile1_StatusChanged.
        /// </summary>
        private SoftwareKeyDemo frmDemo = null;

        private object missing = System.Type.Missing;

        #endregion

        /// <summary>
        /// Detaches every toolbar from its Explorer first, then removes the temporary directory.
        /// </summary>
        void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            vCleanToolBars();
            SB_CUtility.vDeleteTempDir();
        }

        #region Public Member Functions

        /// <summary>
        /// Returns the namespace that vInitialiseOutlookObjects takes from Application.Session.
        /// </summary>
        public Microsoft.Office.Interop.Outlook.NameSpace SpamBlazerOutlookNameSpace
        {
            get
            {
                return m_pnameSpace;
            }
        }

        /// <summary>
        /// The one tester instance that vLoadTrainedData loads and vProcessNewMessages uses for
        /// every message, so training data loaded through it affects all later filtering.
        /// </summary>
        public SB_CTester GlobalTesterObject
        {
            get
            {
                return m_psbcGlobalTester; 
            }
        }

        /// <summary>
        /// The licence object built by vProcessLFileLicense, whose events drive menu enabling and
        /// the demo dialog.
        /// </summary>
        public LFile GlobalLicenseFile
        {
            get
            {
                return m_licenseFile;
            }
        }

        #endregion

        /// <summary>
        /// Makes sure each top-level folder has a SpamBlazer subfolder, adding one only where a
        /// scan of its direct subfolders finds no exact name match.
        /// </summary>
        private void vCreateSpamBlazerFolder()
        {
            Microsoft.Office.Interop.Outlook.MAPIFolder mapiFolderSpamBlazer;
            Microsoft.Office.Interop.Outlook.Folders folders;

            Microsoft.Office.Interop.Outlook.Folders foldersPrimary =
                        m_pnameSpace.Folders;

            // NameSpace.Folders holds the root folder of each open store, so each store is checked
            // separately.
            foreach (Microsoft.Office.Interop.Outlook.MAPIFolder mapiFolderPrimary in foldersPrimary)
            {
                mapiFolderSpamBlazer = null;

                folders = mapiFolderPrimary.Folders;

                foreach (Microsoft.Office.Interop.Outlook.MAPIFolder mapifolder in folders)
                {
                    // String.Equals is ordinal and case-sensitive, so a folder whose name differs
                    // only in case is not found and a second folder is added.
                    if (mapifolder.Name.Equals(
                            SB_CUtility.m_stStringSpamBlazerFolder))
                    {
                        mapiFolderSpamBlazer = mapifolder;
                        break;
                    }
                }

                if (mapiFolderSpamBlazer == null)
                {
                    // The second argument is the folder type; passing olFolderInbox creates a mail
                    // folder.
                    mapiFolderPrimary.Folders.Add(
                        SB_CUtility.m_stStringSpamBlazerFolder,
                        Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox 
                        );
                }
            }
        }

        /// <summary>
        /// Re-sorting after each Add keeps the list ordered for BinarySearch in bIsFiltered;
        /// duplicates are not rejected, and an address added twice appears twice.
        /// </summary>
        public void vAdd2BuddiesGroupsCache(string stringSenderEmailAddress)
        {
            m_plistCacheBuddiesGroups.Add(stringSenderEmailAddress);
            m_plistCacheBuddiesGroups.Sort();
        }

        /// <summary>
        /// Same rule as vAdd2BuddiesGroupsCache: sort after adding so bIsFiltered's binary search
        /// stays correct.
        /// </summary>
        public void vAdd2EnemiesCache(string stringSenderEmailAddress)
        {
            m_plistCacheEnemies.Add(stringSenderEmailAddress);
            m_plistCacheEnemies.Sort();
        }

        private void vCleanToolBars()
        {
            foreach (SB_CToolBar toolbar in m_plistToolBars)
            {
                toolbar.vDetach();
            }
        }

        /// <summary>
        /// NewMailEx handler; Outlook passes the new items' entry IDs as one comma-separated
        /// string.
        /// </summary>
        private void vHandleNewMailEx(
            string pstringEntryIDCollection
            )
        {
            vProcessNewMessages(pstringEntryIDCollection);
        }

        /// <summary>
        /// Alternative handler that hands the entry IDs to a form shown non-modally instead of
        /// filtering them here.
        /// </summary>
        private void vHandleNewMailEx_DebugVersion(
            string stringEntryIDCollection
            )
        {
            SBProcessForm formSBProcess = new SBProcessForm(
                                    this,
                                    ref stringEntryIDCollection);

            formSBProcess.Show();
        }       

        /// <summary>
        /// Must run before anything that uses m_pnameSpace, such as vCreateSpamBlazerFolder and
        /// vProcessNewMessages.
        /// </summary>
        private void vInitialiseOutlookObjects()
        {
            m_pnameSpace = Application.Session;
            m_pexplorers = Application.Explorers;       
        }

        /// <summary>
        /// Rebuilds all six caches; each vUpd method clears its list first, so calling this again
        /// replaces entries rather than duplicating them.
        /// </summary>
        public void vLoadCacheData()
        {
            vUpdAdversariesCache();

            vUpdBuddiesGroupsCache();

            vUpdEnemiesCache();

            vUpdLegitimateIPAddressesCache();

            vUpdSpamIPAddressesCache();

            vUpdSpecialAddressesCache();
        }

        /// <summary>
        /// Reads the general options file to choose the current, previous or original pair of
        /// trained and feature files.
        /// </summary>
        private void vLoadTrainedData()
        {
            string stringTrainedFile = null;
            string stringFeaturesFile = null;

            SB_CGeneralOptions generalOptions = new SB_CGeneralOptions();
            generalOptions.vFill(
                SB_CUtility.stringGetUserFileFullPath(
                     SB_CUtility.m_stStringGeneralOptionsFile)
                     );

            SB_CGeneralOptions.SB_ETrainedData etrainedData =
                generalOptions.SelectedTrainedData;

            // A value matching no case leaves both paths null, and they are passed on to the
            // tester as null.
            switch (etrainedData)
            {
                case SB_CGeneralOptions.SB_ETrainedData.et_CurrentTrainedData:

                    stringTrainedFile =

                       SB_CUtility.stringGetUserFileFullPath(
                            SB_CUtility.m_stringCurrentTrainedFile);

                    stringFeaturesFile =

                       SB_CUtility.stringGetUserFileFullPath(
                            SB_CUtility.m_stringCurrentFeatureFile);
                    break;

                case SB_CGeneralOptions.SB_ETrainedData.et_PreviousTrainedData:

                    stringTrainedFile =

                       SB_CUtility.stringGetUserFileFullPath(
                            SB_CUtility.m_stringPreviousTrainedFile);

                    stringFeaturesFile =

                       SB_CUtility.stringGetUserFileFullPath(
                            SB_CUtility.m_stringPreviousFeatureFile);
                    break;

                case SB_CGeneralOptions.SB_ETrainedData.et_OriginalTrainedData:

                    stringTrainedFile =

                       SB_CUtility.stringGetUserFileFullPath(
                            SB_CUtility.m_stringOriginalTrainedFile);

                    stringFeaturesFile =

                       SB_CUtility.stringGetUserFileFullPath(
                            SB_CUtility.m_stringOriginalFeatureFile);
                    break;

            }
            // Training data loaded here is used for every message classified afterwards.
            m_psbcGlobalTester.vLoadTrainingFeatureFiles(
                stringTrainedFile,
                stringFeaturesFile
               );
        }

        /// <summary>
        /// Gives each new Explorer window its own toolbar; the list is also passed to the toolbar,
        /// and adding it here lets shutdown and the enable/disable methods reach it.
        /// </summary>
        private void vNewExplorerHandler(
            Microsoft.Office.Interop.Outlook.Explorer pexplorer
            )
        {
            SB_CToolBar newToolBar = 
                new SB_CToolBar(pexplorer, m_plistToolBars, true, this);

            m_plistToolBars.Add(newToolBar);
            return;
        }

        /// <summary>
        /// Only empties the list; nothing in this class refills it.
        /// </summary>
        public void vUpdAdversariesCache()
        {
            m_plistCacheAdversaries.Clear();
            m_plistCacheAdversaries.Sort();
        }

        /// <summary>
        /// Merges buddy addresses and group addresses into one list and sorts once after both
        /// loops; for example, buddy "b@x" and group "a@y" end up as ["a@y", "b@x"].
        /// </summary>
        public void vUpdBuddiesGroupsCache()
        {
            m_plistCacheBuddiesGroups.Clear();

            SB_CAcceptBuddies accept_buddies = new SB_CAcceptBuddies();
            accept_buddies.vFill(
                SB_CUtility.stringGetUserFileFullPath(
                    SB_CUtility.m_stStringBuddiesListFile)
                     );

            SB_CGBindingList<SB_CAcceptBuddy> buddies =
                accept_buddies.Buddies;

            foreach (SB_CAcceptBuddy buddy in buddies)
            {
                m_plistCacheBuddiesGroups.Add(buddy.Buddy);
            }

            //END FOREACH

            SB_CGroupAddresses groupaddresses = new SB_CGroupAddresses();
            groupaddresses.vFill(
                SB_CUtility.stringGetUserFileFullPath(
                    SB_CUtility.m_stStringGroupAddressesFile)
                    );

            System.ComponentModel.BindingList<SB_CGroupAddress> groups =
                groupaddresses.GroupAddresses;

            foreach (SB_CGroupAddress group in groups)
            {
                m_plistCacheBuddiesGroups.Add(group.GroupAddress);
            }

            m_plistCacheBuddiesGroups.Sort();
        }

        /// <summary>
        /// Rebuilds the enemies list from the enemies file; sorting at the end is what makes the
        /// binary search in bIsFiltered valid.
        /// </summary>
        public void vUpdEnemiesCache()
        {
            m_plistCacheEnemies.Clear();

            SB_CRejectEnemies reject_enemies = new SB_CRejectEnemies();
            reject_enemies.vFill(
                SB_CUtility.stringGetUserFileFullPath(
                    SB_CUtility.m_stStringEnemiesListFile)
                     );

            System.ComponentModel.BindingList<SB_CRejectEnemy> enemies =
                reject_enemies.Enemies;

            foreach (SB_CRejectEnemy enemy in enemies)
            {
                m_plistCacheEnemies.Add(enemy.Enemy);
            }

            m_plistCacheEnemies.Sort();
        }

        /// <summary>
        /// Entries are compared as whole strings, so they must match the dotted-decimal text the
        /// regex in bIsFiltered extracts.
        /// </summary>
        public void vUpdLegitimateIPAddressesCache()
        {
            m_plistCacheLegitimateIPAddresses.Clear();

            SB_CIPAddresses ipaddresses = new SB_CIPAddresses();
            ipaddresses.vFill(
                SB_CUtility.stringGetUserFileFullPath(
                    SB_CUtility.m_stStringIPAddressesFile)
                     );

            System.ComponentModel.BindingList<SB_CIPAddress> ipaddress =
                ipaddresses.IPAddresses;

            foreach (SB_CIPAddress _ipaddress in ipaddress)
            {
                m_plistCacheLegitimateIPAddresses.Add(_ipaddress.IPAddress);
            }

            m_plistCacheLegitimateIPAddresses.Sort();
        }

        /// <summary>
        /// Rebuilds the spam IP list from its file and sorts it for binary search, like the
        /// legitimate IP list.
        /// </summary>
        public void vUpdSpamIPAddressesCache()
        {
            m_plistCacheSpamIPAddresses.Clear();

            SB_CSpamIPAddresses spamipaddresses = new SB_CSpamIPAddresses();
            spamipaddresses.vFill(
                SB_CUtility.stringGetUserFileFullPath(
                    SB_CUtility.m_stStringSpamIPAddressesFile)
                     );

            System.ComponentModel.BindingList<SB_CSpamIPAddress> spamipaddress =
                spamipaddresses.SpamIPAddresses;

            foreach (SB_CSpamIPAddress _spamipaddress in spamipaddress)
            {
                m_plistCacheSpamIPAddresses.Add(_spamipaddress.SpamIPAddress);
            }

            m_plistCacheSpamIPAddresses.Sort();
        }

        /// <summary>
        /// Special addresses are matched against a message's To value, not its sender.
        /// </summary>
        public void vUpdSpecialAddressesCache()
        {
            m_plistCacheSpecialAddresses.Clear();

            SB_CSpecialAddresses specialAddresses = new SB_CSpecialAddresses();
            specialAddresses.vFill(
                SB_CUtility.stringGetUserFileFullPath(
                    SB_CUtility.m_stStringSpecialAddressesFile)
                     );

            System.ComponentModel.BindingList<SB_CSpecialAddress> specialAddress =
                specialAddresses.SpecialAddresses;

            foreach (SB_CSpecialAddress _specialAddress in specialAddress)
            {
                m_plistCacheSpecialAddresses.Add(_specialAddress.SpecialAddress);
            }

            m_plistCacheSpecialAddresses.Sort();
        }

        /// <summary>
        /// Returns true when a list decided the message, so the caller skips the classifier. Checks
        /// run in a fixed order: buddies/groups by sender, special addresses by To, enemies by
        /// sender, then legitimate and spam IPs. The first match wins.
        /// </summary>
        public bool bIsFiltered(
            ref Microsoft.Office.Interop.Outlook.MailItem rmailitem,
            ref Microsoft.Office.Interop.Outlook.MAPIFolder rmapiFolderInbox,
            ref Microsoft.Office.Interop.Outlook.MAPIFolder rmapiFolderSpamBlazer,
            ref bool bMoveIntoInbox
            )
        {
            bool bIsFiltered = false;

            string stringSenderEmailAddress =
                rmailitem.SenderEmailAddress;

            string stringTo =
                rmailitem.To;

            //============================================================ FIRST WE
            //CHECK THROUGH BUDDIES GROUPS OF MEMEBER FUNCTIONS

            int iIndex =
              m_plistCacheBuddiesGroups.BinarySearch(stringSenderEmailAddress);

            // A sender in both the buddy and enemy lists is treated as a buddy, because this check
            // returns first.
            if (iIndex >= 0)
            {
                // With bMoveIntoInbox false, as vProcessNewMessages passes it, the message stays
                // where it arrived but still counts as filtered.
                if (bMoveIntoInbox == true)
                {
                    rmailitem.Move(rmapiFolderInbox);
                }
                bIsFiltered = true;

                return bIsFiltered; //EXIT POINT
            }

            //============================================================

            //============================================================ NEXT WE
            //CHECK THROUGH SPECIAL ADDRESSES OF MEMBER FUCNTIONS

            int iIndexSpecialAddresses =
                m_plistCacheSpecialAddresses.BinarySearch(stringTo);
            // The whole To string is searched as a single value, so it must equal a cached entry
            // exactly.
            if (iIndexSpecialAddresses >= 0)
            {
                if (bMoveIntoInbox == true)
                {
                    rmailitem.Move(rmapiFolderInbox);
                }
                bIsFiltered = true;

                return bIsFiltered; //EXIT POINT
            }
            //============================================================

            int iIndexSpamEmailAddress =
               m_plistCacheEnemies.BinarySearch(stringSenderEmailAddress);

            // Enemy matches move to the SpamBlazer folder regardless of bMoveIntoInbox.
            if (iIndexSpamEmailAddress >= 0)
            {
                rmailitem.Move(rmapiFolderSpamBlazer);

                bIsFiltered = true;

                return bIsFiltered; //EXIT POINT
            }

            //============================================================ THEN WE
            //CHECK THROUGH LEGITIMATE IP ADDRESSES 
            //AND THROUGH SPAM IP ADDRESSES

            if (this.m_plistCacheLegitimateIPAddresses.Count > 0
                ||
                this.m_plistCacheSpamIPAddresses.Count > 0
                )
            {
                const string cstringHEADERS =
                            @"http://schemas.microsoft.com/mapi/proptag/0x007D001E";

                Microsoft.Office.Interop.Outlook.PropertyAccessor propaccessor =
                    rmailitem.PropertyAccessor;

                // A mail without transport headers has no such property, and GetProperty throws.
                string stringHeaders = null;
                try
                {
                    stringHeaders = (string)
                        propaccessor.GetProperty(
                            cstringHEADERS
                            );
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }

                // Each relay adds its Received header above the existing ones, so the last
                // occurrence is the oldest hop, the one nearest the sender. With no headers or no
                // Received header the IP lists are not consulted and the message goes on to the
                // classifier.
                int iGetLastReceived =
                            stringHeaders == null ? -1 : stringHeaders.LastIndexOf("Received: from");

                if (iGetLastReceived < 0)
                {
                    return bIsFiltered;
                }

                // The substring runs to the end of the headers, so if that Received header holds
                // no address, the first address found in any later header is used.
                string stringLastReceived =
                    stringHeaders.Substring(iGetLastReceived);

                string pattern = "((2[0-4]\\d|25[0-5]|[01]?\\d\\d?)\\.){3}(2[0-4]\\d|25[0-5]|[01]?\\d\\d?)";
                Regex reg = new Regex(pattern);
                Match m = reg.Match(stringLastReceived);
                // A match of this pattern is never empty, so a non-zero length means an address
                // was found.
                if (m.Length > 0)
                {
                    string stringIPAddress = m.Value;

                    iIndex =
                       this.m_plistCacheLegitimateIPAddresses.BinarySearch(stringIPAddress);

                    // The legitimate list is checked first, so an IP in both lists is treated as
                    // legitimate.
                    if (iIndex >= 0)
                    {
                        if (bMoveIntoInbox == true)
                        {
                            rmailitem.Move(rmapiFolderInbox);
                        }
                        bIsFiltered = true;
                        return bIsFiltered;
                    }

                    iIndex =
                        this.m_plistCacheSpamIPAddresses.BinarySearch(stringIPAddress);

                    if (iIndex >= 0)
                    {
                        rmailitem.Move(rmapiFolderSpamBlazer);
                        bIsFiltered = true;
                        return bIsFiltered;
                    }
                }
            }

            //============================================================
            return bIsFiltered;
        }

        /// <summary>
        /// Greys out licensed commands on every attached toolbar; called when the licence is
        /// expired, fails the server check or raises an error.
        /// </summary>
        private void vDisableMenuItems()
        {
            foreach (SB_CToolBar toolbar in m_plistToolBars)
            {
                toolbar.vDisableMenuItems();
            }
        }

        /// <summary>
        /// Re-enables commands on every toolbar; used after a trigger code unexpires the licence.
        /// </summary>
        private void vEnableMenuItems()
        {
            foreach (SB_CToolBar toolbar in m_plistToolBars)
            {
                toolbar.vEnableMenuItems();
            }
        }

        /// <summary>
        /// Filters one batch of new items: list checks first, then the classifier for anything left
        /// undecided.
        /// </summary>
        private void vProcessNewMessages(
            string pstringEntryIDCollection)
        {
            // False, so whitelisted mail is left in place rather than moved to the Inbox.
            bool bMoveIntoInbox = false;

            const char cCharDelimiter = ',';

            char[] delimiter = { cCharDelimiter };

            // RemoveEmptyEntries drops empty pieces, e.g. from a trailing comma.
            string[] stringEntryIDs =
                pstringEntryIDCollection.Split(
                        delimiter,
                        StringSplitOptions.RemoveEmptyEntries
                        );

            Microsoft.Office.Interop.Outlook.MAPIFolder mapiFolderInbox =
                m_pnameSpace.GetDefaultFolder(
                        Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox
                        );

            // The Inbox's parent is its store's root, where vCreateSpamBlazerFolder adds the
            // SpamBlazer folder.
            Microsoft.Office.Interop.Outlook.MAPIFolder mapiFolderPrimary =
                mapiFolderInbox.Parent as Microsoft.Office.Interop.Outlook.MAPIFolder;

            // The folder collection throws for a name it does not hold; that counts as missing.
            Microsoft.Office.Interop.Outlook.MAPIFolder mapiFolderSpamBlazer = null;
            try
            {
                mapiFolderSpamBlazer =
                    mapiFolderPrimary.Folders[SB_CUtility.m_stStringSpamBlazerFolder];
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }

            // A missing folder stops the whole batch before any message is examined.
            if (mapiFolderSpamBlazer == null)
            {
                MessageBox.Show(
                    "SpamBlazer does not exist, cant move selected email message(s)",
                    SB_CUtility.m_stStringSpamBlazerCaption
                    );
                return;
            }

            //============================================================ Get letter
            SB_CTokenizer sbcTokenizer =
                new SB_CTokenizer(m_iConstMaxCategories);

            // Passed as GetItemFromID's store ID, which leaves the optional argument omitted.
            object objParamsMissing =
                Type.Missing;

            foreach (string stringEntryID in stringEntryIDs)
            {
                Microsoft.Office.Interop.Outlook.MailItem mailitem =
                    m_pnameSpace.GetItemFromID(
                            stringEntryID,
                            objParamsMissing
                            ) as Microsoft.Office.Interop.Outlook.MailItem;

                // Items that are not MailItems, such as meeting requests, become null through the
                // as-cast and are skipped.
                if (mailitem != null)
                {
                    //============================================================ Check if buddies/special or enemy
                    //======================================> FIRST FILTER FUNCTION
                    bool bRetFiltered =
                            bIsFiltered(
                                ref mailitem,
                                ref mapiFolderInbox,
                                ref mapiFolderSpamBlazer,
                                ref bMoveIntoInbox
                                );
                    //============================================================

                    if (bRetFiltered == false)
                    {
                        //============================================================

                        int iBodyLength = mailitem.Body.Length;

                        // An empty body skips classification, and the message stays where it is.
                        if (iBodyLength > 0)
                        {
                            // Example: a 2500-character body gives 1000; a 300-character body
                            // gives 300.
                            int iSubStringLength =
                                (iBodyLength < m_iConstMaxBodyLength) ? iBodyLength : m_iConstMaxBodyLength;

                            // Only this uppercased prefix is tokenized; text past the cap never
                            // affects the result.
                            string stringBody =
                                mailitem.Body.Substring(
                                        m_iConstSubStringStartIndex,
                                        iSubStringLength
                                ).ToUpper();
                            //============================================================ Vectorise letter and Test

                            sbcTokenizer.vResetForTester();

                            // The tokenizer is reset just before this call because one instance is
                            // reused for every message in the loop.
                            sbcTokenizer.vBuildSymbolTable(
                                                ref stringBody,
                                                1
                                                );

                            // The tester's test instance is reinitialised per message, since the
                            // same tester is shared across messages.
                            m_psbcGlobalTester.vReInitialiseTestInstance();

                            sbcTokenizer.vVectoriseTester(ref m_psbcGlobalTester);

                            // Only a result equal to the spam category moves the message; any
                            // other value leaves it where it is.
                            int iRet =
                                m_psbcGlobalTester.iCalTestDistance();
                            //============================================================

                            if (iRet == SB_CUtility.m_iConstSpamCategory)
                            {
                                mailitem.Move(mapiFolderSpamBlazer);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Configures the licence object and wires its Trigger, StatusChanged and Error events to
        /// the handlers below.
        /// </summary>
        private void vProcessLFileLicense()
        {
            m_licenseFile = new LFile();

            m_licenseFile.EZTrial = true;

            m_licenseFile.LFOpenFlags = 0;

            m_licenseFile.UseEZTrigger = true;

            m_licenseFile.Trigger += new LFile.__Delegate_Trigger(lFile1_Trigger);

            m_licenseFile.StatusChanged += new LFile.__Delegate_StatusChanged(lFile1_StatusChanged);

            m_licenseFile.Error += new LFile.__Delegate_Error(lFile1_Error);

            StringBuilder stringbuilderPassword = new StringBuilder();
            stringbuilderPassword.Append(@"LICENSE_FILE_PASSWORD");
          
            m_licenseFile.LFPassword = stringbuilderPassword.ToString(); 

            // The two parts are concatenated directly, so the user directory value must end with a
            // path separator.
            m_licenseFile.LFName = SB_CUtility.GetUserDirectory +
                SB_CUtility.GetLicenseFile;
        }

        /// <summary>
        /// Disables menus when expired, runs a periodic server check at startup, and shows the demo
        /// dialog for demo, expired or clock-rollback states.
        /// </summary>
        private void lFile1_StatusChanged(bool bStartUp)
        {
            if (m_licenseFile.IsExpired)
            {
                vDisableMenuItems();
            }

            // The server check runs only on days of the month divisible by the frequency; with a
            // frequency of 7, that is days 7, 14, 21 and 28.
            if (bStartUp == true && m_licenseFile.ExpireMode.Equals("N"))
            {
                DateTime dateTimeNow = DateTime.Today;

                int iDayId = dateTimeNow.Day;

                int iRemainder = 
                    iDayId % SB_CUtility.GetServerCheckInFrequency;

                if (iRemainder == 0)
                {
                    if (bLicenseNotOK() == true)
                    {
                        //Expire License

                        m_licenseFile.ExpireMode = "E";
                    }
                }
            }

            // A turned-back clock opens the dialog only when the expiry mode is not "N";
            // ShowDialog is modal and blocks until the dialog closes.
            if (m_licenseFile.IsDemo
                ||
                m_licenseFile.IsExpired
                ||
                (
                   m_licenseFile.IsClockTurnedBack
                   &&
                   m_licenseFile.ExpireMode != "N"
                )
                )
            {
                frmDemo =
                   new SoftwareKeyDemo();

                frmDemo.LFileLicense = m_licenseFile;

                frmDemo.ShowDialog();
            }
        }

        /// <summary>
        /// Asks the licence server about the current licence and returns true only when the result
        /// code is "0" and the status is not "OK"; codes "100", "200" and any other code return
        /// false.
        /// </summary>
        public bool bLicenseNotOK()
        {
            bool bNotOK = false;

            XmlDocument _request_xmldocument =
               new XmlDocument();

            StringBuilder stringRequestBuilder = new StringBuilder();

            stringRequestBuilder.Append(@"<?xml version='1.0' encoding='utf-8' ?>");
            stringRequestBuilder.Append(@"<LicenseInfoCheck xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>");
            stringRequestBuilder.Append(@"</LicenseInfoCheck>");

            // The request text is written with single quotes, converted here to double quotes
            // before parsing.
            stringRequestBuilder.Replace('\'', '"');

            _request_xmldocument.LoadXml(
                stringRequestBuilder.ToString());

            // LicenseID, Password and ProductID are appended as children of the LicenseInfoCheck
            // root.
            XmlElement element = _request_xmldocument.CreateElement(
                "LicenseID");

            element.InnerText =
                Convert.ToString(
                    m_licenseFile.GetVarNum(SKGETVARNUM.SK_LFCURRENTLICENSEID));

            _request_xmldocument.DocumentElement.AppendChild(
                element);

            element = _request_xmldocument.CreateElement(
                "Password");

            element.InnerText =
                m_licenseFile.GetVarChar(SKGETVARCHAR.SK_LFCURRENTLICENSEPW);

            _request_xmldocument.DocumentElement.AppendChild(
                element);

            element = _request_xmldocument.CreateElement(
                "ProductID");

            element.InnerText =
                SB_CUtility.GetSpamBlazer2003ProductID;

            _request_xmldocument.DocumentElement.AppendChild(
                element);

            XmlLicenseService _license_service =
                    new XmlLicenseService();

            // Blocking web service call, made from the status-changed handler at startup.
            XmlNode response_required_xmlnode =

                                _license_service.InfoCheck(_request_xmldocument);

            StringBuilder stringResponseBuilder =
                new StringBuilder();

            // The response must contain ResultCode, ProductID and Status children; the XmlNode
            // indexer returns null for a missing child, and reading InnerText would then throw.
            string stringResultCode = response_required_xmlnode["ResultCode"].
                InnerText;

            string stringProductID = response_required_xmlnode["ProductID"].
                InnerText;

            string stringStatus = response_required_xmlnode["Status"].
                InnerText;

            string stringResultDescription = null;

            if (stringResultCode.Equals("0"))
            {
                stringResultDescription = "Success";

                if (!stringStatus.Equals("OK"))
                {
                    bNotOK = true;
                }
            }
            else if (stringResultCode.Equals("100"))
            {
                stringResultDescription = "Invalid LicenseID/Password/SerialNumber";
            }
            else if (stringResultCode.Equals("200"))
            {
                stringResultDescription = "Invalid ProductID";
            }

            // Menus are disabled here as well as through the "E" mode the caller sets.
            if (bNotOK == true)
            {
                vDisableMenuItems();
            }

            //============================================================ Display Result
            stringResponseBuilder.Append("Result Code             : " + stringResultCode + Environment.NewLine);
            stringResponseBuilder.Append("Result Description    : " + stringResultDescription + Environment.NewLine);
            stringResponseBuilder.Append("ProductID              : " + stringProductID + Environment.NewLine);
            //============================================================

            return bNotOK;
        }

        /// <summary>
        /// Shows the licence error number and text, disables menus, then aborts the current thread.
        /// </summary>
        private void lFile1_Error()
        {
            MessageBox.Show(
                "Error Occured: " +
                 m_licenseFile.LastErrorNumber +
                 " (" +
                 m_licenseFile.LastErrorString +
                 ")",
                SB_CUtility.m_stStringSpamBlazerCaption
                 );
            vDisableMenuItems();
            // Raises ThreadAbortException on the calling thread, so code after the failing licence
            // call does not continue on it.
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Handles trigger codes entered by the user: code 0 reports invalid input, code 14
        /// unexpires the licence and re-enables menus, and other codes do nothing.
        /// </summary>
        private void lFile1_Trigger(
            int event_num,
            int event_data
            )
        {
            StringBuilder stringbuilderTrigger = new StringBuilder();

            stringbuilderTrigger.AppendFormat(
                "event_num   {0}, event_data  {1}",
                 event_num,
                 event_data);

            switch (event_num)
            {
                case 0: //Invalid User input
                    MessageBox.Show("Invalid Registration Trigger Code.",
                        SB_CUtility.m_stStringSpamBlazerCaption);
                    break;

                case 14: //General Event

                    // Runs before the expiry mode is set to "N" and menus are re-enabled.
                    m_licenseFile.CPAdd(4, 0);

                    //Unexpire License

                    m_licenseFile.ExpireMode = "N";

                    vEnableMenuItems();
                    break;
            }
        }

        #region VSTO Generated Code

        /// <summary>
        /// Define a callback method for Startup.
        /// </summary>
        private void InternalStartup()
        {
            Startup += new System.EventHandler(ThisAddIn_Startup);
            Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }

    #endregion
}
