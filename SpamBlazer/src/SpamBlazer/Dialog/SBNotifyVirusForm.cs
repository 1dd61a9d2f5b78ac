/*
 * Shows a yes-or-no confirmation before the selected mail is sent on for analysis, and lets the
 * user choose whether to be asked again. The constructor builds the controls and an empty options
 * object. Load fills that object from the user's general options file and hands it to the binding
 * source, so the check box shows the stored flag. Ticking the box changes only the object in
 * memory; the file is rewritten only on Yes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Asks before forwarding suspected virus mails. The checkbox is bound to NotifyVirusEmail on
    /// the general options, which is how the choice is remembered.
    /// </summary>
    public class SBNotifyVirusForm : Form
    {
        public SBNotifyVirusForm()
        {
            InitializeComponent();

            // The object stays empty until Load fills it, so anything read from it before the form
            // is shown does not hold the stored settings.
            m_psbcGeneralOptions = new SB_CGeneralOptions();
        }

        private void SBNotifyVirusForm_Load(object sender, EventArgs e)
        {
            // The options are filled from the user file before binding, so the checkbox opens with
            // the stored setting.
            m_psbcGeneralOptions.vFill(SB_CUtility.stringGetUserFileFullPath(
                                       SB_CUtility.m_stStringGeneralOptionsFile));
            generalOptionsBindingSource.DataSource = m_psbcGeneralOptions;
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            // Validate and EndEdit push the checkbox state into the options object before it is
            // written back. Without them, the last change could be lost.
            this.Validate();
            this.generalOptionsBindingSource.EndEdit();
            m_psbcGeneralOptions.vPersist(
                SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGeneralOptionsFile));
            // Only Yes saves the options. No closes without saving and leaves the designer's
            // Cancel result.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Makes this form the notice for another kind of mail: its texts name that kind and its
        /// check box is bound to that kind's option.
        /// </summary>
        protected void vSetNotification(string stringKind, string stringOption)
        {
            // Clearing first drops the designer's NotifyVirusEmail binding, because Windows Forms
            // rejects a second binding to the same Checked property.
            checkBoxGetConfirmation.DataBindings.Clear();
            checkBoxGetConfirmation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.generalOptionsBindingSource, stringOption, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Replace is case-sensitive and works on the current text. With kind "Spam", the label
            // reads "selected spam email", the title reads "Notification Of Spam Email(s)" and the
            // name becomes "SBNotifySpamForm". Once "virus" has been replaced, a later call still
            // rebinds the check box but no longer rewords these texts.
            labelMainText.Text = labelMainText.Text.Replace("virus", stringKind.ToLower());
            checkBoxGetConfirmation.Text = checkBoxGetConfirmation.Text.Replace("virus", stringKind.ToLower());
            this.Text = this.Text.Replace("Virus", stringKind);
            this.Name = "SBNotify" + stringKind + "Form";
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelMainText = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonNo = new System.Windows.Forms.Button();
            this.buttonYes = new System.Windows.Forms.Button();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.checkBoxGetConfirmation = new System.Windows.Forms.CheckBox();
            this.generalOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelQuestion = new System.Windows.Forms.Label();
            this.helpProviderNotifyVirus = new System.Windows.Forms.HelpProvider();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalOptionsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelMainText);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(536, 73);
            this.panelTop.TabIndex = 0;
            // 
            // labelMainText
            // 
            this.labelMainText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMainText.ForeColor = System.Drawing.Color.Green;
            this.labelMainText.Location = new System.Drawing.Point(12, 20);
            this.labelMainText.Name = "labelMainText";
            this.labelMainText.Size = new System.Drawing.Size(512, 38);
            this.labelMainText.TabIndex = 0;
            this.labelMainText.Text = "You are about to send the selected virus email message(s) to SpamBlazer servers f" +
    "or further analysis.\r\n";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonNo);
            this.panelBottom.Controls.Add(this.buttonYes);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 141);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(536, 51);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonNo
            // 
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProviderNotifyVirus.SetHelpKeyword(this.buttonNo, "SBNotifyVirusDialog.htm#buttonNo");
            this.helpProviderNotifyVirus.SetHelpNavigator(this.buttonNo, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonNo.Location = new System.Drawing.Point(296, 16);
            this.buttonNo.Name = "buttonNo";
            this.helpProviderNotifyVirus.SetShowHelp(this.buttonNo, true);
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 3;
            this.buttonNo.Text = "&No";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            // 
            // buttonYes
            // 
            this.helpProviderNotifyVirus.SetHelpKeyword(this.buttonYes, "SBNotifyVirusDialog.htm#buttonYes");
            this.helpProviderNotifyVirus.SetHelpNavigator(this.buttonYes, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonYes.Location = new System.Drawing.Point(160, 16);
            this.buttonYes.Name = "buttonYes";
            this.helpProviderNotifyVirus.SetShowHelp(this.buttonYes, true);
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 2;
            this.buttonYes.Text = "&Yes";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.checkBoxGetConfirmation);
            this.panelMiddle.Controls.Add(this.labelQuestion);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(0, 73);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(536, 68);
            this.panelMiddle.TabIndex = 0;
            // 
            // checkBoxGetConfirmation
            // 
            this.checkBoxGetConfirmation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.generalOptionsBindingSource, "NotifyVirusEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxGetConfirmation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxGetConfirmation.ForeColor = System.Drawing.Color.Red;
            this.helpProviderNotifyVirus.SetHelpKeyword(this.checkBoxGetConfirmation, "SBNotifyVirusDialog.htm#checkBoxConfirmation");
            this.helpProviderNotifyVirus.SetHelpNavigator(this.checkBoxGetConfirmation, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxGetConfirmation.Location = new System.Drawing.Point(3, 27);
            this.checkBoxGetConfirmation.Name = "checkBoxGetConfirmation";
            this.helpProviderNotifyVirus.SetShowHelp(this.checkBoxGetConfirmation, true);
            this.checkBoxGetConfirmation.Size = new System.Drawing.Size(533, 41);
            this.checkBoxGetConfirmation.TabIndex = 1;
            this.checkBoxGetConfirmation.Text = "In the future, always get user authorization before sending virus email message(s" +
    ") to SpamBlazer servers.";
            this.checkBoxGetConfirmation.UseVisualStyleBackColor = true;
            // 
            // generalOptionsBindingSource
            // 
            this.generalOptionsBindingSource.DataSource = typeof(SymeTia.SB_CGeneralOptions);
            // 
            // labelQuestion
            // 
            this.labelQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuestion.ForeColor = System.Drawing.Color.Green;
            this.helpProviderNotifyVirus.SetHelpKeyword(this.labelQuestion, "SBNotifyVirusDialog.htm#labelQuestion");
            this.helpProviderNotifyVirus.SetHelpNavigator(this.labelQuestion, System.Windows.Forms.HelpNavigator.Topic);
            this.labelQuestion.Location = new System.Drawing.Point(133, 3);
            this.labelQuestion.Name = "labelQuestion";
            this.helpProviderNotifyVirus.SetShowHelp(this.labelQuestion, true);
            this.labelQuestion.Size = new System.Drawing.Size(194, 23);
            this.labelQuestion.TabIndex = 0;
            this.labelQuestion.Text = "Do you want to continue?";
            // 
            // helpProviderNotifyVirus
            // 
            this.helpProviderNotifyVirus.HelpNamespace = "SpamBlazerHTMLHelp.chm";
            // 
            // SBNotifyVirusForm
            // 
            this.AcceptButton = this.buttonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonNo;
            this.ClientSize = new System.Drawing.Size(536, 192);
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.helpProviderNotifyVirus.SetHelpKeyword(this, "SBNotifyVirusDialog.htm#mainDialog");
            this.helpProviderNotifyVirus.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SBNotifyVirusForm";
            this.helpProviderNotifyVirus.SetShowHelp(this, true);
            this.Text = "SpamBlazer - Notification Of Virus Email(s)";
            this.Load += new System.EventHandler(this.SBNotifyVirusForm_Load);
            this.panelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.generalOptionsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Button buttonYes;
        private System.Windows.Forms.Button buttonNo;
        private System.Windows.Forms.Label labelMainText;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.CheckBox checkBoxGetConfirmation;
        /// <summary>
        /// The designer gives this source only the options type, so the check box binding can be
        /// built before any instance exists. Load then swaps in the filled instance.
        /// </summary>
        private System.Windows.Forms.BindingSource generalOptionsBindingSource;
        private System.Windows.Forms.HelpProvider helpProviderNotifyVirus;
        private SB_CGeneralOptions m_psbcGeneralOptions;
    }
}
