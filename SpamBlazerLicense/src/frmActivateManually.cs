/*
 * Drives a three-step manual activation dialog: the user enters a license ID and password to
 * generate an activation request, takes it to a web page, then pastes back an activation code that
 * is validated, turned into license XML and saved. Controls for steps 2 and 3 start disabled and
 * are enabled only once a request has been generated, and Activate is enabled only while the code
 * box holds text. All license work goes through the shared ClientLicense, and on success the main
 * dialog reloads the license before this form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace SpamBlazerLicense
{
    public partial class frmActivateManually : Form
    {
        public frmMain  m_mainDialog;
        public ClientLicense m_license;

        /// <summary>
        /// Both references are used by the Load and button handlers without null checks, so callers
        /// must pass non-null objects.
        /// </summary>
        public frmActivateManually(frmMain mainDialog, ClientLicense license)
        {
            m_mainDialog = mainDialog;
            m_license = license;
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string  licenseXml = "";
            bool    bRet = false;

            // The pasted code must pass the session check before it is parsed into license XML,
            // and the XML is saved only if both calls succeed; any failure shows LastError and
            // leaves the dialog open for another try.
            bRet = m_license.ValidateSessionCode(txtActivationCode.Text, true);
            if (!bRet)
            {
                MessageBox.Show("Activation Failed.  Reason: " + m_license.LastError.ErrorString, "Manual Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            bRet = m_license.ProcessActivateInstallationLicenseFileResponse(txtActivationCode.Text, ref licenseXml);
            if (!bRet)
            {
                MessageBox.Show("Activation Failed.  Reason: " + m_license.LastError.ErrorString, "Manual Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (m_license.SaveLicenseFile(licenseXml))
            {
                MessageBox.Show("Activation Successful!", "Manual Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The session code is reset on success as well as at the start of each new
                // request.
                m_license.ResetSessionCode();
                m_mainDialog.ReloadLicense();
                Close();
            }
            else
            {
                MessageBox.Show("Activation Failed.  Reason: " + m_license.LastError.ErrorString, "Manual Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void btnGenerateRequest_Click(object sender, EventArgs e)
        {
            int     licenseID = 0;
            string  password = txtPassword.Text;
            string  activationRequest = "";

            // The reset runs before the input checks, so a request rejected below still discards
            // any session from an earlier request.
            m_license.ResetSessionCode();

            if ("" == txtLicenseID.Text)
            {
                MessageBox.Show("Please enter a License ID.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLicenseID.Focus();
                return;
            }

            // TryParse rejects text such as "12a" or "3000000000", which overflows Int32, but
            // accepts "-5".
            if (!Int32.TryParse(txtLicenseID.Text, out licenseID))
            {
                MessageBox.Show("The License ID may only contain numbers.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLicenseID.Focus();
                return;
            }

            if ("" == txtPassword.Text)
            {
                MessageBox.Show("Please enter a password.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return;
            }

            activationRequest = m_license.GetActivationInstallationLicenseFileRequest(licenseID, password);
            txtActivationRequest.Text = activationRequest;

            // Copy, Paste, the web page button and the code box become usable only after a request
            // exists.
            btnCopy.Enabled = true;
            btnPaste.Enabled = true;
            btnActivationPage.Enabled = true;
            txtActivationCode.Enabled = true;
        }

        private void txtActivationCode_TextChanged(object sender, EventArgs e)
        {
            // Only an exactly empty string disables Activate; whitespace-only text enables it.
            if ("" != txtActivationCode.Text)
            {
                btnActivate.Enabled = true;
            }
            else
            {
                btnActivate.Enabled = false;
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtActivationRequest.Text);
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            txtActivationCode.Text = Clipboard.GetText();
        }

        private void frmActivateManually_Load(object sender, EventArgs e)
        {
            // A stored positive ID is prefilled so the user only needs to type the password.
            if (m_license.LicenseID > 0)
            {
                txtLicenseID.Text = m_license.LicenseID.ToString();
                txtPassword.Focus();
            }
            else
            {
                txtLicenseID.Focus();
            }
        }

        private void btnActivationPage_Click(object sender, EventArgs e)
        {
            string url = "";

            // The page address comes from the ManualActivationUrl application setting and is
            // opened with the default handler.
            url = System.Configuration.ConfigurationManager.AppSettings["ManualActivationUrl"];
            Process.Start(url);
        }
    }
}
