/*
 * Collects a numeric licence ID and a password and passes both to the caller's LFile through
 * ActivateInstallation. The dialog closes with Yes only when that call succeeds. A failed attempt
 * keeps the dialog open and shows the library's error text.
 */
using System;
using System.Windows.Forms;
using SKCLNET;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Activates the 2007 licence online with a licence ID and password. The result is Yes only
    /// when the activation succeeds.
    /// </summary>
    public class ActivateLicenseForm : Form
    {
        /// <summary>
        /// The caller must assign this before the Activate button is pressed, because the click
        /// handler uses it directly.
        /// </summary>
        public LFile LFileLicense;

        public ActivateLicenseForm()
        {
            InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            int nLicenseID = 0;

            // Non-digits fail to parse here. A ten-digit entry above Int32.MaxValue, e.g.
            // 9999999999, also fails and gets the same message.
            if (!Int32.TryParse(txtLicenseID.Text, out nLicenseID))
            {
                MessageBox.Show("The License ID may only contain numbers.", SB_CUtility.m_stStringSpamBlazerCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtLicenseID.Focus();
                return;
            }

            if (LFileLicense.ActivateInstallation(nLicenseID, txtPassword.Text))
            {
                DialogResult = DialogResult.Yes;
                Close();
            }
            else
            {
                // The form stays open, so the user can correct the fields and try again.
                MessageBox.Show("Activation Failed.  " + LFileLicense.LastErrorString, SB_CUtility.m_stStringSpamBlazerCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblLicenseID = new System.Windows.Forms.Label();
            this.txtLicenseID = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicenseID
            // 
            this.lblLicenseID.AutoSize = true;
            this.lblLicenseID.Location = new System.Drawing.Point(12, 15);
            this.lblLicenseID.Name = "lblLicenseID";
            this.lblLicenseID.Text = "License ID:";
            // 
            // txtLicenseID
            // 
            this.txtLicenseID.Location = new System.Drawing.Point(90, 12);
            this.txtLicenseID.MaxLength = 10;
            this.txtLicenseID.Name = "txtLicenseID";
            this.txtLicenseID.Size = new System.Drawing.Size(150, 20);
            this.txtLicenseID.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 41);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(90, 38);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(150, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(84, 72);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(75, 23);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "&Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(165, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ActivateLicenseForm
            // 
            this.AcceptButton = this.btnActivate;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(254, 107);
            this.Controls.Add(this.lblLicenseID);
            this.Controls.Add(this.txtLicenseID);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateLicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Online Activation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblLicenseID;
        private System.Windows.Forms.TextBox txtLicenseID;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnCancel;
    }
}
