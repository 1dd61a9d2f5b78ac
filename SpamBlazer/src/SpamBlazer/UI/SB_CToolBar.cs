/*
 * Drives the add-in's Outlook command bar for one explorer window: it attaches and detaches the
 * bar, switches its buttons and menus on or off as a group, and answers their clicks. Accept and
 * reject clicks work on the mail items in the explorer's current selection. Each sender's address
 * or domain goes into a list file that is loaded before the loop and written once after it, new
 * entries are also passed to the application's caches, and the items are moved to the Inbox or to
 * the folder named by m_stStringSpamBlazerFolder. Notify clicks may ask for confirmation through a
 * dialog, then send a high-importance report to a fixed address, with each selected item saved to
 * a temp file and attached and its headers written into the body. The combined accept-and-notify
 * and reject-and-notify clicks run the report before the list update, and the close handler
 * detaches the bar before removing this object from its parent list.
 */
using System;
using SymeTia;
using Microsoft.CSharp;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using SpamBlazer.PreProcessor;
using SpamBlazer.Dialog;
using SpamBlazerLicense.PreProcessor;
using System.Collections.Generic;

using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace SpamBlazer.UI
{
    public partial class SB_CToolBar
    {
        /// <summary>
        /// Deletes the command bar and marks this toolbar detached; a second call after a detach
        /// returns at once because of the m_bAttached guard.
        /// </summary>
        internal void vDetach()
        {
            if (m_bAttached == false)
                return;

            if (m_pbarToolBar != null)
                try
                {
                    // If Delete throws, the finally block still drops the reference and the
                    // exception leaves with m_bAttached still true; a later call then skips the
                    // delete, because the field is null, and only clears the flag.
                    m_pbarToolBar.Delete();
                }
                finally
                {
                    m_pbarToolBar = null;
                }

            m_bAttached = false;
        }
        /// <summary>
        /// Calls vAttach only while detached, so repeated activations of the same explorer do not
        /// attach a second time.
        /// </summary>
        private void vExplorerActivateHandler()
        {
            if (m_bAttached == false)
                vAttach();
        }
        public void vExplorerCloseHandler()
        {
            // Detaches first so the bar is deleted while this object still holds it, and only then
            // leaves the shared list.
            vDetach();
            m_plistParent.Remove(this);
        }

        private void OnSpamBlazerClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
        }
        private void OnSpamBlazerAcceptEmailClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessAcceptanceClick(SB_ESenderAddress.es_UseSenderFullAddress);
        }
        private void OnSpamBlazerRejectEmailClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessRejectionClick(SB_ESenderAddress.es_UseSenderFullAddress);
        }
        /// <summary>
        /// Builds one report mail from the current selection: each MailItem is saved to a temp file
        /// and attached, and its two header blocks are appended to the body; items that are not
        /// MailItem are skipped and not counted. riNotifyCounter is a static field in SB_CUtility
        /// passed by reference, so file names keep rising across calls within one process.
        /// </summary>
        private void vCreateAttachmentAndSend(string stringNotifyAddress,
                                                string stringNotifySubject,
                                                string stringBaseNameNotify,
                                                ref int riNotifyCounter)
        {
            Microsoft.Office.Interop.Outlook.Application applicationOutlook = m_pexpWindow.Application;
            Selection selectionOutlook = m_pexpWindow.Selection;

            int iAttachmentCount = 0;

            StringBuilder stringAttachment = new StringBuilder();

            StringBuilder stringTempPath = new StringBuilder();

            // The report item is created before the loop so each attachment can be added as soon
            // as its file is written.
            MailItem mailNotify = (MailItem)applicationOutlook.CreateItem(OlItemType.olMailItem);

            foreach (object objectItem in selectionOutlook)
            {
                MailItem mailItem = objectItem as MailItem;
                if (mailItem != null)
                {
                    iAttachmentCount++;

                    // The path buffer is reused for every item, so it is emptied first; without
                    // this each name would grow from the previous one.
                    stringTempPath.Remove(0, stringTempPath.Length);

                    // Both header blocks carry the same iAttachmentCount, so the body's blocks can
                    // be matched to the attachment at that position.
                    vCreateInternetHeader(ref mailItem, ref stringAttachment, iAttachmentCount);

                    vCreateMessageHeader(ref mailItem, ref stringAttachment, iAttachmentCount);

                    stringTempPath.Append(SB_CUtility.GetTempDirectory);
                    
                    stringTempPath.Append(stringBaseNameNotify);

                    // The counter is raised before use: with a counter of 4 and two selected mail
                    // items the files end in 5 and 6, and the caller's field is left at 6.
                    riNotifyCounter = riNotifyCounter + 1;

                    stringTempPath.Append(riNotifyCounter);

                    // The name is temp directory + base name + counter, with no extension added;
                    // the saved format comes from the olMSG argument, not from the name.
                    string stringAttachmentFileName = stringTempPath.ToString();

                    mailItem.SaveAs(stringAttachmentFileName, OlSaveAsType.olMSG);

                    // Attached by value at position iAttachmentCount, starting at 1, with the
                    // item's subject as the display name.
                    mailNotify.Attachments.Add(stringAttachmentFileName,
                                                OlAttachmentType.olByValue,
                                                iAttachmentCount,
                                                mailItem.Subject);
                }
            }
            // With no MailItem in the selection the item from CreateItem is neither saved nor
            // sent, so no report goes out.
            if (iAttachmentCount >= iConstAtLeastOneValidMailItem)
            {
                mailNotify.Subject = stringNotifySubject;
                mailNotify.To = stringNotifyAddress;
                mailNotify.Body = stringAttachment.ToString();
                mailNotify.Importance = OlImportance.olImportanceHigh;
                mailNotify.Save();
                mailNotify.Send();
            }
        }
        /// <summary>
        /// Appends one transport-header block: three blank lines, a begin marker numbered
        /// iMessageCount, the raw header text read through PropertyAccessor, then an end marker
        /// with the same number.
        /// </summary>
        private void vCreateInternetHeader(ref MailItem rmailItem,
                                                ref StringBuilder rstringBuilder,
                                                int iMessageCount)
        {
            // turn internet header on for debugging purposes only
            bool bOnOffInternetHeader = true;

            if (bOnOffInternetHeader == false)
                return;

            MAPIFolder mapiCurrentFolder = m_pexpWindow.CurrentFolder;

            rstringBuilder.AppendLine();
            rstringBuilder.AppendLine();
            rstringBuilder.AppendLine();
            rstringBuilder.AppendFormat("<==SpamBlazer Begin Internet Transport Header {0}  ==>\n",
                                            iMessageCount);
            string stringMessageEntryId = rmailItem.EntryID;

            string stringMessageStoreId = mapiCurrentFolder.StoreID;

            string stringInternetHeaders = "http://schemas.microsoft.com/mapi/proptag/0x007D001E";

            PropertyAccessor pAccessor = rmailItem.PropertyAccessor;

            // For mail with no transport headers, such as locally created items, this property is
            // missing and GetProperty throws; the block is then left empty.
            string stringInternetHeader = null;
            try { stringInternetHeader = (string)pAccessor.GetProperty(stringInternetHeaders); }
            catch (System.Runtime.InteropServices.COMException) { }

            // When the property is missing, stringInternetHeader stays null and the format writes
            // it as empty, so only a space and a newline sit between the two markers.
            rstringBuilder.AppendFormat("{0} \n", stringInternetHeader);

            rstringBuilder.AppendFormat("<==SpamBlazer End Internet Transport Header {0}  ==>\n",
                                             iMessageCount);
        }
        /// <summary>
        /// Appends a block of the item's properties, one "Label: value" line each, framed by begin
        /// and end markers numbered like the transport block.
        /// </summary>
        private void vCreateMessageHeader(ref MailItem rmailItem,
                                                ref StringBuilder rstringBuilder,
                                                int iMessageCount)
        {
            rstringBuilder.AppendLine();
            rstringBuilder.AppendLine();
            rstringBuilder.AppendLine();
            rstringBuilder.AppendFormat("<==SpamBlazer Begin Message Header {0}  ==>\n",
                                            iMessageCount);

            rstringBuilder.Append("ReceivedByName: ");
            // AppendLine with a null string adds only the line break, so an empty name or
            // recipient field gives a label with nothing after it.
            rstringBuilder.AppendLine(rmailItem.ReceivedByName);

            rstringBuilder.Append("ReceivedOnBehalfOfName: ");

            rstringBuilder.AppendLine(rmailItem.ReceivedOnBehalfOfName);

            rstringBuilder.Append("ReceivedTime: ");
            // Dates and numbers go through ToString with the current culture, so their layout
            // follows the user's regional settings.
            rstringBuilder.AppendLine(rmailItem.ReceivedTime.ToString());

            rstringBuilder.Append("SenderEmailAddress: ");
            rstringBuilder.AppendLine(rmailItem.SenderEmailAddress);

            rstringBuilder.Append("SenderEmailType: ");
            rstringBuilder.AppendLine(rmailItem.SenderEmailType);

            rstringBuilder.Append("SenderName: ");
            rstringBuilder.AppendLine(rmailItem.SenderName);

            rstringBuilder.Append("SentOn: ");
            rstringBuilder.AppendLine(rmailItem.SentOn.ToString());

            rstringBuilder.Append("SentOnBehalfOfName: ");
            rstringBuilder.AppendLine(rmailItem.SentOnBehalfOfName);

            rstringBuilder.Append("Size: ");
            rstringBuilder.AppendLine(rmailItem.Size.ToString());

            rstringBuilder.Append("Subject: ");
            rstringBuilder.AppendLine(rmailItem.Subject);

            rstringBuilder.Append("LastModificationTime: ");
            rstringBuilder.AppendLine(rmailItem.LastModificationTime.ToString());

            rstringBuilder.Append("FlagStatus: ");
            rstringBuilder.AppendLine(rmailItem.FlagStatus.ToString());

            rstringBuilder.Append("ExpiryTime: ");
            rstringBuilder.AppendLine(rmailItem.ExpiryTime.ToString());

            rstringBuilder.Append("EntryID: ");
            rstringBuilder.AppendLine(rmailItem.EntryID);

            rstringBuilder.Append("CreationTime: ");
            rstringBuilder.AppendLine(rmailItem.CreationTime.ToString());

            rstringBuilder.Append("ConversationTopic: ");
            rstringBuilder.AppendLine(rmailItem.ConversationTopic);

            rstringBuilder.Append("CC: ");
            rstringBuilder.AppendLine(rmailItem.CC);

            rstringBuilder.Append("Categories: ");
            rstringBuilder.AppendLine(rmailItem.Categories);

            rstringBuilder.Append("BCC: ");
            rstringBuilder.AppendLine(rmailItem.BCC);

            rstringBuilder.Append("To: ");
            rstringBuilder.AppendLine(rmailItem.To);

            rstringBuilder.Append("OutlookInternalVersion: ");
            // This value is written with a trailing space and a bare newline character instead of
            // AppendLine.
            rstringBuilder.AppendFormat("{0} \n", rmailItem.OutlookInternalVersion);

            rstringBuilder.Append("OutlookVersion: ");
            rstringBuilder.AppendLine(rmailItem.OutlookVersion);

            rstringBuilder.AppendFormat("<==SpamBlazer End   Message Header {0}  ==>\n",
                                             iMessageCount);

        }
        /// <summary>
        /// Turns off every toolbar button and every item of the main popup, but leaves the main
        /// popup, the registration popup and About enabled so they can still be opened. The buttons
        /// inside the registration popup are not changed here or in vEnableMenuItems.
        /// </summary>
        public void vDisableMenuItems()
        {
            m_pbtnCtlOptions.Enabled = false;
            m_pbtnCtlSpam.Enabled = false;
            m_pbtnCtlLegitimate.Enabled = false;
            m_pbtnCtlDummy.Enabled = false;

            m_ppopupCtlSpamBlazer.Enabled = true;
            m_pmenuOptions.Enabled = false;
            m_pmenuAcceptEmail.Enabled = false;
            m_pmenuAcceptDomain.Enabled = false;
            m_pmenuAcceptNotifyEmail.Enabled = false;

            m_pmenuRejectEmail.Enabled = false;
            m_pmenuRejectDomain.Enabled = false;
            m_pmenuRejectNotifyEmail.Enabled = false;

            m_pmenuEvaluateFolder.Enabled = false;
            m_pmenuExecuteTraining.Enabled = false;

            m_pmenuExamineHelp.Enabled = false;
            m_pmenuExamineLogReport.Enabled = false;
            m_pmenuExamineStatistics.Enabled = false;

            m_pmenuNotifySpamEmail.Enabled = false;
            m_pmenuNotifyLegitimateEmail.Enabled = false;
            m_pmenuNotifyVirusEmail.Enabled = false;
            m_pmenuNotifyFraudulentEmail.Enabled = false;

            m_pmenuRetrieveUpdates.Enabled = false;

            m_ppopupCtlRegistration.Enabled = true;

            m_pmenuAbout.Enabled = true;
        }
        /// <summary>
        /// Enables the same controls vDisableMenuItems turns off; the two popups and About are
        /// enabled in both states.
        /// </summary>
        public void vEnableMenuItems()
        {
            m_pbtnCtlOptions.Enabled = true;
            m_pbtnCtlSpam.Enabled = true;
            m_pbtnCtlLegitimate.Enabled = true;
            m_pbtnCtlDummy.Enabled = true;
            
            m_ppopupCtlSpamBlazer.Enabled = true;
            m_pmenuOptions.Enabled = true;
            m_pmenuAcceptEmail.Enabled = true;
            m_pmenuAcceptDomain.Enabled = true;
            m_pmenuAcceptNotifyEmail.Enabled = true;
            
            m_pmenuRejectEmail.Enabled = true;
            m_pmenuRejectDomain.Enabled = true;
            m_pmenuRejectNotifyEmail.Enabled = true;
            
            m_pmenuEvaluateFolder.Enabled = true;
            m_pmenuExecuteTraining.Enabled = true;
            
            m_pmenuExamineHelp.Enabled = true;
            m_pmenuExamineLogReport.Enabled = true;
            m_pmenuExamineStatistics.Enabled = true;
            
            m_pmenuNotifySpamEmail.Enabled = true;
            m_pmenuNotifyLegitimateEmail.Enabled = true;
            m_pmenuNotifyVirusEmail.Enabled = true;
            m_pmenuNotifyFraudulentEmail.Enabled = true;
            
            m_pmenuRetrieveUpdates.Enabled = true;
            
            m_ppopupCtlRegistration.Enabled = true;
            
            m_pmenuAbout.Enabled = true;
        }
        /// <summary>
        /// Adds the sender of each selected mail item to the buddies list file and the
        /// application's cache. Each item is then moved to the default Inbox unless the current
        /// folder already carries the Inbox name.
        /// </summary>
        private void vProcessAcceptanceClick(SB_ESenderAddress psbeSenderAddress)
        {
            bool bInInbox = false;

            // This compares names exactly and case-sensitively, not folders, so any folder named
            // like m_stStringInboxFolder counts as the Inbox and its items stay where they are.
            if (m_pexpWindow.CurrentFolder.Name.Equals(SB_CUtility.m_stStringInboxFolder))
                bInInbox = true;

            Microsoft.Office.Interop.Outlook.Application applicationOutlook = m_pexpWindow.Application;

            NameSpace nameSpaceOutlook = applicationOutlook.Session;

            MAPIFolder mapiFolderInbox = nameSpaceOutlook.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

            // When no default Inbox comes back, the method leaves before any list file is read or
            // any item is moved.
            if (mapiFolderInbox == null)
            {
                MessageBox.Show("Inbox does not exist, cant move selected email message(s)",
                                SB_CUtility.m_stStringSpamBlazerCaption);
                return;
            }
            Selection selectionOutlook = m_pexpWindow.Selection;

            // Only whether the selection is empty matters here; the value is 0 or 1, never the
            // real count.
            int iCountOfSelectedMailItems = selectionOutlook.Count == 0 ? 0 : 1;

            bool bIsThereSelectedMailItems = iCountOfSelectedMailItems > 0 ? true : false;

            bool bDoPersist = false;

            SB_CAcceptBuddies sbAcceptBuddies = null;

            if (bIsThereSelectedMailItems == true)
            {
                // The list file is read only when something is selected; with an empty selection
                // the loop body never runs, so the null list is never touched.
                sbAcceptBuddies = new SB_CAcceptBuddies();

                sbAcceptBuddies.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringBuddiesListFile));
            }
            foreach (object objectItem in selectionOutlook)
            {
                MailItem mailItem = objectItem as MailItem;

                if (mailItem != null)
                {
                    string stringAcceptAddress = null;

                    // The enum has just these two values, so each mail item gets its key from one
                    // of the two branches.
                    switch (psbeSenderAddress)
                    {
                        case SB_ESenderAddress.es_UseSenderFullAddress:
                            stringAcceptAddress = mailItem.SenderEmailAddress;
                            break;

                        case SB_ESenderAddress.es_UseSenderDomainName:
                            string temp = mailItem.SenderEmailAddress;
                            int iIndexAtCharInSuspiciousSenderAddress = temp.IndexOf('@');

                            if (iIndexAtCharInSuspiciousSenderAddress != -1)
                            {
                                stringAcceptAddress = temp.Substring(iIndexAtCharInSuspiciousSenderAddress);
                            }
                            else
                            {
                                stringAcceptAddress = temp;
                            }
                            break;
                    }
                    SB_CAcceptBuddy sbNewAcceptBuddy = new SB_CAcceptBuddy(stringAcceptAddress);

                    // Contains uses SB_CAcceptBuddy's own equality. A repeat raises one message
                    // box per item, but that item is still moved below.
                    if (sbAcceptBuddies.Buddies.Contains(sbNewAcceptBuddy) == true)
                    {
                        StringBuilder stringBuilderAlert = new StringBuilder();
                        stringBuilderAlert.AppendFormat("Selected email message *** {0} *** already in the buddies list\n", stringAcceptAddress);

                        MessageBox.Show(stringBuilderAlert.ToString(),
                                        SB_CUtility.m_stStringSpamBlazerCaption);
                    }
                    else
                    {
                        sbAcceptBuddies.Buddies.Add(sbNewAcceptBuddy);

                        // Only entries that are new to the list are passed to the application's
                        // cache.
                        m_pthisApplication.vAdd2BuddiesGroupsCache(sbNewAcceptBuddy.Buddy);

                        bDoPersist = true;
                    }
                    // Each item is moved inside the loop, right after its list entry is handled.
                    if (bInInbox == false)
                    {
                        mailItem.Move(mapiFolderInbox);
                    }
                }
            }
            // The file is written once, after all items, and only if at least one entry was added;
            // a selection of already-listed senders leaves it untouched.
            if (bDoPersist == true)
            {
                sbAcceptBuddies.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringBuddiesListFile));
            }
        }
        /// <summary>
        /// Adds each selected mail item's sender to the enemies list file and cache, then moves
        /// every mail item to the folder named m_stStringSpamBlazerFolder.
        /// </summary>
        private void vProcessRejectionClick(SB_ESenderAddress psbeSenderAddress)
        {
            MAPIFolder mapiCurrentFolder = m_pexpWindow.CurrentFolder;

            // Running from inside that folder is refused by name, before any list is read.
            if (m_pexpWindow.CurrentFolder.Name.Equals(SB_CUtility.m_stStringSpamBlazerFolder))
            {
                MessageBox.Show("Selected email message(s) already in the SpamBlazer folder",
                                SB_CUtility.m_stStringSpamBlazerCaption);
                return;
            }
            Microsoft.Office.Interop.Outlook.Application applicationOutlook = m_pexpWindow.Application;

            NameSpace nameSpaceOutlook = applicationOutlook.Session;

            MAPIFolder mapiFolderInbox = nameSpaceOutlook.GetDefaultFolder(OlDefaultFolders.olFolderInbox);

            // The target folder is looked up among the children of the Inbox's parent, so it must
            // sit beside the Inbox, not inside it.
            MAPIFolder mapiParent = mapiFolderInbox.Parent as MAPIFolder;

            // The folder collection throws for a name it does not hold; that counts as missing.
            MAPIFolder mapiFolderSpamBlazer = null;
            try { mapiFolderSpamBlazer = mapiParent.Folders[SB_CUtility.m_stStringSpamBlazerFolder]; }
            catch (System.Runtime.InteropServices.COMException) { }

            // Reaching this point with null means the lookup threw, so the user is told and
            // nothing is moved.
            if (mapiFolderSpamBlazer == null)
            {
                MessageBox.Show("SpamBlazer does not exist, cant move selected email message(s)",
                                SB_CUtility.m_stStringSpamBlazerCaption);
                return;
            }
            Selection selectionOutlook = m_pexpWindow.Selection;

            // As in acceptance, this is only an empty-or-not flag, 0 or 1.
            int iCountOfSelectedMailItems = selectionOutlook.Count == 0 ? 0 : 1;

            bool bIsThereSelectedMailItems = iCountOfSelectedMailItems > 0 ? true : false; 

            bool bDoPersist = false;

            SB_CRejectEnemies sbRejectEnemies = null;

            if (bIsThereSelectedMailItems == true)
            {
                sbRejectEnemies = new SB_CRejectEnemies();

                // Read only for a non-empty selection; an empty one skips the loop, so the null
                // list is never used.
                sbRejectEnemies.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringEnemiesListFile));
            }
            foreach (object objectItem in selectionOutlook)
            {
                MailItem mailItem = objectItem as MailItem;

                if (mailItem != null)
                {
                    string stringRejectAddress = null;

                    switch (psbeSenderAddress)
                    {
                        case SB_ESenderAddress.es_UseSenderFullAddress:
                            stringRejectAddress = mailItem.SenderEmailAddress;
                            break;

                        // Same domain rule as acceptance: the text from '@' on, or the whole
                        // address when there is no '@'.
                        case SB_ESenderAddress.es_UseSenderDomainName:
                            string temp = mailItem.SenderEmailAddress;
                            int iIndexAtCharInSuspiciousSenderAddress = temp.IndexOf('@');

                            if (iIndexAtCharInSuspiciousSenderAddress != -1)
                            {
                                stringRejectAddress = temp.Substring(iIndexAtCharInSuspiciousSenderAddress);
                            }
                            else
                            {
                                stringRejectAddress = temp;
                            }
                            break;
                    }
                    SB_CRejectEnemy sbNewRejectEnemy = new SB_CRejectEnemy(stringRejectAddress);

                    if (sbRejectEnemies.Enemies.Contains(sbNewRejectEnemy) == true)
                    {
                        StringBuilder stringBuilderAlert = new StringBuilder();
                        stringBuilderAlert.AppendFormat("Selected email message *** {0} *** already in the enemies list\n", stringRejectAddress);

                        MessageBox.Show(stringBuilderAlert.ToString(),
                                        SB_CUtility.m_stStringSpamBlazerCaption);
                    }
                    else
                    {
                        sbRejectEnemies.Enemies.Add(sbNewRejectEnemy);

                        // Only senders new to the list reach the enemies cache.
                        m_pthisApplication.vAdd2EnemiesCache(sbNewRejectEnemy.Enemy);

                        bDoPersist = true;
                    }
                    
                    // Unlike acceptance, every mail item is moved, including those whose sender
                    // was already listed.
                    mailItem.Move(mapiFolderSpamBlazer);
                }
            }
            // Written once after the loop, and only when at least one new sender was added.
            if (bDoPersist == true)
            {
                sbRejectEnemies.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringEnemiesListFile));
            }
        }
        /// <summary>
        /// Reads the general options file again on every call. When NotifySpamEmail is set, only a
        /// Yes from the confirmation dialog lets the report go out; when it is clear, the report is
        /// sent without asking.
        /// </summary>
        private void vProcessNotifySpamEmail()
        {
            bool bSendTheNotification = true;

            SB_CGeneralOptions sbGeneralOptions = new SB_CGeneralOptions();

            sbGeneralOptions.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGeneralOptionsFile));

            if (sbGeneralOptions.NotifySpamEmail == true)
            {
                SBNotifySpamForm sbSpamForm = new SBNotifySpamForm();

                DialogResult dialogResultOk = sbSpamForm.ShowDialog();

                // Any result other than Yes, including closing the dialog, cancels the send.
                if (dialogResultOk != DialogResult.Yes)
                    bSendTheNotification = false;
            }
            if (bSendTheNotification == true)
            {
                // Each report category has its own address, subject, temp-file base name and
                // counter in SB_CUtility, so file names from different categories do not share a
                // sequence.
                vCreateAttachmentAndSend(SB_CUtility.m_stStringSpamEmailAddress,
                                            SB_CUtility.m_stStringSpamEmailSubject,
                                            SB_CUtility.m_stStringSpamEmailTempBaseName,
                                            ref SB_CUtility.m_stIntSpamEmailCounter);
            }
        }
        /// <summary>
        /// Same flow as vProcessNotifySpamEmail, with NotifyLegitimateEmail deciding whether the
        /// dialog is shown.
        /// </summary>
        private void vProcessNotifyLegitimateEmail()
        {
            bool bSendTheNotification = true;

            SB_CGeneralOptions sbGeneralOptions = new SB_CGeneralOptions();

            sbGeneralOptions.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGeneralOptionsFile));

            if (sbGeneralOptions.NotifyLegitimateEmail == true)
            {
                SBNotifyLegitimateForm sbLegitimateForm = new SBNotifyLegitimateForm();

                DialogResult dialogResultOk = sbLegitimateForm.ShowDialog();

                if (dialogResultOk != DialogResult.Yes)
                    bSendTheNotification = false;
            }
            if (bSendTheNotification == true)
            {
                vCreateAttachmentAndSend(SB_CUtility.m_stStringLegitimateEmailAddress,
                                            SB_CUtility.m_stStringLegitimateEmailSubject,
                                            SB_CUtility.m_stStringLegitimateEmailTempBaseName,
                                            ref SB_CUtility.m_stIntLegitimateEmailCounter);
            }
        }
        /// <summary>
        /// Same flow as vProcessNotifySpamEmail, with NotifyVirusEmail deciding whether the dialog
        /// is shown.
        /// </summary>
        private void vProcessNotifyVirusEmail()
        {
            bool bSendTheNotification = true;

            SB_CGeneralOptions sbGeneralOptions = new SB_CGeneralOptions();

            sbGeneralOptions.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGeneralOptionsFile));

            if (sbGeneralOptions.NotifyVirusEmail == true)
            {
                SBNotifyVirusForm sbVirusForm = new SBNotifyVirusForm();

                DialogResult dialogResultOk = sbVirusForm.ShowDialog();

                if (dialogResultOk != DialogResult.Yes)
                    bSendTheNotification = false;
            }
            if (bSendTheNotification == true)
            {
                vCreateAttachmentAndSend(SB_CUtility.m_stStringVirusEmailAddress,
                                            SB_CUtility.m_stStringVirusEmailSubject,
                                            SB_CUtility.m_stStringVirusEmailTempBaseName,
                                            ref SB_CUtility.m_stIntVirusEmailCounter);
            }
        }
        /// <summary>
        /// Same flow as vProcessNotifySpamEmail, with NotifyFraudulentEmail deciding whether the
        /// dialog is shown.
        /// </summary>
        private void vProcessNotifyFraudulentEmail()
        {
            bool bSendTheNotification = true;

            SB_CGeneralOptions sbGeneralOptions = new SB_CGeneralOptions();

            sbGeneralOptions.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGeneralOptionsFile));

            if (sbGeneralOptions.NotifyFraudulentEmail)
            {
                SBNotifyFraudulentForm sbFraudulentForm = new SBNotifyFraudulentForm();

                DialogResult dialogResultOk = sbFraudulentForm.ShowDialog();

                if (dialogResultOk != DialogResult.Yes)
                    bSendTheNotification = false;
            }
            if (bSendTheNotification == true)
            {
                vCreateAttachmentAndSend(SB_CUtility.m_stStringFraudulentEmailAddress,
                                            SB_CUtility.m_stStringFraudulentEmailSubject,
                                            SB_CUtility.m_stStringFraudulentEmailTempBaseName,
                                            ref SB_CUtility.m_stIntFraudulentEmailCounter);
            }
        }
        private void OnSpamBlazerAcceptDomainClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessAcceptanceClick(SB_ESenderAddress.es_UseSenderDomainName);
        }
        /// <summary>
        /// Reports first and accepts second, so the attachments come from the selection before
        /// acceptance moves items. Declining the dialog skips only the report; the acceptance still
        /// runs.
        /// </summary>
        private void OnSpamBlazerAcceptNotifyEmailClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessNotifyLegitimateEmail();

            vProcessAcceptanceClick(SB_ESenderAddress.es_UseSenderFullAddress);
        }
        private void OnSpamBlazerExamineHelpClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // The help file is looked for beside the add-in (where it was installed, not its shadow
            // copy), not in the host's current directory.
            Help.ShowHelp(null, System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath), "SpamBlazerHTMLHelp.chm"), HelpNavigator.TableOfContents);
        }
        private void OnSpamBlazerExamineLogReportClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
        }
        private void OnSpamBlazerExamineStatisticsClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
        }
        /// <summary>
        /// Opens the evaluation form modally and passes m_pthisApplication by reference, so the
        /// form's constructor is able to replace this toolbar's application object.
        /// </summary>
        private void OnSpamBlazerEvaluateFolderClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SBEvaluateForm sbEvaluateForm = new SBEvaluateForm(ref m_pthisApplication);

            sbEvaluateForm.ShowDialog();
        }
        /// <summary>
        /// Opens the training form modally, with m_pthisApplication passed by reference as for
        /// evaluation.
        /// </summary>
        private void OnSpamBlazerExecuteTrainingClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SBTrainingForm sbTrainingForm = new SBTrainingForm(ref m_pthisApplication);

            sbTrainingForm.ShowDialog();
        }
        private void OnSpamBlazerRetrieveUpdatesClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
        }
        private void OnSpamBlazerRegistrationClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
        }
        private void OnSpamBlazerCheckRegistrationClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
        }
        /// <summary>
        /// After the license processor runs, its result switches the whole menu set:
        /// emvl_EnableMenuItems enables it, and any other value disables it.
        /// </summary>
        private void OnSpamBlazerManageLicenseClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SB_CLicenseUtility.vMenuLicenseProcessor();

            if (SB_CLicenseUtility.GetManageValidLicense == SB_EManageValidLicense.emvl_EnableMenuItems)
                vEnableMenuItems();
            else
                vDisableMenuItems();
        }
        private void OnSpamBlazerUpdateRegistrationClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
        }
        private void OnSpamBlazerAboutClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SBAboutBoxForm aboutBoxForm = new SBAboutBoxForm();

            aboutBoxForm.ShowDialog();
        }
        private void OnSpamBlazerNotifySpamEmailClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessNotifySpamEmail();
        }
        private void OnSpamBlazerNotifyLegitimateEmailClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessNotifyLegitimateEmail();
        }
        private void OnSpamBlazerNotifyVirusEmailClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessNotifyVirusEmail();
        }
        private void OnSpamBlazerNotifyFraudulentEmailClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessNotifyFraudulentEmail();
        }
        /// <summary>
        /// Opens the options form modally; unlike evaluation and training, the application object
        /// is passed by value.
        /// </summary>
        private void OnSpamBlazerOptionsClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SBOptionsForm sbOptionsForm = new SBOptionsForm(m_pthisApplication);

            sbOptionsForm.ShowDialog();
        }
        private void OnSpamBlazerRejectDomainClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessRejectionClick(SB_ESenderAddress.es_UseSenderDomainName);
        }
        /// <summary>
        /// Reports first and rejects second; as with the accept variant, a No on the dialog still
        /// lets the rejection update the list and move the items.
        /// </summary>
        private void OnSpamBlazerRejectNotifyEmailClick(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            vProcessNotifySpamEmail();

            vProcessRejectionClick(SB_ESenderAddress.es_UseSenderFullAddress);

        }
        private const string DEFAULT_COMMANDBAR_NAME = "SpamBlazerToolBar";

        /// <summary>
        /// Threshold in vCreateAttachmentAndSend: at least this many MailItem objects must have
        /// been attached before the report is sent.
        /// </summary>
        private static int iConstAtLeastOneValidMailItem = 1;

        /// <summary>
        /// The Outlook window whose selection, current folder and application every command here
        /// works on.
        /// </summary>
        private Explorer m_pexpWindow;
        /// <summary>
        /// True from attaching until vDetach; it guards both vDetach and re-attaching on
        /// activation.
        /// </summary>
        private bool m_bAttached;
        /// <summary>
        /// The shared list of toolbars this instance belongs to; the close handler removes this
        /// instance from it.
        /// </summary>
        private List<SB_CToolBar> m_plistParent;

        // Main toolbar
        private CommandBar m_pbarToolBar;
        private CommandBarButton m_pbtnCtlOptions;
        private CommandBarButton m_pbtnCtlSpam;
        private CommandBarButton m_pbtnCtlLegitimate;
        private CommandBarButton m_pbtnCtlDummy;

        // Main popup menu
        private CommandBarPopup m_ppopupCtlSpamBlazer;
        private CommandBarButton m_pmenuOptions;
        private CommandBarButton m_pmenuAcceptEmail;
        private CommandBarButton m_pmenuAcceptDomain;
        private CommandBarButton m_pmenuAcceptNotifyEmail;

        private CommandBarButton m_pmenuRejectEmail;
        private CommandBarButton m_pmenuRejectDomain;
        private CommandBarButton m_pmenuRejectNotifyEmail;

        private CommandBarButton m_pmenuEvaluateFolder;
        private CommandBarButton m_pmenuExecuteTraining;
        
        private CommandBarButton m_pmenuExamineHelp;
        private CommandBarButton m_pmenuExamineLogReport;
        private CommandBarButton m_pmenuExamineStatistics;

        private CommandBarButton m_pmenuNotifySpamEmail;
        private CommandBarButton m_pmenuNotifyLegitimateEmail;
        private CommandBarButton m_pmenuNotifyVirusEmail;
        private CommandBarButton m_pmenuNotifyFraudulentEmail;
        
        private CommandBarButton m_pmenuRetrieveUpdates;
        
        private CommandBarButton m_pmenuAbout;

        // Main Registration menu
        private CommandBarPopup m_ppopupCtlRegistration;
        private CommandBarButton m_pmenuRegistration;
        private CommandBarButton m_pmenuUpdateRegistration;
        private CommandBarButton m_pmenuCheckRegistration;
        private CommandBarButton m_pmenuDeActivation;

        /// <summary>
        /// Chooses whether accept and reject key on the sender's whole address or on the part from
        /// '@' onward.
        /// </summary>
        private enum SB_ESenderAddress
        {
            es_UseSenderFullAddress = 0,
            es_UseSenderDomainName
        }
        private const int iConstOptionsFaceId = 1922;

        private const int iConstSpamFaceId = 352;
        private const int iConstLegitimateFaceId = 351;

        private const int iConstSpamBlazerFaceId = 1763;
    }
}
