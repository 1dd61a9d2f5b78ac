/*
 * Runs a license status window that picks between a full license and a trial license, shows the
 * result and lets the user activate, refresh or deactivate. ReloadLicense loads the full license
 * file first and falls back to a trial, creating a fresh trial when no trial file loads;
 * RefreshLicenseStatus then sets the buttons and status text and publishes validity through
 * SB_CLicenseUtility. m_currentLicense is the shared pointer to whichever license is active. On
 * load the form closes itself when a full license is found at initialization, and on closing a
 * valid trial is written back to disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using SpamBlazer.PreProcessor;
using SpamBlazerLicense.PreProcessor;
using System.IO;
using System.Configuration;


namespace SpamBlazerLicense
{
    public class frmMain : Form
    {
        ClientLicense m_license;
        TrialLicense m_trialLicense;
        /// <summary>
        /// Points at m_license or m_trialLicense; every status check goes through this field, so it
        /// must be switched together with m_isTrial.
        /// </summary>
        IClientLicense m_currentLicense;
        /// <summary>
        /// Both paths are built by plain concatenation, so any separator has to come from the
        /// directory string.
        /// </summary>
        string m_licenseFilePath = SB_CUtility.GetUserDirectory + SB_CLicenseUtility.GetSpamBlazerLicenseFile;
        string m_trialLicenseFilePath = SB_CUtility.GetUserDirectory + SB_CLicenseUtility.GetSpamBlazerTrialLicenseFile;
        bool m_isLicenseValid;
        bool m_isTrial;
        /// <summary>
        /// Set only when a full license is found while the utility reports
        /// emli_CalledAtInitialization; frmMain_Load closes the form when it is set.
        /// </summary>
        bool m_bIsFullyLicensed;      //BugFix 202

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnRefreshLicense;
        private System.Windows.Forms.Button btnActivateManually;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lblStatusText;
        private System.Windows.Forms.Label lblStatusLabel;
        private System.Windows.Forms.Button DeactivateButton;
        private System.Windows.Forms.Label labelSpamBlazerHeaderText;
        private System.Windows.Forms.Label labelStatusLine;
        private System.Windows.Forms.Label labelSpamBlazerHeaderLine;
        private System.Windows.Forms.Label labelPurchase;
        private System.Windows.Forms.Label labelPurchaseInfor;
        private System.Windows.Forms.Label labelPurchaseLine;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSpamBlazer;

        // constructor //
        public frmMain()
        {
            InitializeComponent();
            m_license = new ClientLicense(m_licenseFilePath);
            // Starts on the full license so RefreshLicenseStatus has an object to read even before
            // ReloadLicense runs.
            m_currentLicense = m_license;
        }


        /// <summary>
        /// A new TrialLicense is built on each fallback. m_isTrial is set before the trial loads,
        /// so it stays true even when both trial attempts fail.
        /// </summary>
        public void ReloadLicense()
        {
            // if load failed - revert to trial
            if (!m_license.LoadFile())
            {
                m_trialLicense = new TrialLicense(m_licenseFilePath, m_trialLicenseFilePath);
                m_currentLicense = m_trialLicense;
                m_isTrial = true;                                     //BugFix 103
                if (!m_trialLicense.LoadFile())
                {
                    if (!m_trialLicense.CreateFreshTrial())
                    {
                        // This early return skips RefreshLicenseStatus, so the buttons and
                        // m_isLicenseValid keep their previous values.
                        lblStatusText.Text = "Invalid.  " + m_license.LastError.ErrorString;
                        return;
                    }
                    else
                    {
                        // The fresh trial is written by CreateFreshTrial and must be loaded again
                        // before it can be read.
                        if (!m_trialLicense.LoadFile())
                        {
                            lblStatusText.Text = "Invalid.  " + m_license.LastError.ErrorString;
                            return;
                        }
                    }
                }
            }
            else  // the maintained license is valid
            {
                m_currentLicense = m_license;
                m_isTrial = false;                                   //BugFix 103
            }

            RefreshLicenseStatus();
        }


        public void RefreshLicenseStatus()
        {
            if (m_currentLicense.IsTrial)
            {
                btnRefreshLicense.Enabled = false;
                DeactivateButton.Enabled = false;                    //BugFix 103
            }
            else
            {
                btnRefreshLicense.Enabled = true;
                DeactivateButton.Enabled = true;                    //BugFix 103
            }

            // Cached for frmMain_FormClosing, which saves the trial only while it is valid.
            m_isLicenseValid = m_currentLicense.IsValid();

            if (!m_isLicenseValid)
            {
                // Published through a shared utility setting, so code outside this form can enable
                // or disable its menu items.
                SB_CLicenseUtility.GetManageValidLicense = SB_EManageValidLicense.emvl_DisableMenuItems;
                lblStatusText.Text = "The license is invalid or expired.";
            }
            else
            {
                SB_CLicenseUtility.GetManageValidLicense = SB_EManageValidLicense.emvl_EnableMenuItems;
                if (m_currentLicense.IsTrial)
                {
                    btnRefreshLicense.Enabled = false;    // BugFix 103

                    DeactivateButton.Enabled = false;     // BugFix 103
                    // Today's date has no time of day, so any time part of EffectiveEndDate shows
                    // up as a fraction of a day.
                    TimeSpan timeSpan = m_currentLicense.EffectiveEndDate - DateTime.Now.Date;
                    // Math.Round rounds halves to even: 9.5 days shows as 10, 8.5 days shows as 8.
                    lblStatusText.Text = "Trial expires in " + Math.Round(timeSpan.TotalDays, 0) + " days.";
                }
                else
                {
                    btnRefreshLicense.Enabled = true;     // BugFix 103

                    lblStatusText.Text = "Fully Licensed.";
                    labelSpamBlazerHeaderText.Text = "You are currently running a fully licensed version of SpamBlazer 2010.  Don't be without this product for " + "\r\n" 
		+ " a single day. In order to purchase other products, please contact Contoso Mail " + "\r\n"
		+ " Works, Inc. at the address below:";
                    if (SB_CLicenseUtility.GetManageLicenseInput == SB_EManageLicenseInput.emli_CalledAtInitialization)   // BugFix 202
                    {
                        m_bIsFullyLicensed = true;
                    }
                } // BugFix 103
            }
        }

        /// <summary>
        /// ReloadLicense must run first, because it is what sets m_bIsFullyLicensed through
        /// RefreshLicenseStatus.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            ReloadLicense();

            if (m_bIsFullyLicensed)
            {
                // The license is valid and not a trial.... nothing more to do
                this.Close();
            }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Modal dialog that receives this form and the full license object, never the trial.
            frmActivateOnline frm = new frmActivateOnline(this, m_license);
            frm.ShowDialog();
        }

        private void btnActivateManually_Click(object sender, EventArgs e)
        {
            frmActivateManually frm = new frmActivateManually(this, m_license);
            frm.ShowDialog();
        }

        private void btnRefreshLicense_Click(object sender, EventArgs e)
        {
            // On success the license is read again from disk so the display matches the refreshed
            // file; on failure the error number and text come from LastError.
            if (m_license.RefreshLicense())
            {
                MessageBox.Show("The license has been refreshed successfully.",
                    "License Refresh",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                ReloadLicense();
            }
            else
            {
                MessageBox.Show("The license was not refreshed.  " + "Error: (" + m_license.LastError.ErrorNumber + ")" + m_license.LastError.ErrorString,
                    "License Refresh",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // m_trialLicense is only assigned when the trial branch of ReloadLicense or a
            // deactivation ran, and that branch is also what sets m_isTrial to true.
            if (m_isTrial && m_isLicenseValid)
            {
                int daysTotal, daysLeft;
                // Aliases are written before the trial file; the day counts it returns are not
                // used here.
                m_trialLicense.WriteAliases(out daysTotal, out daysLeft);
                m_trialLicense.WriteLicenseFile(m_trialLicenseFilePath);
            }
        }

        // BugFix 103
        private void DeactivateButton_Click(object sender, EventArgs e)
        {
            // Deactivation applies only to a full license; for a trial nothing happens.
            if (!m_isTrial)
            {
                // The service address comes from the application config key
                // XmlActivationServiceUrl.
                if (m_license.DeactivateInstallation(ConfigurationManager.AppSettings["XmlActivationServiceUrl"]))
                {
                    m_trialLicense = new TrialLicense(m_licenseFilePath, m_trialLicenseFilePath);
                    // The full license file is removed before the expired trial is created,
                    // whether or not that creation succeeds; File.Delete does not throw when the
                    // file is already gone.
                    File.Delete(m_licenseFilePath);
                    if (m_trialLicense.CreateExpiredTrial())
                    {
                        m_currentLicense = m_trialLicense;
                        MessageBox.Show("The license has been deactivated successfully.",
                        "License Deactivation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("The license was not deactivated.  " + "Error: (" + m_license.LastError.ErrorNumber + ")" + m_license.LastError.ErrorString,
                        "License Deactivation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("The license was not deactivated.  " + "Error: (" + m_license.LastError.ErrorNumber + ")" + m_license.LastError.ErrorString,
                    "License Deactivation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Runs after success and after either failure, so the form always ends up showing
                // the license state that is now on disk.
                ReloadLicense();
            }
        }
        

        private void toolStripLabelSpamBlazer_Click(object sender, EventArgs e)
        {
            ToolStripLabel toolStripLabelSpamBlazer = (ToolStripLabel)sender;
            // Opens the address stored in the label's Tag in Internet Explorer; the sender is cast
            // to ToolStripLabel, so this handler belongs only on that label.
            System.Diagnostics.Process.Start("IEXPLORE.EXE", toolStripLabelSpamBlazer.Tag.ToString());
            toolStripLabelSpamBlazer.LinkVisited = true; //Change the color of the link text by setting LinkVisited property
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the button, Load and FormClosing handlers. Refresh License
        /// starts disabled until RefreshLicenseStatus enables it. The header and purchase texts are
        /// read from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnRefreshLicense = new System.Windows.Forms.Button();
            this.btnActivateManually = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lblStatusText = new System.Windows.Forms.Label();
            this.lblStatusLabel = new System.Windows.Forms.Label();
            this.DeactivateButton = new System.Windows.Forms.Button();
            this.labelSpamBlazerHeaderText = new System.Windows.Forms.Label();
            this.labelStatusLine = new System.Windows.Forms.Label();
            this.labelSpamBlazerHeaderLine = new System.Windows.Forms.Label();
            this.labelPurchase = new System.Windows.Forms.Label();
            this.labelPurchaseInfor = new System.Windows.Forms.Label();
            this.labelPurchaseLine = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelSpamBlazer = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRefreshLicense
            // 
            this.btnRefreshLicense.Enabled = false;
            this.btnRefreshLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshLicense.Location = new System.Drawing.Point(21, 306);
            this.btnRefreshLicense.Name = "btnRefreshLicense";
            this.btnRefreshLicense.Size = new System.Drawing.Size(125, 29);
            this.btnRefreshLicense.TabIndex = 1;
            this.btnRefreshLicense.Text = "&Refresh License";
            this.btnRefreshLicense.UseVisualStyleBackColor = true;
            this.btnRefreshLicense.Click += new System.EventHandler(this.btnRefreshLicense_Click);
            // 
            // btnActivateManually
            // 
            this.btnActivateManually.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivateManually.Location = new System.Drawing.Point(266, 306);
            this.btnActivateManually.Name = "btnActivateManually";
            this.btnActivateManually.Size = new System.Drawing.Size(139, 29);
            this.btnActivateManually.TabIndex = 3;
            this.btnActivateManually.Text = "Activate &Manually";
            this.btnActivateManually.UseVisualStyleBackColor = true;
            this.btnActivateManually.Click += new System.EventHandler(this.btnActivateManually_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(536, 306);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 29);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.Location = new System.Drawing.Point(415, 306);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(111, 29);
            this.btnActivate.TabIndex = 4;
            this.btnActivate.Text = "Activate &Online";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblStatusText
            // 
            this.lblStatusText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusText.Location = new System.Drawing.Point(72, 160);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new System.Drawing.Size(486, 33);
            this.lblStatusText.TabIndex = 11;
            this.lblStatusText.Text = "[License Status]";
            this.lblStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatusLabel
            // 
            this.lblStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblStatusLabel.Location = new System.Drawing.Point(20, 126);
            this.lblStatusLabel.Name = "lblStatusLabel";
            this.lblStatusLabel.Size = new System.Drawing.Size(59, 21);
            this.lblStatusLabel.TabIndex = 9;
            this.lblStatusLabel.Text = "Status";
            // 
            // DeactivateButton
            // 
            this.DeactivateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeactivateButton.Location = new System.Drawing.Point(156, 306);
            this.DeactivateButton.Name = "DeactivateButton";
            this.DeactivateButton.Size = new System.Drawing.Size(100, 29);
            this.DeactivateButton.TabIndex = 2;
            this.DeactivateButton.Text = "&Deactivate";
            this.DeactivateButton.UseVisualStyleBackColor = true;
            this.DeactivateButton.Click += new System.EventHandler(this.DeactivateButton_Click);
            // 
            // labelSpamBlazerHeaderText
            // 
            this.labelSpamBlazerHeaderText.AutoSize = true;
            this.labelSpamBlazerHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpamBlazerHeaderText.Location = new System.Drawing.Point(21, 13);
            this.labelSpamBlazerHeaderText.Name = "labelSpamBlazerHeaderText";
            this.labelSpamBlazerHeaderText.Size = new System.Drawing.Size(595, 48);
            this.labelSpamBlazerHeaderText.TabIndex = 7;
            this.labelSpamBlazerHeaderText.Text = resources.GetString("labelSpamBlazerHeaderText.Text");
            // 
            // labelStatusLine
            // 
            this.labelStatusLine.BackColor = System.Drawing.SystemColors.WindowText;
            this.labelStatusLine.Location = new System.Drawing.Point(62, 136);
            this.labelStatusLine.Name = "labelStatusLine";
            this.labelStatusLine.Size = new System.Drawing.Size(548, 1);
            this.labelStatusLine.TabIndex = 10;
            // 
            // labelSpamBlazerHeaderLine
            // 
            this.labelSpamBlazerHeaderLine.BackColor = System.Drawing.SystemColors.WindowText;
            this.labelSpamBlazerHeaderLine.Location = new System.Drawing.Point(21, 69);
            this.labelSpamBlazerHeaderLine.Name = "labelSpamBlazerHeaderLine";
            this.labelSpamBlazerHeaderLine.Size = new System.Drawing.Size(590, 1);
            this.labelSpamBlazerHeaderLine.TabIndex = 8;
            // 
            // labelPurchase
            // 
            this.labelPurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPurchase.Location = new System.Drawing.Point(21, 223);
            this.labelPurchase.Name = "labelPurchase";
            this.labelPurchase.Size = new System.Drawing.Size(595, 71);
            this.labelPurchase.TabIndex = 14;
            this.labelPurchase.Text = resources.GetString("labelPurchase.Text");
            // 
            // labelPurchaseInfor
            // 
            this.labelPurchaseInfor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPurchaseInfor.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelPurchaseInfor.Location = new System.Drawing.Point(21, 202);
            this.labelPurchaseInfor.Name = "labelPurchaseInfor";
            this.labelPurchaseInfor.Size = new System.Drawing.Size(149, 21);
            this.labelPurchaseInfor.TabIndex = 12;
            this.labelPurchaseInfor.Text = "Purchasing Information";
            // 
            // labelPurchaseLine
            // 
            this.labelPurchaseLine.BackColor = System.Drawing.SystemColors.WindowText;
            this.labelPurchaseLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPurchaseLine.Location = new System.Drawing.Point(162, 212);
            this.labelPurchaseLine.Name = "labelPurchaseLine";
            this.labelPurchaseLine.Size = new System.Drawing.Size(448, 1);
            this.labelPurchaseLine.TabIndex = 13;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelSpamBlazer});
            this.toolStrip1.Location = new System.Drawing.Point(26, 89);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(575, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabelSpamBlazer
            // 
            this.toolStripLabelSpamBlazer.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelSpamBlazer.IsLink = true;
            this.toolStripLabelSpamBlazer.Name = "toolStripLabelSpamBlazer";
            this.toolStripLabelSpamBlazer.Size = new System.Drawing.Size(563, 22);
            this.toolStripLabelSpamBlazer.Tag = "http://www.spamblazer.example";
            this.toolStripLabelSpamBlazer.Text = "For additional details or to buy SpamBlazer, please visit SpamBlazer site.";
            this.toolStripLabelSpamBlazer.Click += new System.EventHandler(this.toolStripLabelSpamBlazer_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 351);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.labelPurchaseLine);
            this.Controls.Add(this.labelPurchaseInfor);
            this.Controls.Add(this.labelPurchase);
            this.Controls.Add(this.labelSpamBlazerHeaderLine);
            this.Controls.Add(this.labelStatusLine);
            this.Controls.Add(this.labelSpamBlazerHeaderText);
            this.Controls.Add(this.DeactivateButton);
            this.Controls.Add(this.btnRefreshLicense);
            this.Controls.Add(this.btnActivateManually);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.lblStatusText);
            this.Controls.Add(this.lblStatusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpamBlazer Technologies";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
