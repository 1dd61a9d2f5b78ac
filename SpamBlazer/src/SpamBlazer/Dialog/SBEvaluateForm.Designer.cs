namespace SpamBlazer.Dialog
{
    partial class SBEvaluateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBEvaluateForm));
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelEvaluateToDate = new System.Windows.Forms.Label();
            this.labelEvaluateFromDate = new System.Windows.Forms.Label();
            this.dateTimePickerEvaluateToDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEvaluateFromDate = new System.Windows.Forms.DateTimePicker();
            this.labeEvaluation = new System.Windows.Forms.Label();
            this.buttonEvaluate = new System.Windows.Forms.Button();
            this.textBoxEvaluate = new System.Windows.Forms.TextBox();
            this.labelEvaluate = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.labelDisplaySubject = new System.Windows.Forms.Label();
            this.labelDisplayFolder = new System.Windows.Forms.Label();
            this.labelEvaluateStatus = new System.Windows.Forms.Label();
            this.progressBarEvaluate = new System.Windows.Forms.ProgressBar();
            this.errorProviderEvaluate = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProviderEvaluation = new System.Windows.Forms.HelpProvider();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEvaluate)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelEvaluateToDate);
            this.panelTop.Controls.Add(this.labelEvaluateFromDate);
            this.panelTop.Controls.Add(this.dateTimePickerEvaluateToDate);
            this.panelTop.Controls.Add(this.dateTimePickerEvaluateFromDate);
            this.panelTop.Controls.Add(this.labeEvaluation);
            this.panelTop.Controls.Add(this.buttonEvaluate);
            this.panelTop.Controls.Add(this.textBoxEvaluate);
            this.panelTop.Controls.Add(this.labelEvaluate);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(580, 143);
            this.panelTop.TabIndex = 0;
            // 
            // labelEvaluateToDate
            // 
            this.labelEvaluateToDate.Location = new System.Drawing.Point(330, 94);
            this.labelEvaluateToDate.Name = "labelEvaluateToDate";
            this.labelEvaluateToDate.Size = new System.Drawing.Size(54, 12);
            this.labelEvaluateToDate.TabIndex = 4;
            this.labelEvaluateToDate.Text = "To:";
            // 
            // labelEvaluateFromDate
            // 
            this.labelEvaluateFromDate.Location = new System.Drawing.Point(136, 92);
            this.labelEvaluateFromDate.Name = "labelEvaluateFromDate";
            this.labelEvaluateFromDate.Size = new System.Drawing.Size(113, 14);
            this.labelEvaluateFromDate.TabIndex = 3;
            this.labelEvaluateFromDate.Text = "From:";
            // 
            // dateTimePickerEvaluateToDate
            // 
            this.dateTimePickerEvaluateToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.helpProviderEvaluation.SetHelpKeyword(this.dateTimePickerEvaluateToDate, "sbEvaluationDialog.htm#dateTimePickerEvaluateToDate");
            this.helpProviderEvaluation.SetHelpNavigator(this.dateTimePickerEvaluateToDate, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderEvaluation.SetHelpString(this.dateTimePickerEvaluateToDate, "");
            this.dateTimePickerEvaluateToDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dateTimePickerEvaluateToDate.Location = new System.Drawing.Point(333, 109);
            this.dateTimePickerEvaluateToDate.Name = "dateTimePickerEvaluateToDate";
            this.dateTimePickerEvaluateToDate.ShowCheckBox = true;
            this.helpProviderEvaluation.SetShowHelp(this.dateTimePickerEvaluateToDate, true);
            this.dateTimePickerEvaluateToDate.Size = new System.Drawing.Size(103, 20);
            this.dateTimePickerEvaluateToDate.TabIndex = 6;
            // 
            // dateTimePickerEvaluateFromDate
            // 
            this.dateTimePickerEvaluateFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.helpProviderEvaluation.SetHelpKeyword(this.dateTimePickerEvaluateFromDate, "sbEvaluationDialog.htm#dateTimePickerEvaluateFromDate");
            this.helpProviderEvaluation.SetHelpString(this.dateTimePickerEvaluateFromDate, "");
            this.dateTimePickerEvaluateFromDate.Location = new System.Drawing.Point(136, 109);
            this.dateTimePickerEvaluateFromDate.Name = "dateTimePickerEvaluateFromDate";
            this.dateTimePickerEvaluateFromDate.ShowCheckBox = true;
            this.helpProviderEvaluation.SetShowHelp(this.dateTimePickerEvaluateFromDate, true);
            this.dateTimePickerEvaluateFromDate.Size = new System.Drawing.Size(103, 20);
            this.dateTimePickerEvaluateFromDate.TabIndex = 5;
            // 
            // labeEvaluation
            // 
            this.labeEvaluation.Location = new System.Drawing.Point(12, 9);
            this.labeEvaluation.Name = "labeEvaluation";
            this.labeEvaluation.Size = new System.Drawing.Size(559, 34);
            this.labeEvaluation.TabIndex = 6;
            this.labeEvaluation.Text = "Messages contained in selected folders are evaluated and classified accordingly as legitimate and spam. Select a date range for folders evaluation.";
            // 
            // buttonEvaluate
            // 
            this.helpProviderEvaluation.SetHelpKeyword(this.buttonEvaluate, "sbEvaluationDialog.htm#buttonEvaluate");
            this.helpProviderEvaluation.SetHelpNavigator(this.buttonEvaluate, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderEvaluation.SetHelpString(this.buttonEvaluate, "");
            this.buttonEvaluate.Location = new System.Drawing.Point(451, 71);
            this.buttonEvaluate.Name = "buttonEvaluate";
            this.helpProviderEvaluation.SetShowHelp(this.buttonEvaluate, true);
            this.buttonEvaluate.Size = new System.Drawing.Size(107, 23);
            this.buttonEvaluate.TabIndex = 2;
            this.buttonEvaluate.Text = "Select Folder...";
            this.buttonEvaluate.UseVisualStyleBackColor = true;
            this.buttonEvaluate.Click += new System.EventHandler(this.buttonEvaluate_Click);
            // 
            // textBoxEvaluate
            // 
            this.helpProviderEvaluation.SetHelpKeyword(this.textBoxEvaluate, "sbEvaluationDialog.htm#textBoxEvaluate");
            this.helpProviderEvaluation.SetHelpNavigator(this.textBoxEvaluate, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderEvaluation.SetHelpString(this.textBoxEvaluate, "");
            this.textBoxEvaluate.Location = new System.Drawing.Point(136, 71);
            this.textBoxEvaluate.Name = "textBoxEvaluate";
            this.textBoxEvaluate.ReadOnly = true;
            this.textBoxEvaluate.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.helpProviderEvaluation.SetShowHelp(this.textBoxEvaluate, true);
            this.textBoxEvaluate.Size = new System.Drawing.Size(300, 20);
            this.textBoxEvaluate.TabIndex = 1;
            // 
            // labelEvaluate
            // 
            this.labelEvaluate.Location = new System.Drawing.Point(12, 71);
            this.labelEvaluate.Name = "labelEvaluate";
            this.labelEvaluate.Size = new System.Drawing.Size(113, 23);
            this.labelEvaluate.TabIndex = 0;
            this.labelEvaluate.Text = "Evaluation Folder:";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonStart);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 220);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(580, 54);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProviderEvaluation.SetHelpKeyword(this.buttonCancel, "sbEvaluationDialog.htm#buttonCancel");
            this.helpProviderEvaluation.SetHelpNavigator(this.buttonCancel, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderEvaluation.SetHelpString(this.buttonCancel, "");
            this.buttonCancel.Location = new System.Drawing.Point(338, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.helpProviderEvaluation.SetShowHelp(this.buttonCancel, true);
            this.buttonCancel.Size = new System.Drawing.Size(98, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonStart
            // 
            this.helpProviderEvaluation.SetHelpKeyword(this.buttonStart, "sbEvaluationDialog.htm#buttonStart");
            this.helpProviderEvaluation.SetHelpNavigator(this.buttonStart, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderEvaluation.SetHelpString(this.buttonStart, "");
            this.buttonStart.Location = new System.Drawing.Point(136, 6);
            this.buttonStart.Name = "buttonStart";
            this.helpProviderEvaluation.SetShowHelp(this.buttonStart, true);
            this.buttonStart.Size = new System.Drawing.Size(136, 23);
            this.buttonStart.TabIndex = 0;
            this.buttonStart.Text = "Start Evaluation";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.labelDisplaySubject);
            this.panelMiddle.Controls.Add(this.labelDisplayFolder);
            this.panelMiddle.Controls.Add(this.labelEvaluateStatus);
            this.panelMiddle.Controls.Add(this.progressBarEvaluate);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(0, 143);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(580, 77);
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
            // labelEvaluateStatus
            // 
            this.labelEvaluateStatus.Location = new System.Drawing.Point(12, 3);
            this.labelEvaluateStatus.Name = "labelEvaluateStatus";
            this.labelEvaluateStatus.Size = new System.Drawing.Size(113, 23);
            this.labelEvaluateStatus.TabIndex = 0;
            this.labelEvaluateStatus.Text = "Evaluation Status:";
            // 
            // progressBarEvaluate
            // 
            this.helpProviderEvaluation.SetHelpKeyword(this.progressBarEvaluate, "sbEvaluationDialog.htm#progressBarEvaluate");
            this.helpProviderEvaluation.SetHelpNavigator(this.progressBarEvaluate, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProviderEvaluation.SetHelpString(this.progressBarEvaluate, "");
            this.progressBarEvaluate.Location = new System.Drawing.Point(136, 29);
            this.progressBarEvaluate.Name = "progressBarEvaluate";
            this.helpProviderEvaluation.SetShowHelp(this.progressBarEvaluate, true);
            this.progressBarEvaluate.Size = new System.Drawing.Size(300, 20);
            this.progressBarEvaluate.TabIndex = 1;
            // 
            // errorProviderEvaluate
            // 
            this.errorProviderEvaluate.ContainerControl = this;
            // 
            // helpProviderEvaluation
            // 
            this.helpProviderEvaluation.HelpNamespace = "SpamBlazerHTMLHelp.chm";
            // 
            // SBEvaluateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(580, 274);
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.helpProviderEvaluation.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SBEvaluateForm";
            this.helpProviderEvaluation.SetShowHelp(this, true);
            this.Text = "SpamBlazer - Evaluation";
            this.Load += new System.EventHandler(this.SBEvaluateForm_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEvaluate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Label labelEvaluate;
        private System.Windows.Forms.TextBox textBoxEvaluate;
        private System.Windows.Forms.Button buttonEvaluate;
        private System.Windows.Forms.ProgressBar progressBarEvaluate;
        private System.Windows.Forms.Label labeEvaluation;
        private System.Windows.Forms.Label labelEvaluateStatus;
        private System.Windows.Forms.DateTimePicker dateTimePickerEvaluateFromDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerEvaluateToDate;
        private System.Windows.Forms.Label labelEvaluateToDate;
        private System.Windows.Forms.Label labelEvaluateFromDate;
        private System.Windows.Forms.ErrorProvider errorProviderEvaluate;
        private System.Windows.Forms.Label labelDisplaySubject;
        private System.Windows.Forms.Label labelDisplayFolder;
        private System.Windows.Forms.HelpProvider helpProviderEvaluation;
    }
}
