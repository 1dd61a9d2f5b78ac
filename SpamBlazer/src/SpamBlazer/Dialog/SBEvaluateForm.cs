using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SpamBlazer;
using SpamBlazer.PreProcessor;
using SpamBlazer.FeatureSelection;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Evaluates the messages of a selected folder and moves them
    /// to the spam folder or the inbox according to their category.
    /// </summary>
	public partial class SBEvaluateForm : System.Windows.Forms.Form
	{
        private const int m_iConstMaxCategories = 2; // maximum category labels
        private const int m_iConstMaxBodyLength = 1000; // body length for evalulation
        private const int m_iConstSubStringStartIndex = 0; // start index of substr

        private System.DateTime m_pdateTimeEvaluateFrom;
        private System.DateTime m_pdateTimeEvaluateTo;
        private Microsoft.Office.Interop.Outlook.MAPIFolder m_pMAPIFolderEvaluate;
        private string m_pstringInvalidEvaluateFolder;
                
		private ThisAddIn m_pthisApplication;

		public SBEvaluateForm(ref ThisAddIn rthisApplication)
		{
			//
			// Required for Windows Form Designer support
			//
			m_pstringInvalidEvaluateFolder = "Please select legitimate folder(s)";
			// The handlers are attached after InitializeComponent because the pickers are created
			// there.
			InitializeComponent();
			//Step2: Register Event Handler	
			this.dateTimePickerEvaluateFromDate.Validating += 
				new CancelEventHandler(this.dateTimePickerEvaluateFromDate_Validating);
			this.dateTimePickerEvaluateToDate.Validating +=
				new CancelEventHandler(this.dateTimePickerEvaluateToDate_Validating);

			m_pthisApplication = rthisApplication ;
			// The dates are only updated by the pickers' Validating handlers, so if a picker is
			// never validated its bound stays at the time the form was built.
			m_pdateTimeEvaluateFrom = System.DateTime.Now;
			m_pdateTimeEvaluateTo = System.DateTime.Now;
			m_pMAPIFolderEvaluate = null;
			labelDisplayFolder.Text = "";
			labelDisplaySubject.Text = "";
		}

				

                private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonEvaluate_Click(object sender, System.EventArgs e)
		{
            Microsoft.Office.Interop.Outlook.MAPIFolder selectFolder = m_pthisApplication.SpamBlazerOutlookNameSpace.PickFolder();
            // A null result from the picker leaves the earlier selection in place.
            if (selectFolder != null)
            {
                m_pMAPIFolderEvaluate = selectFolder;
                textBoxEvaluate.Text = selectFolder.Name;
            }
		}

		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			if (m_pMAPIFolderEvaluate == null) 
			{
                System.Windows.Forms.MessageBox.Show(m_pstringInvalidEvaluateFolder, SpamBlazer.PreProcessor.SB_CUtility.m_stStringSpamBlazerCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The match is by folder name alone and is case-sensitive, so any folder with this
			// name counts as the SpamBlazer folder.
			if (m_pMAPIFolderEvaluate.Name.Equals(SpamBlazer.PreProcessor.SB_CUtility.m_stStringSpamBlazerFolder))
			{
                // if selected spamblazer folder, nothing to do
				System.Windows.Forms.MessageBox.Show("Selected email message(s) already in the SpamBlazer folder", SpamBlazer.PreProcessor.SB_CUtility.m_stStringSpamBlazerCaption);
				return;
			}
			// If selected Inbox folder, legitimate email need not be moved
            bool moveIsRequired = true;
			// The Inbox is also recognised by name only.
			if (m_pMAPIFolderEvaluate.Name.Equals(SpamBlazer.PreProcessor.SB_CUtility.m_stStringInboxFolder))
			{
                moveIsRequired = false;
			}
			// get outlook object model items
            Microsoft.Office.Interop.Outlook.NameSpace outlookNameSpace = m_pthisApplication.Application.Session;
            Microsoft.Office.Interop.Outlook.MAPIFolder inboxFolder = outlookNameSpace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
            // The SpamBlazer folder is looked up as a sibling of the default Inbox, under the
            // Inbox's parent.
            Microsoft.Office.Interop.Outlook.MAPIFolder rootFolder = inboxFolder.Parent as Microsoft.Office.Interop.Outlook.MAPIFolder;
            // The folder collection throws for a name it does not hold; that counts as missing.
            Microsoft.Office.Interop.Outlook.MAPIFolder spamBlazerFolder = null;
            try { spamBlazerFolder = rootFolder.Folders[SpamBlazer.PreProcessor.SB_CUtility.m_stStringSpamBlazerFolder]; }
            catch (System.Runtime.InteropServices.COMException) { }
            if (spamBlazerFolder == null)
            {
                System.Windows.Forms.MessageBox.Show("SpamBlazer does not exist, cant move selected email message(s)", SpamBlazer.PreProcessor.SB_CUtility.m_stStringSpamBlazerCaption);
                return;
            }
			//Get items collection from selected folder
            Microsoft.Office.Interop.Outlook.Items folderItems = m_pMAPIFolderEvaluate.Items;
			// build restriction filter string
            string dateTimeEvaluateFrom = m_pdateTimeEvaluateFrom.ToShortDateString();
            string dateTimeEvaluateTo = m_pdateTimeEvaluateTo.Date.AddDays(1).ToShortDateString();
			// Both bounds carry only the short date in the current culture's format, which is
			// midnight at the start of that day; the range ends before the day after the To date,
			// so the whole To day is taken in.
			string filterString = string.Format("[ReceivedTime] >= '{0}' AND [ReceivedTime] < '{1}'", 
                dateTimeEvaluateFrom, dateTimeEvaluateTo);
			//sort folder items by senders' email addresses
			folderItems = folderItems.Restrict(filterString);
			folderItems.Sort("[SenderEmailAddress]", false);
			// show progress of work
			progressBarEvaluate.Minimum = 1;
			progressBarEvaluate.Value = 1;
			progressBarEvaluate.Maximum = folderItems.Count;
			progressBarEvaluate.Step = 1;
			StringBuilder stringDisplay = new StringBuilder();
            stringDisplay.AppendFormat("Processing {0} ...\n", m_pMAPIFolderEvaluate.Name);
			labelDisplayFolder.Text = stringDisplay.ToString();
			labelDisplayFolder.Refresh();
			// Two categories match the two outcomes below, 0 for spam and 1 for legitimate.
			SB_CTokenizer tokenObject = new SB_CTokenizer(m_iConstMaxCategories);
			SB_CTester testerObject = m_pthisApplication.GlobalTesterObject;
            int bodyLength;
            int storeBodyLimit;
            string storeBody;
			int categoryTest;
            // The items are copied first: moving one out of the live collection would shift the
            // rest, and the next one would be skipped.
            foreach(object item in folderItems.Cast<object>().ToList())
			{
                Microsoft.Office.Interop.Outlook.MailItem testItem = item as Microsoft.Office.Interop.Outlook.MailItem;
                // The bar steps before the type check, so items that are not mail items still
                // advance it.
                progressBarEvaluate.PerformStep();
                if (testItem != null)
                {
                    labelDisplaySubject.Text = testItem.Subject;
                    labelDisplaySubject.Refresh();
                    // For empty body, an empty string cannot be added to empty string table.
                    bodyLength = testItem.Body.Length;
                    // The && evaluates bIsFiltered first, so it runs for every mail item,
                    // including those with an empty body; only items it returns false for and that
                    // have a body are classified.
                    if (!m_pthisApplication.bIsFiltered(ref testItem, ref inboxFolder,ref spamBlazerFolder, ref moveIsRequired)&&
                        bodyLength > 0)
                    {
                        // Test item is not empty string
                        storeBodyLimit = bodyLength <m_iConstMaxBodyLength?
                            bodyLength:m_iConstMaxBodyLength; 
                        storeBody = testItem.Body.Substring(m_iConstSubStringStartIndex, storeBodyLimit).ToUpper();
                        // restart with clear display
                        stringDisplay.Remove(0, stringDisplay.Length);
                        stringDisplay.AppendFormat("Building symbol table...\n");
                        labelDisplayFolder.Text = stringDisplay.ToString();
                        labelDisplayFolder.Refresh();
                        // The same tokenizer is reused for every message, so it is reset before
                        // each symbol table is built.
                        tokenObject.vResetForTester(); //important testmode
                        tokenObject.vBuildSymbolTable(ref storeBody, 1);
                        stringDisplay.Remove(0, stringDisplay.Length);
                        stringDisplay.AppendFormat("Vectorising test message...\n");
                        labelDisplayFolder.Text = stringDisplay.ToString();
                        labelDisplayFolder.Refresh();
                        // prepare test instance for testing
                        testerObject.vReInitialiseTestInstance();
                        tokenObject.vVectoriseTester(ref testerObject);
                        stringDisplay.Remove(0, stringDisplay.Length);
                        stringDisplay.AppendFormat("Classifying test message and moving it to an appropriate folder...\n");
                        labelDisplayFolder.Text = stringDisplay.ToString();
                        labelDisplayFolder.Refresh();
                        // A result of 1 moves the item to the inbox, 0 moves it to the SpamBlazer
                        // folder, and any other value leaves it where it is.
                        categoryTest = testerObject.iCalTestDistance();
                        // move legitimate message to inbox
                        if (categoryTest == SB_CUtility.m_iConstLegitimateCategory)
                        {
                            testItem.Move(inboxFolder);
                        }
                        // move spam to the spamblazer folder
                        else if (categoryTest == SB_CUtility.m_iConstSpamCategory)
                        {
                            testItem.Move(spamBlazerFolder);
                        }
                    }
                }
			}
			Close();
		}


		private void dateTimePickerEvaluateFromDate_Validating(
			object sender, System.ComponentModel.CancelEventArgs e)
		{
            System.Windows.Forms.DateTimePicker dateTimePickerEvaluateFromDate = sender as System.Windows.Forms.DateTimePicker;
            // The date is stored even when validation then cancels, so a rejected value remains in
            // the field.
            m_pdateTimeEvaluateFrom = dateTimePickerEvaluateFromDate.Value;
			vDateInFuture(m_pdateTimeEvaluateFrom, sender, e);       
		}

        private void dateTimePickerEvaluateToDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            System.Windows.Forms.DateTimePicker dateTimePickerEvaluateToDate = sender as System.Windows.Forms.DateTimePicker;
            m_pdateTimeEvaluateTo = dateTimePickerEvaluateToDate.Value;
            vDateInFuture(m_pdateTimeEvaluateTo, sender, e);
            // from Date should not be greater than to Date
            int compareTo = m_pdateTimeEvaluateFrom.Date.CompareTo(m_pdateTimeEvaluateTo.Date);
            if (compareTo > 0)
            {
                // Both checks report on this control; when both fail, this message replaces the
                // future-date one.
                e.Cancel = true;
                string strError = "Selected evaluation from date greater than to date";
                errorProviderEvaluate.SetError((Control)sender, strError);
            }
        }
        private void vDateInFuture(System.DateTime pdateTime, object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.DateTime dateTimeNow = System.DateTime.Now;
            int compareTo = 0;
            compareTo = pdateTime.Date.CompareTo(dateTimeNow.Date);
            // Null clears any earlier error on the control when the date is valid.
            string stringError = null;
            if (compareTo > 0)
            {
                e.Cancel = true;
                stringError = "Selected date cannot be in the future";
            }
            // put error on right form input control
            errorProviderEvaluate.SetError((Control)sender, stringError);
        }

        private void SBEvaluateForm_Load(object sender, EventArgs e)
        {

        }
	}
}
