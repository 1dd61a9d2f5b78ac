/*
 * A dialog for activating a license online. It collects a numeric license ID, a password and an
 * optional installation name, then hands them to the supplied license object's ActivateOnline. On
 * success it asks the main dialog to reload the license and closes. On failure it shows the
 * license's LastError and stays open. Pressing Enter runs the same checks as the Activate button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace SpamBlazerLicense
{
    public class frmActivateOnline : Form
    {
        private frmMain m_mainDialog;
        /// <summary>
        /// The license object is owned by the caller. This form sets its InstallationName and calls
        /// ActivateOnline on it.
        /// </summary>
        private ClientLicense m_license;

        private IContainer components;
        internal TextBox txtInstallationName;
        internal Button btnActivate;
        private Label label3;
        internal Label lblInstallationName;
        internal Label lblInstructions;
        internal GroupBox grpCredentials;
        internal MaskedTextBox txtPassword;
        internal Label lblPassword;
        internal TextBox txtLicenseID;
        internal Label lblLicenseID;
        internal Button btnCancel;

        /// <summary>
        /// The fields are stored before InitializeComponent, so the Load handler can already read
        /// m_license.
        /// </summary>
        public frmActivateOnline(frmMain mainDialog, ClientLicense license)
        {
            m_mainDialog = mainDialog;
            m_license = license;
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks run in order: the ID is present, the ID parses as an Int32, and the password is
        /// present. Each failed check warns, focuses its field and returns before any activation
        /// attempt. For example, "12a" fails the parse, and so does "9999999999", which fits
        /// MaxLength 10 but exceeds 2147483647.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            int nLicenseID = 0;
            string cPassword = txtPassword.Text;
            bool bSuccess = false;

            if ("" == txtLicenseID.Text)
            {
                MessageBox.Show("Please enter a License ID.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLicenseID.Focus();
                return;
            }

            if (!Int32.TryParse(txtLicenseID.Text, out nLicenseID))
            {
                MessageBox.Show("The License ID may only contain numbers.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLicenseID.Focus();
                return;
            }

            if (!Int32.TryParse(txtLicenseID.Text, out nLicenseID))
            {
                MessageBox.Show("The License ID may only contain numbers.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLicenseID.Focus();
                return;
            }

            if ("" == txtPassword.Text)
            {
                MessageBox.Show("Please enter your password.", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return;
            }

            // The installation name is assigned before activation so the call sees it. An empty
            // name is allowed.
            m_license.InstallationName = txtInstallationName.Text;
            bSuccess = m_license.ActivateOnline(nLicenseID, cPassword);

            if (bSuccess)
            {
                MessageBox.Show("Activation Successful!", "Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The license is reloaded before closing so the main dialog reflects the new
                // activation state.
                m_mainDialog.ReloadLicense();
                Close();
            }
            else
            {
                MessageBox.Show("Activation Failed." + Environment.NewLine + Environment.NewLine + m_license.LastError, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void frmActivateOnline_Load(object sender, EventArgs e)
        {
            // Only a positive stored ID is prefilled. Zero leaves the box empty for the user.
            if (m_license.LicenseID > 0)
            {
                txtLicenseID.Text = m_license.LicenseID.ToString();
            }
        }

        private void frmActivateOnline_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, the Enter key.
            if (13 == e.KeyChar)
            {
                btnActivate_Click(sender, e);
            }
        }

        private void txtLicenseID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (13 == e.KeyChar)
            {
                btnActivate_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The license ID box has MaxLength 10 and tab index 0, and the password box has tab index
        /// 1, so focus starts on the ID.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmActivateOnline));
            txtInstallationName = new TextBox();
            btnActivate = new Button();
            label3 = new Label();
            lblInstallationName = new Label();
            lblInstructions = new Label();
            grpCredentials = new GroupBox();
            txtPassword = new MaskedTextBox();
            lblPassword = new Label();
            txtLicenseID = new TextBox();
            lblLicenseID = new Label();
            btnCancel = new Button();
            grpCredentials.SuspendLayout();
            SuspendLayout();
            // 
            // txtInstallationName
            // 
            txtInstallationName.Location = new Point(112, 134);
            txtInstallationName.MaxLength = 50;
            txtInstallationName.Name = "txtInstallationName";
            txtInstallationName.Size = new Size(129, 20);
            txtInstallationName.TabIndex = 17;
            // 
            // btnActivate
            // 
            btnActivate.Location = new Point(257, 185);
            btnActivate.Name = "btnActivate";
            btnActivate.Size = new Size(75, 23);
            btnActivate.TabIndex = 15;
            btnActivate.Text = "&Activate";
            btnActivate.UseVisualStyleBackColor = true;
            btnActivate.Click += new EventHandler(btnActivate_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(242, 137);
            label3.Name = "label3";
            label3.Size = new Size(145, 13);
            label3.TabIndex = 16;
            label3.Text = "(Optional - e.g.: \"My Laptop\")";
            // 
            // lblInstallationName
            // 
            lblInstallationName.AutoSize = true;
            lblInstallationName.Location = new Point(15, 137);
            lblInstallationName.Name = "lblInstallationName";
            lblInstallationName.Size = new Size(91, 13);
            lblInstallationName.TabIndex = 15;
            lblInstallationName.Text = "Installation Name:";
            // 
            // lblInstructions
            // 
            lblInstructions.Location = new Point(6, 16);
            lblInstructions.Name = "lblInstructions";
            lblInstructions.Size = new Size(389, 54);
            lblInstructions.TabIndex = 10;
            lblInstructions.Text = resources.GetString("lblInstructions.Text");
            // 
            // grpCredentials
            // 
            grpCredentials.Controls.Add(txtInstallationName);
            grpCredentials.Controls.Add(label3);
            grpCredentials.Controls.Add(lblInstallationName);
            grpCredentials.Controls.Add(lblInstructions);
            grpCredentials.Controls.Add(txtPassword);
            grpCredentials.Controls.Add(lblPassword);
            grpCredentials.Controls.Add(txtLicenseID);
            grpCredentials.Controls.Add(lblLicenseID);
            grpCredentials.Location = new Point(12, 12);
            grpCredentials.Name = "grpCredentials";
            grpCredentials.Size = new Size(401, 167);
            grpCredentials.TabIndex = 17;
            grpCredentials.TabStop = false;
            // 
            // txtPassword
            // 
            txtPassword.Location = new Point(112, 108);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(129, 20);
            txtPassword.TabIndex = 1;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(50, 111);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(56, 13);
            lblPassword.TabIndex = 8;
            lblPassword.Text = "Password:";
            // 
            // txtLicenseID
            // 
            txtLicenseID.Location = new Point(112, 81);
            txtLicenseID.MaxLength = 10;
            txtLicenseID.Name = "txtLicenseID";
            txtLicenseID.Size = new Size(129, 20);
            txtLicenseID.TabIndex = 0;
            txtLicenseID.KeyPress += new KeyPressEventHandler(txtLicenseID_KeyPress);
            // 
            // lblLicenseID
            // 
            lblLicenseID.AutoSize = true;
            lblLicenseID.Location = new Point(45, 85);
            lblLicenseID.Name = "lblLicenseID";
            lblLicenseID.Size = new Size(61, 13);
            lblLicenseID.TabIndex = 6;
            lblLicenseID.Text = "License ID:";
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(338, 185);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 16;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // frmActivateOnline
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(425, 220);
            Controls.Add(btnActivate);
            Controls.Add(grpCredentials);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            Name = "frmActivateOnline";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Activate Online";
            Load += new EventHandler(frmActivateOnline_Load);
            KeyPress += new KeyPressEventHandler(frmActivateOnline_KeyPress);
            grpCredentials.ResumeLayout(false);
            grpCredentials.PerformLayout();
            ResumeLayout(false);
        }
    }
}
