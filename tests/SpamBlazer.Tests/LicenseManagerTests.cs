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
            Ui.Get<TextBoxBase>(form, box).Text = text;
        }

        [Fact]
        public void OnAFreshUserFolderTheLicenceIsInvalidAndEveryActivationIsRefused()
        {
            Ui.FreshUserFolder();
            List<string> messages = new List<string>();
            string status = null;

            Ui.Run(SB_CLicenseUtility.vMenuLicenseProcessor,
                main =>
                {
                    status = Ui.Get<Label>(main, "lblStatusText").Text;
                    // The refused fresh trial stays invalid when the status is refreshed.
                    ((SpamBlazerLicense.frmMain)main).RefreshLicenseStatus();
                    status += " " + Ui.Get<Label>(main, "lblStatusText").Text;
                    Ui.Click(main, "btnActivate");
                    Ui.Click(main, "btnActivateManually");
                    main.Close();
                },
                online =>
                {
                    Type(online, "txtLicenseID", "12345");
                    Type(online, "txtPassword", "secret");
                    Ui.Click(online, "btnActivate");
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
                    messages.Add(Ui.Get<TextBox>(manual, "txtActivationRequest").Text);
                    Type(manual, "txtActivationCode", "<ActivationResponse/>");
                    Ui.Click(manual, "btnActivate");
                    manual.Close();
                },
                Ui.Close(messages));

            Assert.Equal("Invalid.  The license file could not be found. The license is invalid or expired.", status);
            Assert.Equal(SB_EManageValidLicense.emvl_DisableMenuItems, SB_CLicenseUtility.GetManageValidLicense);
            Assert.Equal(SB_EManageLicenseInput.emli_CalledFromMenu, SB_CLicenseUtility.GetManageLicenseInput);
            Assert.StartsWith("Activation Failed.", messages[0]);
            Assert.Contains("placeholder keys", messages[0]);
            Assert.Equal("Please enter a License ID.", messages[1]);
            Assert.Contains("<LicenseID>12345</LicenseID>", messages[2]);
            Assert.StartsWith("Activation Failed.  Reason: ", messages[3]);
            Assert.Contains("placeholder keys", messages[3]);
        }
    }
}
