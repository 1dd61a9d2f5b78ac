/*
 * Drives the add-in through its menu and its debug entry point. One test opens the About box and
 * reads its product and version labels. The other classifies a spam and a legitimate mail, first
 * through a direct reflective call and then through SBProcessForm shown modally, and checks which
 * folder each mail ends up in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OutlookStandIn;
using Xunit;

namespace SpamBlazer.Tests
{
    public class MenuTests
    {
        [Fact]
        public void TheAboutBoxOpensFromTheMenuWithoutALicence()
        {
            AddIn addIn = AddIn.Start();
            string product = null;

            // The button is checked as reachable before Execute is run, so a hidden menu entry
            // fails here instead of during Ui.Run.
            Assert.True(addIn.Button("About SpamBlazer").Reachable);
            Ui.Run(addIn.Button("About SpamBlazer").Execute, about =>
            {
                // The labels are read before okButton is clicked, because clicking okButton closes
                // the window.
                product = Ui.Get<Label>(about, "labelProductName").Text + " " + Ui.Get<Label>(about, "labelVersion").Text;
                Ui.Click(about, "okButton");
            });

            Assert.Equal("SpamBlazer Version 1.0.0.0", product);
        }

        [Fact]
        public void TheDebugProcessingFormClassifiesTheNewMailInAWindow()
        {
            AddIn addIn = AddIn.Start();
            OutlookMailItem spam = addIn.Mail("From: x@prize.example|Subject: win||Free cash for the winner, click now and claim the money offer.");
            OutlookMailItem legitimate = addIn.Mail("From: y@example.org|Subject: meeting||The project meeting: the team report and the schedule. Thanks.");

            // The handler is non-public and is called by reflection. It takes the new mails'
            // EntryIDs joined by commas, the same shape as the list it receives for new mail.
            Ui.Call(addIn.Instance, "vHandleNewMailEx_DebugVersion", spam.EntryID + "," + legitimate.EntryID);

            Assert.Equal(new OutlookItem[] { spam }, addIn.Quarantine.Contents);
            Assert.Equal(new OutlookItem[] { legitimate }, addIn.Inbox.Contents);
            // No form may still be visible after the direct call, so this debug path has left no
            // window open.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);

            // Shown modally, it works once shown and closes itself.
            OutlookMailItem more = addIn.Mail("From: z@prize.example|Subject: win||Free cash for the winner, click now and claim the money offer.");
            string id = more.EntryID;
            // The constructor takes the id by ref, so it needs a local variable. No steps are
            // given to Run, so a window still visible when the 50 ms timer polls counts as
            // unexpected: the form must classify the mail and close itself first.
            Ui.Run(() => new SpamBlazer.Dialog.SBProcessForm(addIn.Instance, ref id).ShowDialog());
            Assert.Same(addIn.Quarantine, more.Parent);
        }
    }
}
