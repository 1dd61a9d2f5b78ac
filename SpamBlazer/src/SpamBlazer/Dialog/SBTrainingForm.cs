/*
 * Runs training as a dialog over two Outlook folders, one legitimate and one spam, each chosen
 * with Outlook's folder picker and limited by its own date range. The date pickers' Validating
 * handlers copy their values into fields and flag future dates or reversed ranges. Start checks
 * that both folders are set, then filters each folder's items by received time and sorts them by
 * sender. It feeds the uppercased start of each mail body to one shared tokenizer, legitimate mail
 * first and then spam, tagged with its category. It then calls vCalInfoGain and vVectorize in that
 * order and closes the form; all of this runs synchronously on the UI thread.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using SpamBlazer.FeatureSelection;
using SpamBlazer.PreProcessor;
using System.ComponentModel;

namespace SpamBlazer.Dialog
{
	public partial class SBTrainingForm : System.Windows.Forms.Form
	{
		# region member variables
		/// <summary>
		/// Passed to the tokenizer's constructor; the two categories in use are SB_CUtility's
		/// legitimate and spam constants.
		/// </summary>
		private const int m_iConstMaxCategories = 2;
		/// <summary>
		/// Caps how much of each body is tokenized: a 1000-character body gives its first 250
		/// characters, and an 80-character body gives all 80.
		/// </summary>
		private const int m_iConstMaxBodyLength = 250;
		private const int m_iConstSubStringStartIndex = 0;

		/// <summary>
		/// These four fields start at the current time and change only in the pickers' Validating
		/// handlers, so they hold each picker's value as of its last validation.
		/// </summary>
		private DateTime m_pdateTimeLegitFrom;
		private DateTime m_pdateTimeLegitTo;
		private DateTime m_pdateTimeSpamFrom;
		private DateTime m_pdateTimeSpamTo;
		/// <summary>
		/// Both folders stay null until chosen, and Start refuses to run while either is null.
		/// </summary>
		private Outlook.MAPIFolder m_pMAPIFolderLegitimate;
		private Outlook.MAPIFolder m_pMAPIFolderSpam;
		private String m_pstringInvalidLegitFolder;
		private String m_pstringInvalidSpamFolder;
		# endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelMiddle;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Label labelSpam;
		private System.Windows.Forms.Label labelLegitimate;
		private System.Windows.Forms.TextBox textBoxLegitimate;
		private System.Windows.Forms.TextBox textBoxSpam;
		private System.Windows.Forms.Button buttonSpam;
		private System.Windows.Forms.Button buttonLegitimate;
		private System.Windows.Forms.ProgressBar progressBarTraining;
		private System.Windows.Forms.Label labelTraining;
		private System.Windows.Forms.Label labelTrainingStatus;
		private System.Windows.Forms.DateTimePicker dateTimePickerLegitimateFromDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerLegitimateToDate;
		private System.Windows.Forms.Label labelSpamFromDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerSpamFromDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerSpamToDate;
		private System.Windows.Forms.Label labelSpamToDate;
		private System.Windows.Forms.Label labelLegitimateToDate;
		private System.Windows.Forms.Label labelLegitimateFromDate;
		private System.Windows.Forms.ErrorProvider errorProviderTraining;
		private System.Windows.Forms.Label labelDisplaySubject;
		private System.Windows.Forms.Label labelDisplayFolder;
		private System.Windows.Forms.HelpProvider helpProviderTraining;
		
		/// <summary>
		/// Used only to reach the add-in's Outlook namespace for PickFolder.
		/// </summary>
		private ThisAddIn m_pthisApplication;

		/// <summary>
		/// The Validating handlers are attached after InitializeComponent because the pickers exist
		/// only once it has run. The labels are blanked to clear the designer's placeholder text.
		/// </summary>
		public SBTrainingForm(ref ThisAddIn rthisApplication)
		{
			m_pstringInvalidLegitFolder = "Please select legitimate folder(s)";
			m_pstringInvalidSpamFolder = "Please select spam folder(s)";
			
			InitializeComponent();
			dateTimePickerLegitimateFromDate.Validating += new CancelEventHandler(dateTimePickerLegitimateFromDate_Validating);
			dateTimePickerLegitimateToDate.Validating += new CancelEventHandler(dateTimePickerLegitimateToDate_Validating);
			dateTimePickerSpamFromDate.Validating += new CancelEventHandler(dateTimePickerSpamFromDate_Validating);
			dateTimePickerSpamToDate.Validating += new CancelEventHandler(dateTimePickerSpamToDate_Validating);

			m_pthisApplication = rthisApplication;
			m_pdateTimeLegitFrom = DateTime.Now;
			m_pdateTimeLegitTo = DateTime.Now;
			m_pdateTimeSpamFrom = DateTime.Now;
			m_pdateTimeSpamTo = DateTime.Now;
			m_pMAPIFolderLegitimate = null;
			m_pMAPIFolderSpam = null;

			labelDisplayFolder.Text = "";
			labelDisplaySubject.Text = "";
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonLegitimate_Click(object sender, System.EventArgs e)
		{
			// A null result leaves the earlier choice and text box unchanged.
			Outlook.MAPIFolder pOutlookMAPIFolder = m_pthisApplication.SpamBlazerOutlookNameSpace.PickFolder();
			if (pOutlookMAPIFolder != null)
			{
				m_pMAPIFolderLegitimate = pOutlookMAPIFolder;
				textBoxLegitimate.Text = pOutlookMAPIFolder.Name;
			}
		}

		private void buttonSpam_Click(object sender, System.EventArgs e)
		{
			Outlook.MAPIFolder pOutlookMAPIFolder = m_pthisApplication.SpamBlazerOutlookNameSpace.PickFolder();
			if (pOutlookMAPIFolder != null)
			{
				m_pMAPIFolderSpam = pOutlookMAPIFolder;
				textBoxSpam.Text = pOutlookMAPIFolder.Name;
			}
		}


		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			// Both checks come before any Outlook items are read.
			if (m_pMAPIFolderLegitimate == null)
			{
				MessageBox.Show(m_pstringInvalidLegitFolder, 
					SB_CUtility.m_stStringSpamBlazerCaption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
				return;
			}

			if (m_pMAPIFolderSpam == null)
			{
				MessageBox.Show(m_pstringInvalidSpamFolder, 
					SB_CUtility.m_stStringSpamBlazerCaption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
				return;
			}

			Outlook.Items pOutlookItemsLegitimate = m_pMAPIFolderLegitimate.Items;
			// With From on day 1 and To on day 5, the filter keeps items received at or after
			// midnight of day 1 and before midnight of day 6.
			String stringFilterLegitimateFrom = m_pdateTimeLegitFrom.ToShortDateString();
			// A short date is midnight at the start of that day, so each range ends before the day
			// after its To date, which takes in the whole To day.
			String stringFilterLegitimateTo = m_pdateTimeLegitTo.Date.AddDays(1).ToShortDateString();
			String stringFilterSpamFrom = m_pdateTimeSpamFrom.ToShortDateString();
			String stringFilterSpamTo = m_pdateTimeSpamTo.Date.AddDays(1).ToShortDateString();
			String stringFilterLegitimate = String.Format("[ReceivedTime] >= '{0}' AND [ReceivedTime] < '{1}'", stringFilterLegitimateFrom, stringFilterLegitimateTo);
			// Restrict returns a new filtered collection, so the variable is reassigned to that
			// result.
			pOutlookItemsLegitimate = pOutlookItemsLegitimate.Restrict(stringFilterLegitimate);
			// The false argument sorts by sender in ascending order, which sets the order in which
			// bodies reach the tokenizer.
			pOutlookItemsLegitimate.Sort("[SenderEmailAddress]", false);

			// The bar runs from 1 up to the item count, with one step for each item.
			progressBarTraining.Minimum = 1;
			progressBarTraining.Value = 1;
			progressBarTraining.Maximum = pOutlookItemsLegitimate.Count;
			progressBarTraining.Step = 1;

			// This one builder is reused for every status message and cleared with Remove before
			// each new message.
			StringBuilder stringBuilderDisplay = new StringBuilder();
			stringBuilderDisplay.AppendFormat("Processing {0} ...\n", m_pMAPIFolderLegitimate.Name);
			labelDisplayFolder.Text = stringBuilderDisplay.ToString();
			// Refresh repaints the label at once, because the loop holds the UI thread and normal
			// painting does not happen until it ends.
			labelDisplayFolder.Refresh();
			
			// One tokenizer collects both categories, so the later calculations see legitimate and
			// spam text together.
			SB_CTokenizer pTokenizer = new SB_CTokenizer(m_iConstMaxCategories);
			foreach (Object oItemLegitimate in pOutlookItemsLegitimate)
			{
				Outlook.MailItem pOutlookMailItem = oItemLegitimate as Outlook.MailItem;
				// The step comes before the type check, so items that are not mail items still
				// move the bar.
				progressBarTraining.PerformStep();
				if (pOutlookMailItem != null)
				{
					labelDisplaySubject.Text = pOutlookMailItem.Subject;
					labelDisplaySubject.Refresh();
					int iBodyLength = pOutlookMailItem.Body.Length;
					// Empty bodies are skipped, which also keeps Substring from running on zero
					// length.
					if (iBodyLength > 0)
					{
						int iSubStringLength = (iBodyLength < m_iConstMaxBodyLength) ? iBodyLength : m_iConstMaxBodyLength;
						String pstringBodySub = pOutlookMailItem.Body.Substring(m_iConstSubStringStartIndex, iSubStringLength).ToUpper();
						// Tagged with the legitimate category; the spam pass below makes the same
						// call with the spam category.
						pTokenizer.vBuildSymbolTable(ref pstringBodySub, SB_CUtility.m_iConstLegitimateCategory);
					}	//	vBuildSymbolTable for each legitimate mail item
				}
			}	// end of for each

			{
				// The spam pass repeats the legitimate pass with the spam date range, and the
				// progress bar is reset to the spam item count.
				Outlook.Items pOutlookItemsSpam = m_pMAPIFolderSpam.Items;
				String stringFilter = String.Format("[ReceivedTime] >= '{0}' AND [ReceivedTime] < '{1}'", stringFilterSpamFrom, stringFilterSpamTo);
				pOutlookItemsSpam = pOutlookItemsSpam.Restrict(stringFilter);
				pOutlookItemsSpam.Sort("[SenderEmailAddress]", false);

				progressBarTraining.Minimum = 1;
				progressBarTraining.Value = 1;
				progressBarTraining.Maximum = pOutlookItemsSpam.Count;
				progressBarTraining.Step = 1;

				stringBuilderDisplay.Remove(0, stringBuilderDisplay.Length);
				stringBuilderDisplay.AppendFormat("Processing {0} ...\n", m_pMAPIFolderSpam.Name);
				labelDisplayFolder.Text = stringBuilderDisplay.ToString();
				labelDisplayFolder.Refresh();

				foreach (Object oItemSpam in pOutlookItemsSpam)
				{
					Outlook.MailItem pOutlookMailItem = oItemSpam as Outlook.MailItem;
					progressBarTraining.PerformStep();
					if (pOutlookMailItem != null)
					{
						labelDisplaySubject.Text = pOutlookMailItem.Subject;
						labelDisplaySubject.Refresh();
						int iBodyLength = pOutlookMailItem.Body.Length;
						if (iBodyLength > 0)
						{
							int iSubStringLength = (iBodyLength < m_iConstMaxBodyLength) ? iBodyLength : m_iConstMaxBodyLength;
							String pstringBodySub = pOutlookMailItem.Body.Substring(m_iConstSubStringStartIndex, iSubStringLength).ToUpper();
							pTokenizer.vBuildSymbolTable(ref pstringBodySub, SB_CUtility.m_iConstSpamCategory);
						}	//	vBuildSymbolTable for each mail item in the spam folder
					}
				}	// end of for each spam folder

				stringBuilderDisplay.Remove(0, stringBuilderDisplay.Length);
				stringBuilderDisplay.AppendFormat("Calculating information gain for {0} and {1}...\n", m_pMAPIFolderLegitimate.Name, m_pMAPIFolderSpam.Name);
				labelDisplayFolder.Text = stringBuilderDisplay.ToString();
				labelDisplayFolder.Refresh();

				// Called only after both folders have been fed into the tokenizer.
				pTokenizer.vCalInfoGain();

				stringBuilderDisplay.Remove(0, stringBuilderDisplay.Length);
				stringBuilderDisplay.AppendFormat("Finish calculating information gain for {0} and {1}...\n", m_pMAPIFolderLegitimate.Name, m_pMAPIFolderSpam.Name);
				labelDisplayFolder.Text = stringBuilderDisplay.ToString();
				labelDisplayFolder.Refresh();

				stringBuilderDisplay.Remove(0, stringBuilderDisplay.Length);
				stringBuilderDisplay.AppendFormat("Vectorizing for {0} and {1}...\n", m_pMAPIFolderLegitimate.Name, m_pMAPIFolderSpam.Name);
				labelDisplayFolder.Text = stringBuilderDisplay.ToString();
				labelDisplayFolder.Refresh();

				// Comes after vCalInfoGain, keeping the order this method uses.
				pTokenizer.vVectorize();

				// The form closes as soon as vectorizing returns.
				this.Close();
			}	//	end of outlook Items
		}	//	end of buttonStart_Click

		private void dateTimePickerLegitimateFromDate_Validating(object sender, CancelEventArgs e)
		{
			DateTimePicker dateTimePickerControl = sender as DateTimePicker;
			// The field is stored before any check, so it keeps the picker's value even when
			// validation cancels.
			m_pdateTimeLegitFrom = dateTimePickerControl.Value;
			DateTime messageDateTime = m_pdateTimeLegitFrom;
			vDateInFuture(messageDateTime, sender, e);
		}

		private void dateTimePickerLegitimateToDate_Validating(object sender, CancelEventArgs e)
		{
			DateTimePicker dateTimePickerControl = sender as DateTimePicker;
			m_pdateTimeLegitTo = dateTimePickerControl.Value;
			DateTime messageDateTime = m_pdateTimeLegitTo;
			// vDateInFuture clears this picker's error when the date is not in the future, so the
			// range check must come after it or its message would be wiped.
			vDateInFuture(messageDateTime, sender, e);

			// Only the date parts are compared, so the same day for From and To is allowed. This
			// check runs only when the To picker validates.
			int iCompareDate = m_pdateTimeLegitFrom.Date.CompareTo(m_pdateTimeLegitTo.Date);
			if (iCompareDate > 0)
			{
				e.Cancel = true;				
				String stringErrorText = "Selected legitimate from date greater than to date";
				errorProviderTraining.SetError((Control)sender, stringErrorText);
			}
		}
		private void dateTimePickerSpamFromDate_Validating(object sender, CancelEventArgs e)
		{
			DateTimePicker dateTimePickerControl = sender as DateTimePicker;
			m_pdateTimeSpamFrom = dateTimePickerControl.Value;
			DateTime messageDateTime = m_pdateTimeSpamFrom;
			vDateInFuture(messageDateTime, sender, e);
		}

		private void dateTimePickerSpamToDate_Validating(object sender, CancelEventArgs e)
		{
			DateTimePicker dateTimePickerControl = sender as DateTimePicker;
			m_pdateTimeSpamTo = dateTimePickerControl.Value;
			DateTime messageDateTime = m_pdateTimeSpamTo;
			vDateInFuture(messageDateTime, sender, e);

			int iCompareDate = m_pdateTimeSpamFrom.Date.CompareTo(m_pdateTimeSpamTo.Date);
			if (iCompareDate > 0)
			{
				e.Cancel = true;				
				String stringErrorText = "Selected spam from date greater than to date";
				errorProviderTraining.SetError((Control)sender, stringErrorText);
			}
		}

		/// <summary>
		/// Compares date parts only, so any time today passes while tomorrow fails. Setting Cancel
		/// keeps focus on the picker. SetError is always called, and passing null clears the
		/// picker's earlier error.
		/// </summary>
		private void vDateInFuture(DateTime pdateTime, object sender, CancelEventArgs e)
		{
			DateTime dateTimeToday = DateTime.Now;
			int iDate = 0;
			
			iDate = pdateTime.Date.CompareTo(dateTimeToday.Date);
			String stringErrorText = null;
			if (iDate > 0)
			{
				e.Cancel = true;				
				stringErrorText = "Selected date cannot be in the future";
			}
			errorProviderTraining.SetError((Control)sender, stringErrorText);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// components holds the error provider, which was built with this container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// Lays out three docked panels: top for folders and dates, middle for status and progress,
		/// bottom for buttons. Cancel has CausesValidation off, so it can close the form while a
		/// picker fails validation, and as CancelButton it also answers Escape. Each control is
		/// linked to a topic in the compiled help file.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBTrainingForm));
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelSpamToDate = new System.Windows.Forms.Label();
			this.labelLegitimateToDate = new System.Windows.Forms.Label();
			this.labelLegitimateFromDate = new System.Windows.Forms.Label();
			this.labelSpamFromDate = new System.Windows.Forms.Label();
			this.dateTimePickerSpamFromDate = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerSpamToDate = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerLegitimateToDate = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerLegitimateFromDate = new System.Windows.Forms.DateTimePicker();
			this.labelTraining = new System.Windows.Forms.Label();
			this.buttonSpam = new System.Windows.Forms.Button();
			this.buttonLegitimate = new System.Windows.Forms.Button();
			this.textBoxSpam = new System.Windows.Forms.TextBox();
			this.textBoxLegitimate = new System.Windows.Forms.TextBox();
			this.labelSpam = new System.Windows.Forms.Label();
			this.labelLegitimate = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonStart = new System.Windows.Forms.Button();
			this.panelMiddle = new System.Windows.Forms.Panel();
			this.labelDisplaySubject = new System.Windows.Forms.Label();
			this.labelDisplayFolder = new System.Windows.Forms.Label();
			this.labelTrainingStatus = new System.Windows.Forms.Label();
			this.progressBarTraining = new System.Windows.Forms.ProgressBar();
			this.errorProviderTraining = new System.Windows.Forms.ErrorProvider(this.components);
			this.helpProviderTraining = new System.Windows.Forms.HelpProvider();
			this.panelTop.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.panelMiddle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderTraining)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.labelSpamToDate);
			this.panelTop.Controls.Add(this.labelLegitimateToDate);
			this.panelTop.Controls.Add(this.labelLegitimateFromDate);
			this.panelTop.Controls.Add(this.labelSpamFromDate);
			this.panelTop.Controls.Add(this.dateTimePickerSpamFromDate);
			this.panelTop.Controls.Add(this.dateTimePickerSpamToDate);
			this.panelTop.Controls.Add(this.dateTimePickerLegitimateToDate);
			this.panelTop.Controls.Add(this.dateTimePickerLegitimateFromDate);
			this.panelTop.Controls.Add(this.labelTraining);
			this.panelTop.Controls.Add(this.buttonSpam);
			this.panelTop.Controls.Add(this.buttonLegitimate);
			this.panelTop.Controls.Add(this.textBoxSpam);
			this.panelTop.Controls.Add(this.textBoxLegitimate);
			this.panelTop.Controls.Add(this.labelSpam);
			this.panelTop.Controls.Add(this.labelLegitimate);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(615, 263);
			this.panelTop.TabIndex = 0;
			// 
			// labelSpamToDate
			// 
			this.labelSpamToDate.Location = new System.Drawing.Point(330, 194);
			this.labelSpamToDate.Name = "labelSpamToDate";
			this.labelSpamToDate.Size = new System.Drawing.Size(54, 11);
			this.labelSpamToDate.TabIndex = 11;
			this.labelSpamToDate.Text = "To:";
			// 
			// labelLegitimateToDate
			// 
			this.labelLegitimateToDate.Location = new System.Drawing.Point(330, 94);
			this.labelLegitimateToDate.Name = "labelLegitimateToDate";
			this.labelLegitimateToDate.Size = new System.Drawing.Size(54, 12);
			this.labelLegitimateToDate.TabIndex = 4;
			this.labelLegitimateToDate.Text = "To:";
			// 
			// labelLegitimateFromDate
			// 
			this.labelLegitimateFromDate.Location = new System.Drawing.Point(136, 92);
			this.labelLegitimateFromDate.Name = "labelLegitimateFromDate";
			this.labelLegitimateFromDate.Size = new System.Drawing.Size(113, 14);
			this.labelLegitimateFromDate.TabIndex = 3;
			this.labelLegitimateFromDate.Text = "From:";
			// 
			// labelSpamFromDate
			// 
			this.labelSpamFromDate.Location = new System.Drawing.Point(136, 194);
			this.labelSpamFromDate.Name = "labelSpamFromDate";
			this.labelSpamFromDate.Size = new System.Drawing.Size(71, 11);
			this.labelSpamFromDate.TabIndex = 10;
			this.labelSpamFromDate.Text = "From:";
			// 
			// dateTimePickerSpamFromDate
			// 
			this.dateTimePickerSpamFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.helpProviderTraining.SetHelpKeyword(this.dateTimePickerSpamFromDate, "SBTrainingDialog.htm#dateTimePickerSpamFromDate");
			this.helpProviderTraining.SetHelpNavigator(this.dateTimePickerSpamFromDate, System.Windows.Forms.HelpNavigator.Topic);
			this.dateTimePickerSpamFromDate.Location = new System.Drawing.Point(136, 207);
			this.dateTimePickerSpamFromDate.Name = "dateTimePickerSpamFromDate";
			this.dateTimePickerSpamFromDate.ShowCheckBox = true;
			this.helpProviderTraining.SetShowHelp(this.dateTimePickerSpamFromDate, true);
			this.dateTimePickerSpamFromDate.Size = new System.Drawing.Size(103, 20);
			this.dateTimePickerSpamFromDate.TabIndex = 12;
			// 
			// dateTimePickerSpamToDate
			// 
			this.dateTimePickerSpamToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.helpProviderTraining.SetHelpKeyword(this.dateTimePickerSpamToDate, "SBTrainingDialog.htm#dateTimePickerSpamToDate");
			this.helpProviderTraining.SetHelpNavigator(this.dateTimePickerSpamToDate, System.Windows.Forms.HelpNavigator.Topic);
			this.dateTimePickerSpamToDate.Location = new System.Drawing.Point(333, 207);
			this.dateTimePickerSpamToDate.Name = "dateTimePickerSpamToDate";
			this.dateTimePickerSpamToDate.ShowCheckBox = true;
			this.helpProviderTraining.SetShowHelp(this.dateTimePickerSpamToDate, true);
			this.dateTimePickerSpamToDate.Size = new System.Drawing.Size(103, 20);
			this.dateTimePickerSpamToDate.TabIndex = 13;
			// 
			// dateTimePickerLegitimateToDate
			// 
			this.dateTimePickerLegitimateToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.helpProviderTraining.SetHelpKeyword(this.dateTimePickerLegitimateToDate, "SBTrainingDialog.htm#dateTimePickerLegitimateToDate");
			this.helpProviderTraining.SetHelpNavigator(this.dateTimePickerLegitimateToDate, System.Windows.Forms.HelpNavigator.Topic);
			this.dateTimePickerLegitimateToDate.Location = new System.Drawing.Point(333, 109);
			this.dateTimePickerLegitimateToDate.Name = "dateTimePickerLegitimateToDate";
			this.dateTimePickerLegitimateToDate.ShowCheckBox = true;
			this.helpProviderTraining.SetShowHelp(this.dateTimePickerLegitimateToDate, true);
			this.dateTimePickerLegitimateToDate.Size = new System.Drawing.Size(103, 20);
			this.dateTimePickerLegitimateToDate.TabIndex = 6;
			// 
			// dateTimePickerLegitimateFromDate
			// 
			this.dateTimePickerLegitimateFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.helpProviderTraining.SetHelpKeyword(this.dateTimePickerLegitimateFromDate, "SBTrainingDialog.htm#dateTimePickerLegitimateFromDate");
			this.helpProviderTraining.SetHelpNavigator(this.dateTimePickerLegitimateFromDate, System.Windows.Forms.HelpNavigator.Topic);
			this.dateTimePickerLegitimateFromDate.Location = new System.Drawing.Point(136, 109);
			this.dateTimePickerLegitimateFromDate.Name = "dateTimePickerLegitimateFromDate";
			this.dateTimePickerLegitimateFromDate.ShowCheckBox = true;
			this.helpProviderTraining.SetShowHelp(this.dateTimePickerLegitimateFromDate, true);
			this.dateTimePickerLegitimateFromDate.Size = new System.Drawing.Size(103, 20);
			this.dateTimePickerLegitimateFromDate.TabIndex = 5;
			// 
			// labelTraining
			// 
			this.labelTraining.Location = new System.Drawing.Point(23, 9);
			this.labelTraining.Name = "labelTraining";
			this.labelTraining.Size = new System.Drawing.Size(592, 46);
			this.labelTraining.TabIndex = 6;
			this.labelTraining.Text = resources.GetString("labelTraining.Text");
			// 
			// buttonSpam
			// 
			this.helpProviderTraining.SetHelpKeyword(this.buttonSpam, "SBTrainingDialog.htm#buttonSpam");
			this.buttonSpam.Location = new System.Drawing.Point(464, 171);
			this.buttonSpam.Name = "buttonSpam";
			this.helpProviderTraining.SetShowHelp(this.buttonSpam, true);
			this.buttonSpam.Size = new System.Drawing.Size(107, 23);
			this.buttonSpam.TabIndex = 9;
			this.buttonSpam.Text = "Select  Folder...";
			this.buttonSpam.UseVisualStyleBackColor = true;
			this.buttonSpam.Click += new System.EventHandler(this.buttonSpam_Click);
			// 
			// buttonLegitimate
			// 
			this.helpProviderTraining.SetHelpKeyword(this.buttonLegitimate, "SBTrainingDialog.htm#buttonLegitimate");
			this.helpProviderTraining.SetHelpNavigator(this.buttonLegitimate, System.Windows.Forms.HelpNavigator.Topic);
			this.buttonLegitimate.Location = new System.Drawing.Point(464, 71);
			this.buttonLegitimate.Name = "buttonLegitimate";
			this.helpProviderTraining.SetShowHelp(this.buttonLegitimate, true);
			this.buttonLegitimate.Size = new System.Drawing.Size(107, 23);
			this.buttonLegitimate.TabIndex = 2;
			this.buttonLegitimate.Text = "Select Folder...";
			this.buttonLegitimate.UseVisualStyleBackColor = true;
			this.buttonLegitimate.Click += new System.EventHandler(this.buttonLegitimate_Click);
			// 
			// textBoxSpam
			// 
			this.helpProviderTraining.SetHelpKeyword(this.textBoxSpam, "SBTrainingDialog.htm#textBoxSpam");
			this.helpProviderTraining.SetHelpNavigator(this.textBoxSpam, System.Windows.Forms.HelpNavigator.Topic);
			this.textBoxSpam.Location = new System.Drawing.Point(136, 171);
			this.textBoxSpam.Name = "textBoxSpam";
			this.textBoxSpam.ReadOnly = true;
			this.textBoxSpam.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.helpProviderTraining.SetShowHelp(this.textBoxSpam, true);
			this.textBoxSpam.Size = new System.Drawing.Size(300, 20);
			this.textBoxSpam.TabIndex = 8;
			// 
			// textBoxLegitimate
			// 
			this.helpProviderTraining.SetHelpKeyword(this.textBoxLegitimate, "SBTrainingDialog.htm#textBoxLegitimate");
			this.helpProviderTraining.SetHelpNavigator(this.textBoxLegitimate, System.Windows.Forms.HelpNavigator.Topic);
			this.textBoxLegitimate.Location = new System.Drawing.Point(136, 71);
			this.textBoxLegitimate.Name = "textBoxLegitimate";
			this.textBoxLegitimate.ReadOnly = true;
			this.textBoxLegitimate.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.helpProviderTraining.SetShowHelp(this.textBoxLegitimate, true);
			this.textBoxLegitimate.Size = new System.Drawing.Size(300, 20);
			this.textBoxLegitimate.TabIndex = 1;
			// 
			// labelSpam
			// 
			this.labelSpam.Location = new System.Drawing.Point(23, 171);
			this.labelSpam.Name = "labelSpam";
			this.labelSpam.Size = new System.Drawing.Size(113, 23);
			this.labelSpam.TabIndex = 7;
			this.labelSpam.Text = "&Spam Folder:";
			// 
			// labelLegitimate
			// 
			this.labelLegitimate.Location = new System.Drawing.Point(23, 71);
			this.labelLegitimate.Name = "labelLegitimate";
			this.labelLegitimate.Size = new System.Drawing.Size(113, 23);
			this.labelLegitimate.TabIndex = 0;
			this.labelLegitimate.Text = "&Legitimate Folder:";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.buttonCancel);
			this.panelBottom.Controls.Add(this.buttonStart);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 341);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(615, 78);
			this.panelBottom.TabIndex = 2;
			// 
			// buttonCancel
			// 
			this.buttonCancel.CausesValidation = false;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.helpProviderTraining.SetHelpKeyword(this.buttonCancel, "SBTrainingDialog.htm#buttonCancel");
			this.helpProviderTraining.SetHelpNavigator(this.buttonCancel, System.Windows.Forms.HelpNavigator.Topic);
			this.buttonCancel.Location = new System.Drawing.Point(338, 19);
			this.buttonCancel.Name = "buttonCancel";
			this.helpProviderTraining.SetShowHelp(this.buttonCancel, true);
			this.buttonCancel.Size = new System.Drawing.Size(98, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonStart
			// 
			this.helpProviderTraining.SetHelpKeyword(this.buttonStart, "SBTrainingDialog.htm#buttonStart");
			this.helpProviderTraining.SetHelpNavigator(this.buttonStart, System.Windows.Forms.HelpNavigator.Topic);
			this.buttonStart.Location = new System.Drawing.Point(136, 19);
			this.buttonStart.Name = "buttonStart";
			this.helpProviderTraining.SetShowHelp(this.buttonStart, true);
			this.buttonStart.Size = new System.Drawing.Size(136, 23);
			this.buttonStart.TabIndex = 0;
			this.buttonStart.Text = "Start &Training";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// panelMiddle
			// 
			this.panelMiddle.Controls.Add(this.labelDisplaySubject);
			this.panelMiddle.Controls.Add(this.labelDisplayFolder);
			this.panelMiddle.Controls.Add(this.labelTrainingStatus);
			this.panelMiddle.Controls.Add(this.progressBarTraining);
			this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMiddle.Location = new System.Drawing.Point(0, 263);
			this.panelMiddle.Name = "panelMiddle";
			this.panelMiddle.Size = new System.Drawing.Size(615, 78);
			this.panelMiddle.TabIndex = 1;
			// 
			// labelDisplaySubject
			// 
			this.labelDisplaySubject.Location = new System.Drawing.Point(133, 52);
			this.labelDisplaySubject.Name = "labelDisplaySubject";
			this.labelDisplaySubject.Size = new System.Drawing.Size(438, 12);
			this.labelDisplaySubject.TabIndex = 3;
			this.labelDisplaySubject.Text = "labelDiaplaySubject";
			// 
			// labelDisplayFolder
			// 
			this.labelDisplayFolder.Location = new System.Drawing.Point(133, 13);
			this.labelDisplayFolder.Name = "labelDisplayFolder";
			this.labelDisplayFolder.Size = new System.Drawing.Size(438, 13);
			this.labelDisplayFolder.TabIndex = 2;
			this.labelDisplayFolder.Text = "labelDisplayFolder";
			// 
			// labelTrainingStatus
			// 
			this.labelTrainingStatus.Location = new System.Drawing.Point(23, 3);
			this.labelTrainingStatus.Name = "labelTrainingStatus";
			this.labelTrainingStatus.Size = new System.Drawing.Size(113, 23);
			this.labelTrainingStatus.TabIndex = 0;
			this.labelTrainingStatus.Text = "Training Status:";
			// 
			// progressBarTraining
			// 
			this.helpProviderTraining.SetHelpKeyword(this.progressBarTraining, "SBTrainingDialog.htm#progressBarTraining");
			this.helpProviderTraining.SetHelpNavigator(this.progressBarTraining, System.Windows.Forms.HelpNavigator.Topic);
			this.progressBarTraining.Location = new System.Drawing.Point(136, 29);
			this.progressBarTraining.Name = "progressBarTraining";
			this.helpProviderTraining.SetShowHelp(this.progressBarTraining, true);
			this.progressBarTraining.Size = new System.Drawing.Size(300, 20);
			this.progressBarTraining.TabIndex = 1;
			// 
			// errorProviderTraining
			// 
			this.errorProviderTraining.ContainerControl = this;
			// 
			// helpProviderTraining
			// 
			this.helpProviderTraining.HelpNamespace = "SpamBlazerHTMLHelp.chm";
			// 
			// SBTrainingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(615, 419);
			this.Controls.Add(this.panelMiddle);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.helpProviderTraining.SetHelpKeyword(this, "SBTrainingDialog.htm#mainDialog");
			this.helpProviderTraining.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SBTrainingForm";
			this.helpProviderTraining.SetShowHelp(this, true);
			this.Text = "SpamBlazer - Training";
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.panelBottom.ResumeLayout(false);
			this.panelMiddle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderTraining)).EndInit();
			this.ResumeLayout(false);

		}
	}	//	class SBTrainingForm
}	//	end of namespace
