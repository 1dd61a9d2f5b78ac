/*
 * Shows a trial-status dialog driven by a license object that the caller assigns to LFileLicense
 * before the form loads. On load it shows either Continue or Exit, depending on whether the
 * license has expired, and fills in the days and runs left. The other buttons open the vendor
 * site, run the library's trigger-code dialog, or open the online activation dialog; either unlock
 * path closes this form when it succeeds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SKCLNET;

namespace SpamBlazer.Dialog
{
	public class SoftwareKeyDemo : System.Windows.Forms.Form
	{

		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Label lblDays;
		private System.Windows.Forms.Label lblRuns;
		private System.Windows.Forms.Button cmdVisit;
		private System.Windows.Forms.Button cmdUnlock;
		private System.Windows.Forms.Button cmdContinue;
		private System.Windows.Forms.Button cmdExit;
		/// <summary>
		/// Must be set before the form is shown, because Load and several click handlers
		/// dereference it directly.
		/// </summary>
		public LFile LFileLicense;
		private System.Windows.Forms.Button buttonActivation;
		private System.Windows.Forms.Label labelLineDays;
		private System.Windows.Forms.Button buttonBuyNow;
		private System.Windows.Forms.Label labelLinePurchase;
		private System.Windows.Forms.Label labelPurchase;
		private System.Windows.Forms.Label labelRemaining;
		private System.Windows.Forms.Label labelPurchaseInfor;

		public SoftwareKeyDemo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareKeyDemo));
            this.lblText = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.lblRuns = new System.Windows.Forms.Label();
            this.cmdVisit = new System.Windows.Forms.Button();
            this.cmdUnlock = new System.Windows.Forms.Button();
            this.cmdContinue = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.buttonActivation = new System.Windows.Forms.Button();
            this.labelLineDays = new System.Windows.Forms.Label();
            this.buttonBuyNow = new System.Windows.Forms.Button();
            this.labelLinePurchase = new System.Windows.Forms.Label();
            this.labelPurchase = new System.Windows.Forms.Label();
            this.labelRemaining = new System.Windows.Forms.Label();
            this.labelPurchaseInfor = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(16, 16);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(519, 50);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "You are currently running a demo of SpamBlazer 2007.  Don\'t be without this produ" +
                "ct for a single day.  Please contact Example Vendor, LLC at www.example-vendor.e" +
                "xample to order!";
            // 
            // lblDays
            // 
            this.lblDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDays.Location = new System.Drawing.Point(77, 104);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(384, 24);
            this.lblDays.TabIndex = 1;
            this.lblDays.Text = "Days Left: 0";
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRuns
            // 
            this.lblRuns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRuns.Location = new System.Drawing.Point(77, 145);
            this.lblRuns.Name = "lblRuns";
            this.lblRuns.Size = new System.Drawing.Size(384, 24);
            this.lblRuns.TabIndex = 2;
            this.lblRuns.Text = "Runs Left: 0 ";
            this.lblRuns.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRuns.Click += new System.EventHandler(this.lblRuns_Click);
            // 
            // cmdVisit
            // 
            this.cmdVisit.Location = new System.Drawing.Point(19, 342);
            this.cmdVisit.Name = "cmdVisit";
            this.cmdVisit.Size = new System.Drawing.Size(104, 25);
            this.cmdVisit.TabIndex = 3;
            this.cmdVisit.Text = "&Visit Our Website";
            this.cmdVisit.Click += new System.EventHandler(this.cmdVisit_Click);
            // 
            // cmdUnlock
            // 
            this.cmdUnlock.Location = new System.Drawing.Point(279, 342);
            this.cmdUnlock.Name = "cmdUnlock";
            this.cmdUnlock.Size = new System.Drawing.Size(104, 25);
            this.cmdUnlock.TabIndex = 5;
            this.cmdUnlock.Text = "&Unlock By Phone";
            this.cmdUnlock.Visible = false;
            this.cmdUnlock.Click += new System.EventHandler(this.cmdUnlock_Click);
            // 
            // cmdContinue
            // 
            this.cmdContinue.Location = new System.Drawing.Point(411, 342);
            this.cmdContinue.Name = "cmdContinue";
            this.cmdContinue.Size = new System.Drawing.Size(104, 25);
            this.cmdContinue.TabIndex = 9;
            this.cmdContinue.Text = "&Continue";
            this.cmdContinue.Click += new System.EventHandler(this.cmdContinue_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(411, 342);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(104, 25);
            this.cmdExit.TabIndex = 6;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // buttonActivation
            // 
            this.buttonActivation.Location = new System.Drawing.Point(279, 342);
            this.buttonActivation.Name = "buttonActivation";
            this.buttonActivation.Size = new System.Drawing.Size(104, 25);
            this.buttonActivation.TabIndex = 7;
            this.buttonActivation.Text = "&Online Activation";
            this.buttonActivation.Click += new System.EventHandler(this.buttonActivation_Click);
            // 
            // labelLineDays
            // 
            this.labelLineDays.BackColor = System.Drawing.SystemColors.WindowText;
            this.labelLineDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLineDays.Location = new System.Drawing.Point(16, 89);
            this.labelLineDays.Name = "labelLineDays";
            this.labelLineDays.Size = new System.Drawing.Size(493, 1);
            this.labelLineDays.TabIndex = 8;
            // 
            // buttonBuyNow
            // 
            this.buttonBuyNow.Location = new System.Drawing.Point(149, 342);
            this.buttonBuyNow.Name = "buttonBuyNow";
            this.buttonBuyNow.Size = new System.Drawing.Size(104, 25);
            this.buttonBuyNow.TabIndex = 4;
            this.buttonBuyNow.Text = "Buy Now";
            this.buttonBuyNow.UseVisualStyleBackColor = true;
            this.buttonBuyNow.Click += new System.EventHandler(this.buttonBuyNow_Click);
            // 
            // labelLinePurchase
            // 
            this.labelLinePurchase.BackColor = System.Drawing.SystemColors.WindowText;
            this.labelLinePurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLinePurchase.Location = new System.Drawing.Point(22, 207);
            this.labelLinePurchase.Name = "labelLinePurchase";
            this.labelLinePurchase.Size = new System.Drawing.Size(493, 1);
            this.labelLinePurchase.TabIndex = 10;
            // 
            // labelPurchase
            // 
            this.labelPurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPurchase.Location = new System.Drawing.Point(16, 234);
            this.labelPurchase.Name = "labelPurchase";
            this.labelPurchase.Size = new System.Drawing.Size(536, 80);
            this.labelPurchase.TabIndex = 11;
            this.labelPurchase.Text = resources.GetString("labelPurchase.Text");
            // 
            // labelRemaining
            // 
            this.labelRemaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRemaining.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelRemaining.Location = new System.Drawing.Point(16, 80);
            this.labelRemaining.Name = "labelRemaining";
            this.labelRemaining.Size = new System.Drawing.Size(116, 23);
            this.labelRemaining.TabIndex = 12;
            this.labelRemaining.Text = "Remaining Period";
            // 
            // labelPurchaseInfor
            // 
            this.labelPurchaseInfor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPurchaseInfor.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelPurchaseInfor.Location = new System.Drawing.Point(16, 197);
            this.labelPurchaseInfor.Name = "labelPurchaseInfor";
            this.labelPurchaseInfor.Size = new System.Drawing.Size(143, 23);
            this.labelPurchaseInfor.TabIndex = 13;
            this.labelPurchaseInfor.Text = "Purchasing Information";
            // 
            // SoftwareKeyDemo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(533, 389);
            this.Controls.Add(this.labelPurchaseInfor);
            this.Controls.Add(this.labelRemaining);
            this.Controls.Add(this.labelPurchase);
            this.Controls.Add(this.labelLinePurchase);
            this.Controls.Add(this.buttonBuyNow);
            this.Controls.Add(this.labelLineDays);
            this.Controls.Add(this.cmdContinue);
            this.Controls.Add(this.cmdVisit);
            this.Controls.Add(this.lblRuns);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.buttonActivation);
            this.Controls.Add(this.cmdUnlock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoftwareKeyDemo";
            this.Text = "SpamBlazer Technologies";
            this.Load += new System.EventHandler(this.CDemo_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void CDemo_Load(object sender, System.EventArgs e)
		{
			if (LFileLicense.IsExpired)
			{
				// Continue and Exit share one location, so only one of them is visible; an expired
				// license leaves only Exit.
				cmdContinue.Visible = false;
				cmdExit.Visible = true;
				lblText.Text = "The demo of SpamBlazer 2007 has expired!  You must purchase the application to continue using it. Don\'t be without this product for a single day.  Please contact Example Vendor, LLC at www.example-vendor.example to order!";
			}
			else
			{
				cmdContinue.Visible = true;
				cmdExit.Visible = false;
				long executionsAllowed = LFileLicense.ExecutionsAllowed;

				lblDays.Text = "You have " + LFileLicense.DaysLeft + " days left after today.";
				lblDays.Visible = true;

				// A negative count skips this update, so the label keeps its designer text.
				if (executionsAllowed >= 0)
				{
					lblRuns.Text = "You have " + executionsAllowed + " runs left after this execution.";
					lblRuns.Visible = true;
				}

				lblText.Text = "You are currently running a demo of SpamBlazer 2007.  Don\'t be without this product for a single day.  Please contact Example Vendor, LLC at www.example-vendor.example to order!";
			}
		}

		private void cmdVisit_Click(object sender, System.EventArgs e)
		{
			LFileLicense.GotoURL(0, 0, "http://www.example-vendor.example");
		}

		/// <summary>
		/// The designer hides this button and places it where Online Activation sits.
		/// </summary>
		private void cmdUnlock_Click(object sender, System.EventArgs e)
		{
			int licenseID = 0;

			// Only a return value of 1 counts as a completed activation; any other value leaves
			// this dialog open.
			if (LFileLicense.ShowEZTriggerDlg(0, ref licenseID) == 1)
			{
				MessageBox.Show("Activation complete!");
				this.Close();
			}
		}

		private void cmdContinue_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			// Unlike Continue, this does not hand control back to the code that showed the dialog;
			// it aborts the current thread.
			System.Threading.Thread.CurrentThread.Abort();
		}

		private void buttonActivation_Click(object sender, System.EventArgs e)
		{
            ActivateLicenseForm dlgActivateLicenseForm = new ActivateLicenseForm();

            // The activation dialog works on this same license object. This form closes only when
            // that dialog ends with DialogResult.Yes.
            dlgActivateLicenseForm.LFileLicense = this.LFileLicense;
            if (dlgActivateLicenseForm.ShowDialog() == DialogResult.Yes)
            {
                this.Close();
            }
		}

		private void lblRuns_Click(object sender, System.EventArgs e)
		{
		}

		private void buttonBuyNow_Click(object sender, System.EventArgs e)
		{
			LFileLicense.GotoURL(0, 0, "http://www.example-vendor.example");
		}

	}
}
