namespace SpamBlazer.Dialog
{
    partial class SBProcessForm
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelProcess = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.labelDisplaySubject = new System.Windows.Forms.Label();
            this.labelDisplayFolder = new System.Windows.Forms.Label();
            this.labelEvaluateStatus = new System.Windows.Forms.Label();
            this.progressBarEvaluate = new System.Windows.Forms.ProgressBar();
            this.panelTop.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelProcess);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(487, 110);
            this.panelTop.TabIndex = 0;
            // 
            // labelProcess
            // 
            this.labelProcess.Location = new System.Drawing.Point(12, 9);
            this.labelProcess.Name = "labelProcess";
            this.labelProcess.Size = new System.Drawing.Size(463, 34);
            this.labelProcess.TabIndex = 6;
            this.labelProcess.Text = "As new messages arrive into the inbox, the messages are classified accordingly a" +
                "nd the status of the processing is reflected below.\r\n";
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 220);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(487, 54);
            this.panelBottom.TabIndex = 2;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.labelDisplaySubject);
            this.panelMiddle.Controls.Add(this.labelDisplayFolder);
            this.panelMiddle.Controls.Add(this.labelEvaluateStatus);
            this.panelMiddle.Controls.Add(this.progressBarEvaluate);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(0, 110);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(487, 110);
            this.panelMiddle.TabIndex = 1;
            // 
            // labelDisplaySubject
            // 
            this.labelDisplaySubject.Location = new System.Drawing.Point(74, 83);
            this.labelDisplaySubject.Name = "labelDisplaySubject";
            this.labelDisplaySubject.Size = new System.Drawing.Size(401, 12);
            this.labelDisplaySubject.TabIndex = 3;
            this.labelDisplaySubject.Text = "labelDiaplaySubject";
            // 
            // labelDisplayFolder
            // 
            this.labelDisplayFolder.Location = new System.Drawing.Point(74, 44);
            this.labelDisplayFolder.Name = "labelDisplayFolder";
            this.labelDisplayFolder.Size = new System.Drawing.Size(401, 13);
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
            this.progressBarEvaluate.Location = new System.Drawing.Point(77, 60);
            this.progressBarEvaluate.Name = "progressBarEvaluate";
            this.progressBarEvaluate.Size = new System.Drawing.Size(300, 20);
            this.progressBarEvaluate.TabIndex = 1;
            // 
            // SBProcessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 274);
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SBProcessForm";
            this.Text = "SpamBlazer -Processing New Messages";
            this.Load += new System.EventHandler(this.SBEvaluateForm_Load);
            this.panelTop.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.ProgressBar progressBarEvaluate;
        private System.Windows.Forms.Label labelProcess;
        private System.Windows.Forms.Label labelEvaluateStatus;
        private System.Windows.Forms.Label labelDisplaySubject;
        private System.Windows.Forms.Label labelDisplayFolder;
    }
}
