namespace SpamBlazer.Dialog
{
    partial class SBOptionsForm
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
            System.Windows.Forms.Label prompterDescLabel;
            System.Windows.Forms.Label labelTrained;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBOptionsForm));
            this.panelSPOptions = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabControlSPOptions = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.panelUpperPrompter = new System.Windows.Forms.Panel();
            this.panelLowerPrompter = new System.Windows.Forms.Panel();
            this.panelMainPrompter = new System.Windows.Forms.Panel();
            this.groupBoxUserAuthorization = new System.Windows.Forms.GroupBox();
            this.checkBoxNotifyFraudulentEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyLegitimateEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyVirusEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifySpamEmail = new System.Windows.Forms.CheckBox();
            this.tabPageAcceptance = new System.Windows.Forms.TabPage();
            this.buttonGroupLists = new System.Windows.Forms.Button();
            this.labelMyMailingLists = new System.Windows.Forms.Label();
            this.buttonSpecialAddresses = new System.Windows.Forms.Button();
            this.labelSpecialAddresses = new System.Windows.Forms.Label();
            this.buttonIPAddresses = new System.Windows.Forms.Button();
            this.labelIPAddresses = new System.Windows.Forms.Label();
            this.buttonBuddies = new System.Windows.Forms.Button();
            this.labelBuddies = new System.Windows.Forms.Label();
            this.tabPageRejection = new System.Windows.Forms.TabPage();
            this.buttonPublicBlackLists = new System.Windows.Forms.Button();
            this.labePublicBlackLists = new System.Windows.Forms.Label();
            this.labelAdversaryCountries = new System.Windows.Forms.Label();
            this.labelSpamIPAddresses = new System.Windows.Forms.Label();
            this.buttonAdversaryCountries = new System.Windows.Forms.Button();
            this.buttonSpamIPAddresses = new System.Windows.Forms.Button();
            this.buttonEnemiesList = new System.Windows.Forms.Button();
            this.labelEnemiesList = new System.Windows.Forms.Label();
            this.tabPageMiscellaneous = new System.Windows.Forms.TabPage();
            this.panelTrained = new System.Windows.Forms.Panel();
            this.groupBoxTrained = new System.Windows.Forms.GroupBox();
            this.radioButtonSpamBlazer = new System.Windows.Forms.RadioButton();
            this.radioButtonPrevious = new System.Windows.Forms.RadioButton();
            this.radioButtonCurrent = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.helpProviderOptions = new System.Windows.Forms.HelpProvider();
            this.sbcGeneralOptionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            prompterDescLabel = new System.Windows.Forms.Label();
            labelTrained = new System.Windows.Forms.Label();
            this.panelSPOptions.SuspendLayout();
            this.tabControlSPOptions.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.panelUpperPrompter.SuspendLayout();
            this.panelMainPrompter.SuspendLayout();
            this.groupBoxUserAuthorization.SuspendLayout();
            this.tabPageAcceptance.SuspendLayout();
            this.tabPageRejection.SuspendLayout();
            this.tabPageMiscellaneous.SuspendLayout();
            this.panelTrained.SuspendLayout();
            this.groupBoxTrained.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbcGeneralOptionsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // prompterDescLabel
            // 
            prompterDescLabel.Location = new System.Drawing.Point(0, 0);
            prompterDescLabel.Name = "prompterDescLabel";
            prompterDescLabel.Size = new System.Drawing.Size(311, 40);
            prompterDescLabel.TabIndex = 8;
            prompterDescLabel.Text = "Always prompt for a user confirmation before sending the following types of email" +
                " messages to SpamBlazer servers.";
            // 
            // labelTrained
            // 
            labelTrained.Location = new System.Drawing.Point(3, 0);
            labelTrained.Name = "labelTrained";
            labelTrained.Size = new System.Drawing.Size(292, 40);
            labelTrained.TabIndex = 9;
            labelTrained.Text = "Please select your currently trained data or revert back to a previously trained" +
                " data or use SpamBlazer trained set.";
            // 
            // panelSPOptions
            // 
            this.panelSPOptions.Controls.Add(this.buttonCancel);
            this.panelSPOptions.Controls.Add(this.buttonOK);
            this.panelSPOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSPOptions.Location = new System.Drawing.Point(0, 310);
            this.panelSPOptions.Name = "panelSPOptions";
            this.panelSPOptions.Size = new System.Drawing.Size(524, 40);
            this.panelSPOptions.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProviderOptions.SetHelpKeyword(this.buttonCancel, "SBOptionsDialog.htm#buttonCancel");
            this.helpProviderOptions.SetHelpNavigator(this.buttonCancel, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonCancel.Location = new System.Drawing.Point(419, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.helpProviderOptions.SetShowHelp(this.buttonCancel, true);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonOK, "SBOptionsDialog.htm#buttonOK");
            this.helpProviderOptions.SetHelpNavigator(this.buttonOK, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonOK.Location = new System.Drawing.Point(310, 6);
            this.buttonOK.Name = "buttonOK";
            this.helpProviderOptions.SetShowHelp(this.buttonOK, true);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tabControlSPOptions
            // 
            this.tabControlSPOptions.Controls.Add(this.tabPageGeneral);
            this.tabControlSPOptions.Controls.Add(this.tabPageAcceptance);
            this.tabControlSPOptions.Controls.Add(this.tabPageRejection);
            this.tabControlSPOptions.Controls.Add(this.tabPageMiscellaneous);
            this.tabControlSPOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSPOptions.Location = new System.Drawing.Point(0, 0);
            this.tabControlSPOptions.Name = "tabControlSPOptions";
            this.tabControlSPOptions.SelectedIndex = 0;
            this.tabControlSPOptions.Size = new System.Drawing.Size(524, 310);
            this.tabControlSPOptions.TabIndex = 1;
            this.tabControlSPOptions.SelectedIndexChanged += new System.EventHandler(this.tabControlSPOptions_SelectedIndexChanged);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.panelUpperPrompter);
            this.tabPageGeneral.Controls.Add(this.panelMainPrompter);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(516, 284);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General Options";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // panelUpperPrompter
            // 
            this.panelUpperPrompter.Controls.Add(this.panelLowerPrompter);
            this.panelUpperPrompter.Controls.Add(prompterDescLabel);
            this.panelUpperPrompter.Location = new System.Drawing.Point(8, 18);
            this.panelUpperPrompter.Name = "panelUpperPrompter";
            this.panelUpperPrompter.Size = new System.Drawing.Size(310, 37);
            this.panelUpperPrompter.TabIndex = 0;
            // 
            // panelLowerPrompter
            // 
            this.panelLowerPrompter.Location = new System.Drawing.Point(0, 27);
            this.panelLowerPrompter.Name = "panelLowerPrompter";
            this.panelLowerPrompter.Size = new System.Drawing.Size(311, 168);
            this.panelLowerPrompter.TabIndex = 1;
            // 
            // panelMainPrompter
            // 
            this.panelMainPrompter.Controls.Add(this.groupBoxUserAuthorization);
            this.panelMainPrompter.Location = new System.Drawing.Point(8, 18);
            this.panelMainPrompter.Name = "panelMainPrompter";
            this.panelMainPrompter.Size = new System.Drawing.Size(331, 246);
            this.panelMainPrompter.TabIndex = 0;
            // 
            // groupBoxUserAuthorization
            // 
            this.groupBoxUserAuthorization.Controls.Add(this.checkBoxNotifyFraudulentEmail);
            this.groupBoxUserAuthorization.Controls.Add(this.checkBoxNotifyLegitimateEmail);
            this.groupBoxUserAuthorization.Controls.Add(this.checkBoxNotifyVirusEmail);
            this.groupBoxUserAuthorization.Controls.Add(this.checkBoxNotifySpamEmail);
            this.helpProviderOptions.SetHelpKeyword(this.groupBoxUserAuthorization, "SBOptionsDialog.htm#groupBoxUserAuthorization");
            this.helpProviderOptions.SetHelpNavigator(this.groupBoxUserAuthorization, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBoxUserAuthorization.Location = new System.Drawing.Point(3, 43);
            this.groupBoxUserAuthorization.Name = "groupBoxUserAuthorization";
            this.helpProviderOptions.SetShowHelp(this.groupBoxUserAuthorization, true);
            this.groupBoxUserAuthorization.Size = new System.Drawing.Size(278, 148);
            this.groupBoxUserAuthorization.TabIndex = 0;
            this.groupBoxUserAuthorization.TabStop = false;
            this.groupBoxUserAuthorization.Text = "User\' Authorization";
            // 
            // checkBoxNotifyFraudulentEmail
            // 
            this.checkBoxNotifyFraudulentEmail.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sbcGeneralOptionsBindingSource, "NotifyFraudulentEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.helpProviderOptions.SetHelpKeyword(this.checkBoxNotifyFraudulentEmail, "SBOptionsDialog.htm#checkBoxNotifyFraudulentEmail");
            this.helpProviderOptions.SetHelpNavigator(this.checkBoxNotifyFraudulentEmail, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxNotifyFraudulentEmail.Location = new System.Drawing.Point(6, 19);
            this.checkBoxNotifyFraudulentEmail.Name = "checkBoxNotifyFraudulentEmail";
            this.helpProviderOptions.SetShowHelp(this.checkBoxNotifyFraudulentEmail, true);
            this.checkBoxNotifyFraudulentEmail.Size = new System.Drawing.Size(221, 24);
            this.checkBoxNotifyFraudulentEmail.TabIndex = 1;
            this.checkBoxNotifyFraudulentEmail.Text = "Always prompt for fraudulent emails";
            // 
            // checkBoxNotifyLegitimateEmail
            // 
            this.checkBoxNotifyLegitimateEmail.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sbcGeneralOptionsBindingSource, "NotifyLegitimateEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.helpProviderOptions.SetHelpKeyword(this.checkBoxNotifyLegitimateEmail, "SBOptionsDialog.htm#checkBoxNotifyLegitimateEmail");
            this.helpProviderOptions.SetHelpNavigator(this.checkBoxNotifyLegitimateEmail, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxNotifyLegitimateEmail.Location = new System.Drawing.Point(6, 50);
            this.checkBoxNotifyLegitimateEmail.Name = "checkBoxNotifyLegitimateEmail";
            this.helpProviderOptions.SetShowHelp(this.checkBoxNotifyLegitimateEmail, true);
            this.checkBoxNotifyLegitimateEmail.Size = new System.Drawing.Size(221, 24);
            this.checkBoxNotifyLegitimateEmail.TabIndex = 3;
            this.checkBoxNotifyLegitimateEmail.Text = "Always prompt for legitimate emails";
            // 
            // checkBoxNotifyVirusEmail
            // 
            this.checkBoxNotifyVirusEmail.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sbcGeneralOptionsBindingSource, "NotifyVirusEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.helpProviderOptions.SetHelpKeyword(this.checkBoxNotifyVirusEmail, "SBOptionsDialog.htm#checkBoxNotifyVirusEmail");
            this.helpProviderOptions.SetHelpNavigator(this.checkBoxNotifyVirusEmail, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxNotifyVirusEmail.Location = new System.Drawing.Point(6, 118);
            this.checkBoxNotifyVirusEmail.Name = "checkBoxNotifyVirusEmail";
            this.helpProviderOptions.SetShowHelp(this.checkBoxNotifyVirusEmail, true);
            this.checkBoxNotifyVirusEmail.Size = new System.Drawing.Size(206, 24);
            this.checkBoxNotifyVirusEmail.TabIndex = 7;
            this.checkBoxNotifyVirusEmail.Text = "Always prompt for virus emails";
            // 
            // checkBoxNotifySpamEmail
            // 
            this.checkBoxNotifySpamEmail.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sbcGeneralOptionsBindingSource, "NotifySpamEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.helpProviderOptions.SetHelpKeyword(this.checkBoxNotifySpamEmail, "SBOptionsDialog.htm#checkBoxNotifySpamEmail");
            this.helpProviderOptions.SetHelpNavigator(this.checkBoxNotifySpamEmail, System.Windows.Forms.HelpNavigator.Topic);
            this.checkBoxNotifySpamEmail.Location = new System.Drawing.Point(6, 84);
            this.checkBoxNotifySpamEmail.Name = "checkBoxNotifySpamEmail";
            this.helpProviderOptions.SetShowHelp(this.checkBoxNotifySpamEmail, true);
            this.checkBoxNotifySpamEmail.Size = new System.Drawing.Size(199, 24);
            this.checkBoxNotifySpamEmail.TabIndex = 5;
            this.checkBoxNotifySpamEmail.Text = "Always prompt for spam emails";
            // 
            // tabPageAcceptance
            // 
            this.tabPageAcceptance.Controls.Add(this.buttonGroupLists);
            this.tabPageAcceptance.Controls.Add(this.labelMyMailingLists);
            this.tabPageAcceptance.Controls.Add(this.buttonSpecialAddresses);
            this.tabPageAcceptance.Controls.Add(this.labelSpecialAddresses);
            this.tabPageAcceptance.Controls.Add(this.buttonIPAddresses);
            this.tabPageAcceptance.Controls.Add(this.labelIPAddresses);
            this.tabPageAcceptance.Controls.Add(this.buttonBuddies);
            this.tabPageAcceptance.Controls.Add(this.labelBuddies);
            this.tabPageAcceptance.Location = new System.Drawing.Point(4, 22);
            this.tabPageAcceptance.Name = "tabPageAcceptance";
            this.tabPageAcceptance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAcceptance.Size = new System.Drawing.Size(516, 284);
            this.tabPageAcceptance.TabIndex = 1;
            this.tabPageAcceptance.Text = "Acceptance Options";
            this.tabPageAcceptance.UseVisualStyleBackColor = true;
            // 
            // buttonGroupLists
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonGroupLists, "SBOptionsDialog.htm#buttonGroupLists");
            this.helpProviderOptions.SetHelpNavigator(this.buttonGroupLists, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonGroupLists.Location = new System.Drawing.Point(361, 201);
            this.buttonGroupLists.Name = "buttonGroupLists";
            this.helpProviderOptions.SetShowHelp(this.buttonGroupLists, true);
            this.buttonGroupLists.Size = new System.Drawing.Size(129, 30);
            this.buttonGroupLists.TabIndex = 7;
            this.buttonGroupLists.Text = "&Group Lists...";
            this.buttonGroupLists.UseVisualStyleBackColor = true;
            this.buttonGroupLists.Click += new System.EventHandler(this.buttonGroupLists_Click);
            // 
            // labelMyMailingLists
            // 
            this.labelMyMailingLists.Location = new System.Drawing.Point(6, 201);
            this.labelMyMailingLists.Name = "labelMyMailingLists";
            this.labelMyMailingLists.Size = new System.Drawing.Size(333, 41);
            this.labelMyMailingLists.TabIndex = 6;
            this.labelMyMailingLists.Text = "All email messages that are addressed to my chosen group lists (mailing lists, ne" +
                "wsgroups, etc) are treated as legitimate emails.";
            this.labelMyMailingLists.Click += new System.EventHandler(this.label1_Click);
            // 
            // buttonSpecialAddresses
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonSpecialAddresses, "SBOptionsDialog.htm#buttonSpecialAddresses");
            this.helpProviderOptions.SetHelpNavigator(this.buttonSpecialAddresses, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonSpecialAddresses.Location = new System.Drawing.Point(361, 129);
            this.buttonSpecialAddresses.Name = "buttonSpecialAddresses";
            this.helpProviderOptions.SetShowHelp(this.buttonSpecialAddresses, true);
            this.buttonSpecialAddresses.Size = new System.Drawing.Size(129, 30);
            this.buttonSpecialAddresses.TabIndex = 5;
            this.buttonSpecialAddresses.Text = "&Special Addresses...";
            this.buttonSpecialAddresses.UseVisualStyleBackColor = true;
            this.buttonSpecialAddresses.Click += new System.EventHandler(this.buttonSpecialAddresses_Click);
            // 
            // labelSpecialAddresses
            // 
            this.labelSpecialAddresses.Location = new System.Drawing.Point(8, 129);
            this.labelSpecialAddresses.Name = "labelSpecialAddresses";
            this.labelSpecialAddresses.Size = new System.Drawing.Size(333, 40);
            this.labelSpecialAddresses.TabIndex = 4;
            this.labelSpecialAddresses.Text = "All email messages that are addressed to certain addresses (contained in the \"To" +
                "\" field)  are considered special and are treated as legitimate emails.";
            // 
            // buttonIPAddresses
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonIPAddresses, "SBOptionsDialog.htm#buttonIPAddresses");
            this.helpProviderOptions.SetHelpNavigator(this.buttonIPAddresses, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonIPAddresses.Location = new System.Drawing.Point(361, 74);
            this.buttonIPAddresses.Name = "buttonIPAddresses";
            this.helpProviderOptions.SetShowHelp(this.buttonIPAddresses, true);
            this.buttonIPAddresses.Size = new System.Drawing.Size(129, 30);
            this.buttonIPAddresses.TabIndex = 3;
            this.buttonIPAddresses.Text = "&I.P. Addresses...";
            this.buttonIPAddresses.UseVisualStyleBackColor = true;
            this.buttonIPAddresses.Click += new System.EventHandler(this.buttonIPAddresses_Click);
            // 
            // labelIPAddresses
            // 
            this.labelIPAddresses.Location = new System.Drawing.Point(6, 74);
            this.labelIPAddresses.Name = "labelIPAddresses";
            this.labelIPAddresses.Size = new System.Drawing.Size(335, 30);
            this.labelIPAddresses.TabIndex = 2;
            this.labelIPAddresses.Text = "All email messages from selected I.P. Addresses are treated as legitimate emails" +
                ".";
            // 
            // buttonBuddies
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonBuddies, "SBOptionsDialog.htm#buttonBuddies");
            this.helpProviderOptions.SetHelpNavigator(this.buttonBuddies, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonBuddies.Location = new System.Drawing.Point(361, 20);
            this.buttonBuddies.Name = "buttonBuddies";
            this.helpProviderOptions.SetShowHelp(this.buttonBuddies, true);
            this.buttonBuddies.Size = new System.Drawing.Size(129, 30);
            this.buttonBuddies.TabIndex = 1;
            this.buttonBuddies.Text = "&Buddies List...";
            this.buttonBuddies.UseVisualStyleBackColor = true;
            this.buttonBuddies.Click += new System.EventHandler(this.buttonBuddies_Click);
            // 
            // labelBuddies
            // 
            this.labelBuddies.Location = new System.Drawing.Point(3, 20);
            this.labelBuddies.Name = "labelBuddies";
            this.labelBuddies.Size = new System.Drawing.Size(336, 30);
            this.labelBuddies.TabIndex = 0;
            this.labelBuddies.Text = "All email messages from chosen associates, cohorts, friends, family members and k" +
                "nown parties are treated as legitimate emails.";
            // 
            // tabPageRejection
            // 
            this.tabPageRejection.Controls.Add(this.buttonPublicBlackLists);
            this.tabPageRejection.Controls.Add(this.labePublicBlackLists);
            this.tabPageRejection.Controls.Add(this.labelAdversaryCountries);
            this.tabPageRejection.Controls.Add(this.labelSpamIPAddresses);
            this.tabPageRejection.Controls.Add(this.buttonAdversaryCountries);
            this.tabPageRejection.Controls.Add(this.buttonSpamIPAddresses);
            this.tabPageRejection.Controls.Add(this.buttonEnemiesList);
            this.tabPageRejection.Controls.Add(this.labelEnemiesList);
            this.tabPageRejection.Location = new System.Drawing.Point(4, 22);
            this.tabPageRejection.Name = "tabPageRejection";
            this.tabPageRejection.Size = new System.Drawing.Size(516, 284);
            this.tabPageRejection.TabIndex = 2;
            this.tabPageRejection.Text = "Rejection Options";
            this.tabPageRejection.UseVisualStyleBackColor = true;
            // 
            // buttonPublicBlackLists
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonPublicBlackLists, "SBOptionsDialog.htm#buttonPublicBlackLists");
            this.helpProviderOptions.SetHelpNavigator(this.buttonPublicBlackLists, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonPublicBlackLists.Location = new System.Drawing.Point(362, 200);
            this.buttonPublicBlackLists.Name = "buttonPublicBlackLists";
            this.helpProviderOptions.SetShowHelp(this.buttonPublicBlackLists, true);
            this.buttonPublicBlackLists.Size = new System.Drawing.Size(129, 30);
            this.buttonPublicBlackLists.TabIndex = 12;
            this.buttonPublicBlackLists.Text = "&Public Black Lists...";
            this.buttonPublicBlackLists.UseVisualStyleBackColor = true;
            this.buttonPublicBlackLists.Click += new System.EventHandler(this.buttonPublicBlackLists_Click);
            // 
            // labePublicBlackLists
            // 
            this.labePublicBlackLists.Location = new System.Drawing.Point(6, 200);
            this.labePublicBlackLists.Name = "labePublicBlackLists";
            this.labePublicBlackLists.Size = new System.Drawing.Size(335, 57);
            this.labePublicBlackLists.TabIndex = 11;
            this.labePublicBlackLists.Text = resources.GetString("labePublicBlackLists.Text");
            // 
            // labelAdversaryCountries
            // 
            this.labelAdversaryCountries.Location = new System.Drawing.Point(6, 128);
            this.labelAdversaryCountries.Name = "labelAdversaryCountries";
            this.labelAdversaryCountries.Size = new System.Drawing.Size(335, 41);
            this.labelAdversaryCountries.TabIndex = 10;
            this.labelAdversaryCountries.Text = "All email messages emanating from chosen countries are treated as spam because th" +
                "e countries are considered notorious for sending spam messages.";
            // 
            // labelSpamIPAddresses
            // 
            this.labelSpamIPAddresses.Location = new System.Drawing.Point(6, 73);
            this.labelSpamIPAddresses.Name = "labelSpamIPAddresses";
            this.labelSpamIPAddresses.Size = new System.Drawing.Size(335, 30);
            this.labelSpamIPAddresses.TabIndex = 9;
            this.labelSpamIPAddresses.Text = "All email messages from selected I.P. Addresses are treated as spam emails.";
            // 
            // buttonAdversaryCountries
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonAdversaryCountries, "SBOptionsDialog.htm#buttonAdversaryCountries");
            this.helpProviderOptions.SetHelpNavigator(this.buttonAdversaryCountries, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonAdversaryCountries.Location = new System.Drawing.Point(362, 139);
            this.buttonAdversaryCountries.Name = "buttonAdversaryCountries";
            this.helpProviderOptions.SetShowHelp(this.buttonAdversaryCountries, true);
            this.buttonAdversaryCountries.Size = new System.Drawing.Size(129, 30);
            this.buttonAdversaryCountries.TabIndex = 8;
            this.buttonAdversaryCountries.Text = "&Adversary Countries...";
            this.buttonAdversaryCountries.UseVisualStyleBackColor = true;
            this.buttonAdversaryCountries.Click += new System.EventHandler(this.buttonAdversaryCountries_Click);
            // 
            // buttonSpamIPAddresses
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonSpamIPAddresses, "SBOptionsDialog.htm#buttonSpamIPAddresses");
            this.helpProviderOptions.SetHelpNavigator(this.buttonSpamIPAddresses, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonSpamIPAddresses.Location = new System.Drawing.Point(362, 84);
            this.buttonSpamIPAddresses.Name = "buttonSpamIPAddresses";
            this.helpProviderOptions.SetShowHelp(this.buttonSpamIPAddresses, true);
            this.buttonSpamIPAddresses.Size = new System.Drawing.Size(129, 30);
            this.buttonSpamIPAddresses.TabIndex = 7;
            this.buttonSpamIPAddresses.Text = "S&pam I.P. Addresses...";
            this.buttonSpamIPAddresses.UseVisualStyleBackColor = true;
            this.buttonSpamIPAddresses.Click += new System.EventHandler(this.buttonSpamIPAddresses_Click);
            // 
            // buttonEnemiesList
            // 
            this.helpProviderOptions.SetHelpKeyword(this.buttonEnemiesList, "SBOptionsDialog.htm#buttonEnemiesList");
            this.helpProviderOptions.SetHelpNavigator(this.buttonEnemiesList, System.Windows.Forms.HelpNavigator.Topic);
            this.buttonEnemiesList.Location = new System.Drawing.Point(362, 30);
            this.buttonEnemiesList.Name = "buttonEnemiesList";
            this.helpProviderOptions.SetShowHelp(this.buttonEnemiesList, true);
            this.buttonEnemiesList.Size = new System.Drawing.Size(129, 30);
            this.buttonEnemiesList.TabIndex = 6;
            this.buttonEnemiesList.Text = "&Enemies List...";
            this.buttonEnemiesList.UseVisualStyleBackColor = true;
            this.buttonEnemiesList.Click += new System.EventHandler(this.buttonEnemiesList_Click);
            // 
            // labelEnemiesList
            // 
            this.labelEnemiesList.Location = new System.Drawing.Point(6, 30);
            this.labelEnemiesList.Name = "labelEnemiesList";
            this.labelEnemiesList.Size = new System.Drawing.Size(335, 30);
            this.labelEnemiesList.TabIndex = 1;
            this.labelEnemiesList.Text = "All email messages from those you consider as enemies, foes, villians and unknown" +
                " parties are treated as spam emails.";
            // 
            // tabPageMiscellaneous
            // 
            this.tabPageMiscellaneous.Controls.Add(this.panelTrained);
            this.tabPageMiscellaneous.Location = new System.Drawing.Point(4, 22);
            this.tabPageMiscellaneous.Name = "tabPageMiscellaneous";
            this.tabPageMiscellaneous.Size = new System.Drawing.Size(516, 284);
            this.tabPageMiscellaneous.TabIndex = 3;
            this.tabPageMiscellaneous.Text = "Miscellaneous";
            this.tabPageMiscellaneous.UseVisualStyleBackColor = true;
            // 
            // panelTrained
            // 
            this.panelTrained.Controls.Add(labelTrained);
            this.panelTrained.Controls.Add(this.groupBoxTrained);
            this.panelTrained.Location = new System.Drawing.Point(8, 18);
            this.panelTrained.Name = "panelTrained";
            this.panelTrained.Size = new System.Drawing.Size(295, 177);
            this.panelTrained.TabIndex = 1;
            // 
            // groupBoxTrained
            // 
            this.groupBoxTrained.Controls.Add(this.radioButtonSpamBlazer);
            this.groupBoxTrained.Controls.Add(this.radioButtonPrevious);
            this.groupBoxTrained.Controls.Add(this.radioButtonCurrent);
            this.helpProviderOptions.SetHelpKeyword(this.groupBoxTrained, "SBOptionsDialog.htm#groupBoxTrained");
            this.helpProviderOptions.SetHelpNavigator(this.groupBoxTrained, System.Windows.Forms.HelpNavigator.Topic);
            this.groupBoxTrained.Location = new System.Drawing.Point(10, 43);
            this.groupBoxTrained.Name = "groupBoxTrained";
            this.helpProviderOptions.SetShowHelp(this.groupBoxTrained, true);
            this.groupBoxTrained.Size = new System.Drawing.Size(216, 116);
            this.groupBoxTrained.TabIndex = 0;
            this.groupBoxTrained.TabStop = false;
            this.groupBoxTrained.Text = "Training Data";
            // 
            // radioButtonSpamBlazer
            // 
            this.radioButtonSpamBlazer.AutoSize = true;
            this.radioButtonSpamBlazer.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sbcGeneralOptionsBindingSource, "OriginalTrainedData", true));
            this.helpProviderOptions.SetHelpKeyword(this.radioButtonSpamBlazer, "SBOptionsDialog.htm#radioButtonSpamBlazer");
            this.helpProviderOptions.SetHelpNavigator(this.radioButtonSpamBlazer, System.Windows.Forms.HelpNavigator.Topic);
            this.radioButtonSpamBlazer.Location = new System.Drawing.Point(19, 92);
            this.radioButtonSpamBlazer.Name = "radioButtonSpamBlazer";
            this.helpProviderOptions.SetShowHelp(this.radioButtonSpamBlazer, true);
            this.radioButtonSpamBlazer.Size = new System.Drawing.Size(162, 17);
            this.radioButtonSpamBlazer.TabIndex = 10;
            this.radioButtonSpamBlazer.TabStop = true;
            this.radioButtonSpamBlazer.Text = "Use SpamBlazer trained data";
            this.radioButtonSpamBlazer.UseVisualStyleBackColor = true;
            this.radioButtonSpamBlazer.CheckedChanged += new System.EventHandler(this.radioButtonSpamBlazer_CheckedChanged);
            // 
            // radioButtonPrevious
            // 
            this.radioButtonPrevious.AutoSize = true;
            this.radioButtonPrevious.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sbcGeneralOptionsBindingSource, "PreviousTrainedData", true));
            this.helpProviderOptions.SetHelpKeyword(this.radioButtonPrevious, "SBOptionsDialog.htm#radioButtonPrevious");
            this.helpProviderOptions.SetHelpNavigator(this.radioButtonPrevious, System.Windows.Forms.HelpNavigator.Topic);
            this.radioButtonPrevious.Location = new System.Drawing.Point(19, 60);
            this.radioButtonPrevious.Name = "radioButtonPrevious";
            this.helpProviderOptions.SetShowHelp(this.radioButtonPrevious, true);
            this.radioButtonPrevious.Size = new System.Drawing.Size(153, 17);
            this.radioButtonPrevious.TabIndex = 9;
            this.radioButtonPrevious.TabStop = true;
            this.radioButtonPrevious.Text = "Use previously trained data";
            this.radioButtonPrevious.UseVisualStyleBackColor = true;
            this.radioButtonPrevious.CheckedChanged += new System.EventHandler(this.radioButtonPrevious_CheckedChanged);
            // 
            // radioButtonCurrent
            // 
            this.radioButtonCurrent.AutoSize = true;
            this.radioButtonCurrent.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.sbcGeneralOptionsBindingSource, "CurrentTrainedData", true));
            this.helpProviderOptions.SetHelpKeyword(this.radioButtonCurrent, "SBOptionsDialog.htm#radioButtonCurrent");
            this.helpProviderOptions.SetHelpNavigator(this.radioButtonCurrent, System.Windows.Forms.HelpNavigator.Topic);
            this.radioButtonCurrent.Location = new System.Drawing.Point(19, 27);
            this.radioButtonCurrent.Name = "radioButtonCurrent";
            this.helpProviderOptions.SetShowHelp(this.radioButtonCurrent, true);
            this.radioButtonCurrent.Size = new System.Drawing.Size(146, 17);
            this.radioButtonCurrent.TabIndex = 8;
            this.radioButtonCurrent.TabStop = true;
            this.radioButtonCurrent.Text = "Use currently trained data";
            this.radioButtonCurrent.UseVisualStyleBackColor = true;
            this.radioButtonCurrent.CheckedChanged += new System.EventHandler(this.radioButtonCurrent_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(361, 201);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 30);
            this.button1.TabIndex = 7;
            this.button1.Text = "My Mailing Lists...";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 201);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(333, 41);
            this.label1.TabIndex = 6;
            this.label1.Text = "All email messages that are addressed to my chosen mailing lists (these are maili" +
                "ng lists contained in the \"To\" field) are treated as legitimate emails.";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(361, 129);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(129, 30);
            this.button2.TabIndex = 5;
            this.button2.Text = "My Email Addresses...";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(333, 41);
            this.label2.TabIndex = 4;
            this.label2.Text = "All email messages that are addressed to my chosen email addresses (these are ema" +
                "il addresses contained in the \"To\" field) are treated as legitimate emails.";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(361, 74);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(129, 30);
            this.button3.TabIndex = 3;
            this.button3.Text = "I.P. Addresses...";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(335, 30);
            this.label3.TabIndex = 2;
            this.label3.Text = "All email messages from selected I.P. Addresses are treated as legitimate emails" +
                ".";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(361, 20);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(129, 30);
            this.button4.TabIndex = 1;
            this.button4.Text = "Buddies List...";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(338, 30);
            this.label4.TabIndex = 0;
            this.label4.Text = "All email messages from chosen associates, cohorts, friends, family members and k" +
                "nown parties are treated as legitimate emails.";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(361, 201);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(129, 30);
            this.button5.TabIndex = 7;
            this.button5.Text = "My Mailing Lists...";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 201);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(333, 41);
            this.label5.TabIndex = 6;
            this.label5.Text = "All email messages that are addressed to my chosen mailing lists (these are maili" +
                "ng lists contained in the \"To\" field) are treated as legitimate emails.";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(361, 129);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(129, 30);
            this.button6.TabIndex = 5;
            this.button6.Text = "My Email Addresses...";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(333, 41);
            this.label6.TabIndex = 4;
            this.label6.Text = "All email messages that are addressed to my chosen email addresses (these are ema" +
                "il addresses contained in the \"To\" field) are treated as legitimate emails.";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(361, 74);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(129, 30);
            this.button7.TabIndex = 3;
            this.button7.Text = "I.P. Addresses...";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(335, 30);
            this.label7.TabIndex = 2;
            this.label7.Text = "All email messages from selected I.P. Addresses are treated as legitimate emails" +
                ".";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(361, 20);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(129, 30);
            this.button8.TabIndex = 1;
            this.button8.Text = "Buddies List...";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(338, 30);
            this.label8.TabIndex = 0;
            this.label8.Text = "All email messages from chosen associates, cohorts, friends, family members and k" +
                "nown parties are treated as legitimate emails.";
            // 
            // helpProviderOptions
            // 
            this.helpProviderOptions.HelpNamespace = "SpamBlazerHTMLHelp.chm";
            // 
            // sbcGeneralOptionsBindingSource
            // 
            this.sbcGeneralOptionsBindingSource.DataSource = typeof(SymeTia.SB_CGeneralOptions);
            // 
            // SBOptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(524, 350);
            this.Controls.Add(this.tabControlSPOptions);
            this.Controls.Add(this.panelSPOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SBOptionsForm";
            this.Text = "SpamBlazer Options";
            this.Load += new System.EventHandler(this.SpamBlazerOptionsForm_Load);
            this.panelSPOptions.ResumeLayout(false);
            this.tabControlSPOptions.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.panelUpperPrompter.ResumeLayout(false);
            this.panelMainPrompter.ResumeLayout(false);
            this.groupBoxUserAuthorization.ResumeLayout(false);
            this.tabPageAcceptance.ResumeLayout(false);
            this.tabPageRejection.ResumeLayout(false);
            this.tabPageMiscellaneous.ResumeLayout(false);
            this.panelTrained.ResumeLayout(false);
            this.groupBoxTrained.ResumeLayout(false);
            this.groupBoxTrained.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbcGeneralOptionsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelSPOptions;
        private System.Windows.Forms.TabControl tabControlSPOptions;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageAcceptance;
        private System.Windows.Forms.TabPage tabPageRejection;
        private System.Windows.Forms.TabPage tabPageMiscellaneous;
        private System.Windows.Forms.Label labelBuddies;
        private System.Windows.Forms.Button buttonBuddies;
        private System.Windows.Forms.Label labelIPAddresses;
        private System.Windows.Forms.Button buttonIPAddresses;
        private System.Windows.Forms.Label labelSpecialAddresses;
        private System.Windows.Forms.Button buttonSpecialAddresses;
        private System.Windows.Forms.Label labelMyMailingLists;
        private System.Windows.Forms.Button buttonGroupLists;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelEnemiesList;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonAdversaryCountries;
        private System.Windows.Forms.Button buttonSpamIPAddresses;
        private System.Windows.Forms.Button buttonEnemiesList;
        private System.Windows.Forms.Button buttonPublicBlackLists;
        private System.Windows.Forms.Label labePublicBlackLists;
        private System.Windows.Forms.Label labelAdversaryCountries;
        private System.Windows.Forms.Label labelSpamIPAddresses;
        private System.Windows.Forms.Panel panelUpperPrompter;
        private System.Windows.Forms.Panel panelMainPrompter;
        private System.Windows.Forms.Panel panelLowerPrompter;
        private System.Windows.Forms.CheckBox checkBoxNotifyVirusEmail;
        private System.Windows.Forms.BindingSource sbcGeneralOptionsBindingSource;
        private System.Windows.Forms.CheckBox checkBoxNotifySpamEmail;
        private System.Windows.Forms.CheckBox checkBoxNotifyLegitimateEmail;
        private System.Windows.Forms.CheckBox checkBoxNotifyFraudulentEmail;
        private System.Windows.Forms.GroupBox groupBoxUserAuthorization;
        private System.Windows.Forms.Panel panelTrained;
        private System.Windows.Forms.GroupBox groupBoxTrained;
        private System.Windows.Forms.RadioButton radioButtonCurrent;
        private System.Windows.Forms.RadioButton radioButtonSpamBlazer;
        private System.Windows.Forms.RadioButton radioButtonPrevious;
        private System.Windows.Forms.HelpProvider helpProviderOptions;        
    }
}
