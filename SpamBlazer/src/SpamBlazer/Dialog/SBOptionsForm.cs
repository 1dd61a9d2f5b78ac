/*
 * Shows and saves the user's general spam-filter options. The constructor builds the controls and
 * an empty options object. Load fills that object from the per-user general options file and binds
 * it, so the notification check boxes and training-data radio buttons show the stored values. The
 * list buttons each open a modal sub-dialog. OK pushes the edited control values back into the
 * object and writes it to the same file; closing any other way writes nothing.
 */
using System;
using System.Windows.Forms;

using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    public partial class SBOptionsForm : Form
    {
        /// <summary>
        /// One options instance serves both the data bindings and the radio-button handlers, so
        /// changes from either end up in what OK persists.
        /// </summary>
        SB_CGeneralOptions m_psbcGeneralOptions;

        private ThisAddIn m_pthisApplication;

        public SBOptionsForm(ThisAddIn pthisApplication)
        {
            InitializeComponent();

            // This is created before Load runs, so the handlers always have an object to write to,
            // even if a radio button changes during binding.
            m_psbcGeneralOptions = new SB_CGeneralOptions();

            m_pthisApplication = pthisApplication;
        }

        private void SpamBlazerOptionsForm_Load(object sender, EventArgs e)
        {
            // The object is filled before it becomes the DataSource. The controls therefore read
            // the loaded values rather than defaults when the binding attaches.
            m_psbcGeneralOptions.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGeneralOptionsFile));
            sbcGeneralOptionsBindingSource.DataSource = m_psbcGeneralOptions;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void tabControlSPOptions_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Each list button opens its dialog modally and ignores the result. That dialog handles
        /// its own storage through the add-in it receives.
        /// </summary>
        private void buttonBuddies_Click(object sender, EventArgs e)
        {
            SBBuddiesListForm sbBuddiesListForm = new SBBuddiesListForm(m_pthisApplication);
            sbBuddiesListForm.ShowDialog();
        }

        private void buttonIPAddresses_Click(object sender, EventArgs e)
        {
            SBIPAddressesForm sbIPAddressesForm = new SBIPAddressesForm(m_pthisApplication);
            sbIPAddressesForm.ShowDialog();
        }

        private void buttonSpecialAddresses_Click(object sender, EventArgs e)
        {
            SBSpecialAddressesForm sbSpecialAddressesForm = new SBSpecialAddressesForm(m_pthisApplication);
            sbSpecialAddressesForm.ShowDialog();
        }

        private void buttonGroupLists_Click(object sender, EventArgs e)
        {
            SBGroupListForm sbGroupListForm = new SBGroupListForm(m_pthisApplication);
            sbGroupListForm.ShowDialog();
        }

        private void buttonEnemiesList_Click(object sender, EventArgs e)
        {
            SBEnemiesListForm sbEnemiesListForm = new SBEnemiesListForm(m_pthisApplication);
            sbEnemiesListForm.ShowDialog();
        }

        private void buttonSpamIPAddresses_Click(object sender, EventArgs e)
        {
            SBSpamIPAddressesForm sbSpamIPAddressesForm = new SBSpamIPAddressesForm(m_pthisApplication);
            sbSpamIPAddressesForm.ShowDialog();
        }

        private void buttonAdversaryCountries_Click(object sender, EventArgs e)
        {
            SBAdversaryCountriesForm sbAdversaryCountriesForm = new SBAdversaryCountriesForm(m_pthisApplication);
            sbAdversaryCountriesForm.ShowDialog();
        }

        private void buttonPublicBlackLists_Click(object sender, EventArgs e)
        {
            // This is the only sub-dialog built without the add-in.
            SBPublicBlackListsForm sbPublicBlackListsForm = new SBPublicBlackListsForm();
            sbPublicBlackListsForm.ShowDialog();
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The radio-button bindings use the default update mode, not OnPropertyChanged.
            // Validate and EndEdit flush any pending control value into the object before it is
            // written.
            this.Validate();
            sbcGeneralOptionsBindingSource.EndEdit();
            // This saves to the same path Load read from, so the next opening of the dialog shows
            // these choices.
            m_psbcGeneralOptions.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGeneralOptionsFile));
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the one being set, so only the
        /// newly checked button acts. Choosing "previous" sets the enum to et_PreviousTrainedData
        /// and leaves exactly one of the three flags true.
        /// </summary>
        private void radioButtonPrevious_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = ((RadioButton)sender);

            if (rb.Checked)
            {
                m_psbcGeneralOptions.SelectedTrainedData = SB_CGeneralOptions.SB_ETrainedData.et_PreviousTrainedData;

                m_psbcGeneralOptions.PreviousTrainedData = true;
                m_psbcGeneralOptions.CurrentTrainedData = false;
                m_psbcGeneralOptions.OriginalTrainedData = false;
            }
        }

        private void radioButtonCurrent_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = ((RadioButton)sender);

            if (rb.Checked)
            {
                m_psbcGeneralOptions.SelectedTrainedData = SB_CGeneralOptions.SB_ETrainedData.et_CurrentTrainedData;

                m_psbcGeneralOptions.PreviousTrainedData = false;
                m_psbcGeneralOptions.CurrentTrainedData = true;
                m_psbcGeneralOptions.OriginalTrainedData = false;
            }
        }

        private void radioButtonSpamBlazer_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = ((RadioButton)sender);

            if (rb.Checked)
            {
                m_psbcGeneralOptions.SelectedTrainedData = SB_CGeneralOptions.SB_ETrainedData.et_OriginalTrainedData;

                m_psbcGeneralOptions.PreviousTrainedData = false;
                m_psbcGeneralOptions.CurrentTrainedData = false;
                m_psbcGeneralOptions.OriginalTrainedData = true;
            }
        }
    }
}
