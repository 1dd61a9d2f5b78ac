/*
 * Exercises the add-in's dialogs from end to end, with Ui.Run steps pressing buttons the way a
 * user would. The tests edit the buddies list and trust a sender, save a trained-data choice in
 * Options and reload the add-in, and walk the registration check and the demo screen with a
 * licence that is refused. Each test then checks the files the dialogs wrote, where mail was
 * delivered, or the message boxes they showed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OutlookStandIn;
using SKCLNET;
using SpamBlazer.Dialog;
using SpamBlazer.PreProcessor;
using SymeTia;
using Xunit;

namespace SpamBlazer.Tests
{
    public class ScreenTests
    {
        const string Spammy = "From: Prize <friend@new.example>|To: me@example.com|Subject: Cash||Free cash! Click now, winner, claim the money offer.";

        /// <summary>Types an address over the grid's prompt row, as a user does, then presses the button.</summary>
        static Action<Form> AddBuddyAnd(string address, string button)
        {
            return editor =>
            {
                DataGridView grid = Ui.Get<DataGridView>(editor, "dataGridViewList");
                // The last row is the grid's empty new-entry row, so typing into it appends an
                // entry instead of overwriting an existing one.
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["Buddy"];
                // Passing true selects the cell's whole contents, so the typed text replaces them.
                grid.BeginEdit(true);
                grid.EditingControl.Text = address;
                // Ending the edit commits the typed value to the row before the button handler
                // reads the grid.
                grid.EndEdit();
                Ui.Click(editor, button);
            };
        }

        [Fact]
        public void TheBuddiesEditorSavesOnOkSoTheFilterTrustsTheSenderAndCancelSavesNothing()
        {
            AddIn addIn = AddIn.Start(() =>
            {
                SB_CAcceptBuddies seeded = new SB_CAcceptBuddies();
                seeded.Buddies.Add(new SB_CAcceptBuddy("old@example.org"));
                seeded.vPersist(AddIn.Path(SB_CUtility.m_stStringBuddiesListFile));
            });
            // The click opens the buddies editor from inside this step. Run's timer keeps polling
            // meanwhile and hands the editor to the next step. Options is closed only after the
            // editor returns.
            Action<Form> pressBuddies = options => { Ui.Click(options, "buttonBuddies"); options.Close(); };

            Ui.Run(addIn.Button("Options...").Execute, pressBuddies, AddBuddyAnd("nobody@new.example", "buttonCancel"));
            Ui.Run(addIn.Button("Options...").Execute, pressBuddies, AddBuddyAnd("friend@new.example", "buttonOK"));

            SB_CAcceptBuddies buddies = new SB_CAcceptBuddies();
            buddies.vFill(AddIn.Path(SB_CUtility.m_stStringBuddiesListFile));
            // Only the address confirmed with OK is added, after the seeded one. The address
            // entered before Cancel is not saved.
            Assert.Equal(new[] { "old@example.org", "friend@new.example" }, buddies.Buddies.Select(b => b.Buddy));
            OutlookMailItem mail = addIn.Mail(Spammy);
            addIn.Application.DeliverNewMail(new OutlookItem[] { mail });
            Assert.Same(addIn.Inbox, mail.Parent);
        }

        [Fact]
        public void TheOptionsDialogSavesTheTrainedDataChoiceAndTheNextStartLoadsThatPair()
        {
            AddIn addIn = AddIn.Start();
            SB_CEncoderValues current = new SB_CEncoderValues();
            current.EncoderValues.Add(new SB_CEncoderValue("LOTTERY", 1, 1.0));
            // The current feature and trained files must both exist: the feature file holds one
            // token, LOTTERY, and the trained file is copied from the original.
            current.vPersist(AddIn.Path(SB_CUtility.m_stringCurrentFeatureFile));
            System.IO.File.Copy(AddIn.Path(SB_CUtility.m_stringOriginalTrainedFile), AddIn.Path(SB_CUtility.m_stringCurrentTrainedFile), true);

            Ui.Run(addIn.Button("Options...").Execute, options =>
            {
                Ui.Get<RadioButton>(options, "radioButtonCurrent").Checked = true;
                Ui.Get<CheckBox>(options, "checkBoxNotifyFraudulentEmail").Checked = false;
                Ui.Click(options, "buttonOK");
            });

            SB_CGeneralOptions saved = new SB_CGeneralOptions();
            saved.vFill(AddIn.Path(SB_CUtility.m_stStringGeneralOptionsFile));
            Assert.Equal(SB_CGeneralOptions.SB_ETrainedData.et_CurrentTrainedData, saved.SelectedTrainedData);
            // The two flags are checked alongside the enum, so all three must agree in the saved
            // file.
            Assert.True(saved.CurrentTrainedData);
            Assert.False(saved.OriginalTrainedData);
            Assert.False(saved.NotifyFraudulentEmail);
            // Notify spam was not touched in the dialog and keeps its default of true.
            Assert.True(saved.NotifySpamEmail);
            addIn.Instance.Unload();
            // Unloading and loading again makes the add-in read the saved options. Seeing LOTTERY
            // shows the current feature file was loaded, not the original.
            addIn.Load();
            Assert.Equal(new[] { "LOTTERY" }, addIn.Instance.GlobalTesterObject.TesterEncoderValues.EncoderValues.Select(v => v.StringToken));
        }

        [Fact]
        public void TheRegistrationCheckAndTheDemoScreenShowTheRefusedLicence()
        {
            // Prepare is used instead of Start because these forms are built directly, not opened
            // from a menu.
            AddIn.Prepare();
            List<string> messages = new List<string>();
            LFile licence = new LFile();

            // Clicking btnProcess shows a message box that the third step records. The
            // registration form is then closed by hand.
            Ui.Run(() => new CheckRegistrationForm(licence).ShowDialog(), form =>
            {
                Ui.Click(form, "btnProcess");
                form.Close();
            }, Ui.Close(messages));
            Assert.Contains("Result Code             : 100", messages[0]);
            Assert.Contains("Invalid LicenseID/Password/SerialNumber", messages[0]);

            bool stillOpen = false;
            Ui.Run(() => new SoftwareKeyDemo { LFileLicense = licence }.ShowDialog(), demo =>
            {
                Assert.StartsWith("The demo of SpamBlazer 2007 has expired!", Ui.Get<Label>(demo, "lblText").Text);
                // The unlock handler is called by reflection with the demo form as sender.
                Ui.Call(demo, "cmdUnlock_Click", demo, EventArgs.Empty);
                Ui.Click(demo, "buttonActivation");
                // Taken after the activation form has been handled, to show the demo screen stays
                // open after a failed activation.
                stillOpen = demo.Visible;
                demo.Close();
            }, activate =>
            {
                Ui.Get<TextBox>(activate, "txtLicenseID").Text = "12345";
                Ui.Get<TextBox>(activate, "txtPassword").Text = "secret";
                Ui.Click(activate, "btnActivate");
                activate.Close();
            }, Ui.Close(messages));

            Assert.True(stillOpen);
            // The activation failure is the second recorded message, after the registration
            // result.
            Assert.StartsWith("Activation Failed.  ", messages[1]);
        }
    }
}
