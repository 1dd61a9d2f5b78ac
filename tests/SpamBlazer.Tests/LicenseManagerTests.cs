/*
 * Drives the licence manager from its toolbar command and checks that, with every licence check
 * refused, the status reads invalid, online and manual activation fail with messages, and the
 * add-in's commands stay disabled. Ui.Run is given one handler per window in the order they open:
 * the main form, the online activation form, its two message boxes, the manual activation form and
 * its message box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SpamBlazerLicense.PreProcessor;
using Xunit;

namespace SpamBlazer.Tests
{
    public class LicenseManagerTests
    {
        static void Type(Form form, string box, string text)
        {
            // TextBoxBase lets the helper fill any kind of text box.
            Ui.Get<TextBoxBase>(form, box).Text = text;
        }

        [Fact]
        public void FromTheMenuTheLicenceIsInvalidEveryActivationIsRefusedAndTheCommandsStayDisabled()
        {
            AddIn addIn = AddIn.Start();
            List<string> messages = new List<string>();
            string status = null;

            Ui.Run(addIn.Button("Manage License...").Execute,
                main =>
                {
                    // The status is read once on open and once after the refresh below.
                    status = Ui.Get<Label>(main, "lblStatusText").Text;
                    // The refused fresh trial stays invalid when the status is refreshed.
                    ((SpamBlazerLicense.frmMain)main).RefreshLicenseStatus();
                    status += "|" + Ui.Get<Label>(main, "lblStatusText").Text;
                    // Each button opens its activation window, handled by the next handlers in
                    // turn.
                    Ui.Click(main, "btnActivate");
                    Ui.Click(main, "btnActivateManually");
                    main.Close();
                },
                online =>
                {
                    Type(online, "txtLicenseID", "12345");
                    Type(online, "txtPassword", "secret");
                    Ui.Click(online, "btnActivate");
                    // An empty licence ID is caught before any activation is tried.
                    Type(online, "txtLicenseID", "");
                    Ui.Click(online, "btnActivate");
                    online.Close();
                },
                Ui.Close(messages),
                Ui.Close(messages),
                manual =>
                {
                    Type(manual, "txtLicenseID", "12345");
                    Type(manual, "txtPassword", "secret");
                    Ui.Click(manual, "btnGenerateRequest");
                    // The generated request text is stored with the messages, so messages[2] must
                    // hold the ID typed above.
                    messages.Add(Ui.Get<TextBox>(manual, "txtActivationRequest").Text);
                    Type(manual, "txtActivationCode", "<ActivationResponse/>");
                    Ui.Click(manual, "btnActivate");
                    manual.Close();
                },
                Ui.Close(messages));

            // Both status readings must say invalid: the opening one with its reason after two
            // spaces, the refreshed one as a fixed sentence.
            Assert.Matches("^Invalid\\.  .+\\|The license is invalid or expired\\.$", status);
            // The refused licence leaves the add-in set to disable its menu items.
            Assert.Equal(SB_EManageValidLicense.emvl_DisableMenuItems, SB_CLicenseUtility.GetManageValidLicense);
            Assert.False(addIn.Button("Notify Spam").Reachable);
            Assert.True(addIn.Button("Manage License...").Reachable);
            Assert.StartsWith("Activation Failed.", messages[0]);
            Assert.Equal("Please enter a License ID.", messages[1]);
            Assert.Contains("12345", messages[2]);
            // The manual activation's failure message carries a reason.
            Assert.StartsWith("Activation Failed.  Reason: ", messages[3]);
        }
    }
}
