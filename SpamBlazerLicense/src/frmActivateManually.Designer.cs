namespace SpamBlazerLicense
{
    partial class frmActivateManually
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
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnGenerateRequest = new System.Windows.Forms.Button();
            this.txtActivationRequest = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtActivationCode = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtLicenseID = new System.Windows.Forms.TextBox();
            this.grpStep1 = new System.Windows.Forms.GroupBox();
            this.lblLicenseID = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnActivationPage = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.lblActivationRequest = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblActivationCode = new System.Windows.Forms.Label();
            this.grpStep1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnActivate
            // 
            this.btnActivate.Enabled = false;
            this.btnActivate.Location = new System.Drawing.Point(433, 184);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(75, 23);
            this.btnActivate.TabIndex = 12;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Enabled = false;
            this.btnPaste.Location = new System.Drawing.Point(352, 184);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(75, 23);
            this.btnPaste.TabIndex = 11;
            this.btnPaste.Text = "Paste";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnGenerateRequest
            // 
            this.btnGenerateRequest.Location = new System.Drawing.Point(72, 74);
            this.btnGenerateRequest.Name = "btnGenerateRequest";
            this.btnGenerateRequest.Size = new System.Drawing.Size(122, 23);
            this.btnGenerateRequest.TabIndex = 17;
            this.btnGenerateRequest.Text = "Generate Request";
            this.btnGenerateRequest.UseVisualStyleBackColor = true;
            this.btnGenerateRequest.Click += new System.EventHandler(this.btnGenerateRequest_Click);
            // 
            // txtActivationRequest
            // 
            this.txtActivationRequest.Location = new System.Drawing.Point(6, 37);
            this.txtActivationRequest.Multiline = true;
            this.txtActivationRequest.Name = "txtActivationRequest";
            this.txtActivationRequest.ReadOnly = true;
            this.txtActivationRequest.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtActivationRequest.Size = new System.Drawing.Size(504, 137);
            this.txtActivationRequest.TabIndex = 12;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(72, 47);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(122, 20);
            this.txtPassword.TabIndex = 16;
            // 
            // txtActivationCode
            // 
            this.txtActivationCode.Enabled = false;
            this.txtActivationCode.Location = new System.Drawing.Point(6, 33);
            this.txtActivationCode.Multiline = true;
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtActivationCode.Size = new System.Drawing.Size(502, 145);
            this.txtActivationCode.TabIndex = 10;
            this.txtActivationCode.TextChanged += new System.EventHandler(this.txtActivationCode_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(10, 50);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "Password:";
            // 
            // txtLicenseID
            // 
            this.txtLicenseID.Location = new System.Drawing.Point(72, 19);
            this.txtLicenseID.Name = "txtLicenseID";
            this.txtLicenseID.Size = new System.Drawing.Size(122, 20);
            this.txtLicenseID.TabIndex = 14;
            // 
            // grpStep1
            // 
            this.grpStep1.Controls.Add(this.btnGenerateRequest);
            this.grpStep1.Controls.Add(this.txtPassword);
            this.grpStep1.Controls.Add(this.lblPassword);
            this.grpStep1.Controls.Add(this.txtLicenseID);
            this.grpStep1.Controls.Add(this.lblLicenseID);
            this.grpStep1.Location = new System.Drawing.Point(11, 11);
            this.grpStep1.Name = "grpStep1";
            this.grpStep1.Size = new System.Drawing.Size(518, 109);
            this.grpStep1.TabIndex = 15;
            this.grpStep1.TabStop = false;
            this.grpStep1.Text = "Step 1: Enter your activation information and click Generate Request:";
            // 
            // lblLicenseID
            // 
            this.lblLicenseID.AutoSize = true;
            this.lblLicenseID.Location = new System.Drawing.Point(10, 22);
            this.lblLicenseID.Name = "lblLicenseID";
            this.lblLicenseID.Size = new System.Drawing.Size(61, 13);
            this.lblLicenseID.TabIndex = 13;
            this.lblLicenseID.Text = "License ID:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnActivationPage);
            this.groupBox1.Controls.Add(this.btnCopy);
            this.groupBox1.Controls.Add(this.txtActivationRequest);
            this.groupBox1.Controls.Add(this.lblActivationRequest);
            this.groupBox1.Location = new System.Drawing.Point(11, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 209);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Step 2: Copy the activation request and paste it into the activation web page:";
            // 
            // btnActivationPage
            // 
            this.btnActivationPage.Enabled = false;
            this.btnActivationPage.Location = new System.Drawing.Point(346, 180);
            this.btnActivationPage.Name = "btnActivationPage";
            this.btnActivationPage.Size = new System.Drawing.Size(164, 23);
            this.btnActivationPage.TabIndex = 14;
            this.btnActivationPage.Text = "Open Activation Web Page";
            this.btnActivationPage.UseVisualStyleBackColor = true;
            this.btnActivationPage.Click += new System.EventHandler(this.btnActivationPage_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(267, 180);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(73, 23);
            this.btnCopy.TabIndex = 13;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // lblActivationRequest
            // 
            this.lblActivationRequest.AutoSize = true;
            this.lblActivationRequest.Location = new System.Drawing.Point(7, 21);
            this.lblActivationRequest.Name = "lblActivationRequest";
            this.lblActivationRequest.Size = new System.Drawing.Size(100, 13);
            this.lblActivationRequest.TabIndex = 11;
            this.lblActivationRequest.Text = "Activation Request:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnActivate);
            this.groupBox2.Controls.Add(this.btnPaste);
            this.groupBox2.Controls.Add(this.txtActivationCode);
            this.groupBox2.Controls.Add(this.lblActivationCode);
            this.groupBox2.Location = new System.Drawing.Point(13, 341);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(514, 216);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Step 3: Copy the Activation Code from the web page, paste it below, and click Acti" +
                "vate:";
            // 
            // lblActivationCode
            // 
            this.lblActivationCode.AutoSize = true;
            this.lblActivationCode.Location = new System.Drawing.Point(7, 17);
            this.lblActivationCode.Name = "lblActivationCode";
            this.lblActivationCode.Size = new System.Drawing.Size(85, 13);
            this.lblActivationCode.TabIndex = 9;
            this.lblActivationCode.Text = "Activation Code:";
            // 
            // frmActivateManually
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 568);
            this.Controls.Add(this.grpStep1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmActivateManually";
            this.ShowInTaskbar = false;
            this.Text = "Activate Manually";
            this.Load += new System.EventHandler(this.frmActivateManually_Load);
            this.grpStep1.ResumeLayout(false);
            this.grpStep1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnGenerateRequest;
        private System.Windows.Forms.TextBox txtActivationRequest;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtActivationCode;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtLicenseID;
        private System.Windows.Forms.GroupBox grpStep1;
        private System.Windows.Forms.Label lblLicenseID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnActivationPage;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblActivationRequest;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblActivationCode;
    }
}
