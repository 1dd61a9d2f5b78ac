using System.Windows.Forms;
using System.Text;
using SpamBlazer.FeatureSelection;
using SpamBlazer.PreProcessor;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SpamBlazer.Dialog
{
    public partial class SBProcessForm : Form
    {
        private ThisAddIn m_pthisApplication;

        public SBProcessForm(ThisAddIn rthisApplication, ref string rstringEntryIDCollection)
        {
            InitializeComponent();
            m_pthisApplication = rthisApplication;
            m_pstringEntryIDCollection = rstringEntryIDCollection;

            labelDisplayFolder.Text = "";
            labelDisplaySubject.Text = "";
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hides the base method so that processing starts once the dialog is shown, with its
        /// progress visible, and the Close at the end of processing ends the modal loop.
        /// </summary>
        new public DialogResult ShowDialog()
        {
            Shown += delegate { vProcessNewMessages(); };
            DialogResult drReturnValue = base.ShowDialog();

            return drReturnValue;
        }

        /// <summary>
        /// The window is shown before processing starts. The loop runs on the UI thread, so the
        /// Refresh calls below are what repaint the labels while it works.
        /// </summary>
        new public void Show()
        {
            base.Show();
            vProcessNewMessages();
        }

        /// <summary>
        /// The method for processing or evaluating the new email messages whose
        /// EntryIDs were passed to this form.
        /// </summary>
        private void vProcessNewMessages()
        {
            // Get a list of EntryID from the string
            char[] pcharactersToTrim = { ',' };
            // IDs are comma-separated, and empty pieces are dropped, so "a,,b," yields two IDs. An
            // empty string gives no IDs, and the loop body never runs.
            string[] pstringEntryIDList = m_pstringEntryIDCollection.Split(pcharactersToTrim, System.StringSplitOptions.RemoveEmptyEntries);

            Outlook.NameSpace outlookNameSpace = m_pthisApplication.Application.Session;

            // retrieve the default inbox folder, then get its parent account folder
            // and lastly, retrieve the SpamBlazer folder, the folder object
            // holding the account folder and SpamBlazer folders
            Outlook.MAPIFolder defaultInboxFolder = outlookNameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
            Outlook.MAPIFolder pmapiFolderAccount = defaultInboxFolder.Parent as Outlook.MAPIFolder;
            // The folder collection throws for a name it does not hold; that counts as missing.
            Outlook.MAPIFolder spamBlazerFolder = null;
            try { spamBlazerFolder = pmapiFolderAccount.Folders[SB_CUtility.m_stStringSpamBlazerFolder]; }
            catch (System.Runtime.InteropServices.COMException) { }

            // Returning here skips the loop and the Close at the end, so the form stays open.
            if (null == spamBlazerFolder)
            {
                System.Windows.Forms.MessageBox.Show("SpamBlazer does not exist, cant move selected email message(s)", SB_CUtility.m_stStringSpamBlazerCaption);
                return;
            }

            // back to the progress bar, get it ready to be move as new message moved around
            this.progressBarEvaluate.Minimum = 1;
            this.progressBarEvaluate.Value = 1;
            // With 3 IDs and a step taken before each item, the value goes 1, 2, 3 and is then
            // held at 3 for the last item.
            this.progressBarEvaluate.Maximum = pstringEntryIDList.Length;
            this.progressBarEvaluate.Step = 1;

            // initialise a variable for concatentaing the message to be displayed to
            // the label indicating which folder is being process
            StringBuilder sbDisplayMessage = new StringBuilder();
            sbDisplayMessage.AppendFormat("Processing {0} ...\n", defaultInboxFolder.Name);
            this.labelDisplayFolder.Text = sbDisplayMessage.ToString();
            this.labelDisplayFolder.Refresh();

            //
            // constructing first order symbol table and label as HAM
            //
            SB_CTokenizer pCTrainerTokenizer = new SB_CTokenizer(m_iConstMaxCategories);

            //
            // use the global tester of the add-in
            // 
            SB_CTester pCTestApplication = m_pthisApplication.GlobalTesterObject;

            // Passes the optional store-ID argument of GetItemFromID as omitted.
            object missing = System.Reflection.Missing.Value;

            foreach (string pstringEntryID in pstringEntryIDList)
            {
                // Items that are not mail items become null and are skipped, so they are never
                // classified or moved.
                Outlook.MailItem currentMailItem = outlookNameSpace.GetItemFromID(pstringEntryID, missing) as Outlook.MailItem;

                // Stepped before the null check, so skipped IDs still advance the bar.
                this.progressBarEvaluate.PerformStep();

                if (null != currentMailItem)
                {
                    this.labelDisplaySubject.Text = currentMailItem.Subject;
                    this.labelDisplaySubject.Refresh();

                    //
                    // determine the Length of the incoming body length
                    // and get a sub-string from the current mail message
                    // range from 0 to m_iConstMaxBodyLength or to the end of the string
                    //
                    int iBodySourceLength = currentMailItem.Body.Length;

                    // Messages with an empty body are left in the inbox unclassified.
                    if (iBodySourceLength > 0)
                    {
                        // Caps the text at 1000 characters. A 2500-character body gives 1000, and
                        // a 400-character body gives all 400. The start index is 0, so the range
                        // never runs past the end.
                        int iBodyTargetLength = iBodySourceLength < m_iConstMaxBodyLength ? iBodySourceLength : m_iConstMaxBodyLength;
                        // Upper-cased so that the symbol table sees a single letter case.
                        string pstringSubject = currentMailItem.Body.Substring(m_iConstSubStringStartIndex, iBodyTargetLength).ToUpper();

                        //
                        // stage 1: bulid training set symbol tabel stage
                        //
                        sbDisplayMessage.Remove(0, sbDisplayMessage.Length);
                        sbDisplayMessage.AppendFormat("Building symbol table...\n");
                        this.labelDisplayFolder.Text = sbDisplayMessage.ToString();
                        this.labelDisplayFolder.Refresh();

                        //
                        // Tokenise the body of the current mail item
                        // then add the parsed tokens into the first order conditional frequency table
                        //
                        pCTrainerTokenizer.vResetForTester();
                        pCTrainerTokenizer.vBuildSymbolTable(ref pstringSubject, 1);

                        //
                        // Gearin to the next stage:
                        //
                        sbDisplayMessage.Remove(0, sbDisplayMessage.Length);
                        sbDisplayMessage.AppendFormat("Vectorising test message...\n");
                        this.labelDisplayFolder.Text = sbDisplayMessage.ToString();
                        this.labelDisplayFolder.Refresh();

                        //
                        // When the test stage is commencing it needs to reset its container so that
                        // the tester dictionary always needs creating afresh. Otherwise, out of memory exception!
                        //
                        pCTestApplication.vReInitialiseTestInstance();
                        
                        //
                        // move the tokens of the current message into the tester instance
                        //
                        pCTrainerTokenizer.vVectoriseTester(ref pCTestApplication);

                        //
                        // Classification stage:
                        // reading to classify now
                        //
                        sbDisplayMessage.Remove(0, sbDisplayMessage.Length);
                        sbDisplayMessage.AppendFormat("Classifying test message and moving it to an appropriate folder...\n");
                        this.labelDisplayFolder.Text = sbDisplayMessage.ToString();
                        this.labelDisplayFolder.Refresh();
                        // Runs only after the tester is reinitialised and the current tokens are
                        // vectorised into it.
                        int iClassifyResult = pCTestApplication.iCalTestDistance();

                        //
                        // move currentMailItem to the SpamBlazer folder
                        //
                        if (SB_CUtility.m_iConstSpamCategory == iClassifyResult)
                        {
                            currentMailItem.Move(spamBlazerFolder);
                        } // end if evaluate categorises current message as EMail (SPAM) condition
                    } // end if length is greater than zero
                } // end if currentMailItem is not null
            } // end folderEnumerator

            // finito
            Close();
        }

        private void SBEvaluateForm_Load(object sender, System.EventArgs e)
        {
        }

        private const int m_iConstMaxCategories = 2;
        private const int m_iConstMaxBodyLength = 1000;
        private const int m_iConstSubStringStartIndex = 0;
        private string m_pstringEntryIDCollection;
        private string m_pstringInvalidEvaluateFolder = "Please select legitimate folder(s)";
    }
}
