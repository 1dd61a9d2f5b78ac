/*
 * End-to-end tests of the add-in running in the simulated mail client: start and unload, filtering
 * of delivered mail by the lists and then the classifier, the message shown when the quarantine
 * folder can no longer be found, the accept and reject commands, and the spam report. Each test
 * builds its own fixture with AddIn.Start, so files and folders are never shared between tests.
 * The two constants give one mail the shipped trained data keeps in the inbox and one it
 * quarantines; every other case is made by replacing a sender, recipient or header line in them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OutlookStandIn;
using SpamBlazer.PreProcessor;
using SymeTia;
using Xunit;

namespace SpamBlazer.Tests
{
    public class AddInTests
    {
        const string Legit = "From: Ann <ann@example.org>|To: me@example.com|Subject: Status||The project meeting and the team report follow the schedule. Thanks.";
        const string Spammy = "From: Prize <win@prize.example>|To: me@example.com|Subject: Cash||Free cash! Click now, winner, claim the money offer.";

        [Fact]
        public void StartMakesTheUserFilesTheQuarantineFoldersAndAToolbarPerExplorerAndShutdownCleansUp()
        {
            // The lists are not written first, so the start meets missing list files.
            AddIn addIn = AddIn.Start(fillEmptyLists: false);

            // The buddies list is read during start and its failure to read the missing file is
            // shown as a window.
            Assert.Contains(addIn.StartWindows, w => w.StartsWith("SB_CAcceptBuddies::vFill could not read"));
            // The last window opened during start must carry the maker's name, so it comes after
            // the read-failure messages.
            Assert.Contains("SpamBlazer Technologies", addIn.StartWindows.Last());
            // Each user file exists after start although the fixture made none, so the add-in
            // creates them itself.
            foreach (string file in SB_CUtility.m_stStringArrayUserFiles)
                Assert.True(File.Exists(addIn.UserDirectory + file + SB_CUtility.m_stStringBrasaDexExtension), file);
            // Both stores, the personal one and the archive one, get a quarantine folder.
            foreach (OutlookFolder store in addIn.Store.Folders)
                Assert.NotNull(store.Folders[SB_CUtility.m_stStringSpamBlazerFolder]);
            Assert.Equal("SpamBlazerToolBar", addIn.Explorer.Bars.List.Single().Name);
            OutlookMailItem spam = addIn.Mail(Spammy);
            // Filtering on delivery still runs with the licence refused; only the toolbar commands
            // below are disabled.
            addIn.Application.DeliverNewMail(new OutlookItem[] { spam });
            Assert.Same(addIn.Quarantine, spam.Parent);

            // An explorer opened after start still gets exactly one toolbar.
            OutlookExplorer second = (OutlookExplorer)addIn.Application.Explorers.Add(addIn.Inbox, null);
            Assert.Single(second.Bars.List);
            // Nothing passes the licence check, so the filtering commands are disabled, also on an
            // explorer opened after start.
            Assert.False(addIn.Button("Accept Sender").Reachable);
            Assert.False(addIn.Button("Spam", second).Reachable);
            Assert.False(addIn.Button("Accept Sender", second).Reachable);
            // The licence command stays reachable, so the user can still open the licence screens.
            Assert.True(addIn.Button("Manage License...", second).Reachable);

            // The temporary directory exists while the add-in is loaded and Unload removes it.
            Assert.True(Directory.Exists(SB_CUtility.GetTempDirectory));
            addIn.Instance.Unload();
            Assert.False(Directory.Exists(SB_CUtility.GetTempDirectory));
            // Unload removes the toolbar from every explorer, including the one opened after
            // start.
            Assert.Empty(addIn.Explorer.Bars.List);
            Assert.Empty(second.Bars.List);
        }

        [Fact]
        public void NewMailIsFilteredByTheListsThenByTheClassifier()
        {
            // The seed puts one entry into each list before the add-in starts, so the lists are
            // read at start.
            AddIn addIn = AddIn.Start(() =>
            {
                SB_CAcceptBuddies buddies = new SB_CAcceptBuddies();
                buddies.Buddies.Add(new SB_CAcceptBuddy("win@buddy.example"));
                buddies.vPersist(AddIn.Path(SB_CUtility.m_stStringBuddiesListFile));
                SB_CRejectEnemies enemies = new SB_CRejectEnemies();
                enemies.Enemies.Add(new SB_CRejectEnemy("ann@enemy.example"));
                enemies.vPersist(AddIn.Path(SB_CUtility.m_stStringEnemiesListFile));
                SB_CSpecialAddresses specials = new SB_CSpecialAddresses();
                specials.SpecialAddresses.Add(new SB_CSpecialAddress("deals@me.example"));
                specials.vPersist(AddIn.Path(SB_CUtility.m_stStringSpecialAddressesFile));
                SB_CIPAddresses ips = new SB_CIPAddresses();
                ips.IPAddresses.Add(new SB_CIPAddress("192.0.2.10"));
                ips.vPersist(AddIn.Path(SB_CUtility.m_stStringIPAddressesFile));
                SB_CSpamIPAddresses spamIps = new SB_CSpamIPAddresses();
                spamIps.SpamIPAddresses.Add(new SB_CSpamIPAddress("198.51.100.20"));
                spamIps.vPersist(AddIn.Path(SB_CUtility.m_stStringSpamIPAddressesFile));
            });
            // Spam text from a sender on the buddies list stays in the inbox: the accept list is
            // checked before the classifier.
            OutlookMailItem buddy = addIn.Mail(Spammy.Replace("win@prize.example", "win@buddy.example"));
            // Legitimate text from a rejected sender is quarantined.
            OutlookMailItem enemy = addIn.Mail(Legit.Replace("ann@example.org", "ann@enemy.example"));
            // Spam text sent to an address on the special list stays in the inbox.
            OutlookMailItem special = addIn.Mail(Spammy.Replace("To: me@example.com", "To: deals@me.example"));
            // A Received header naming an address on the spam IP list quarantines otherwise
            // legitimate text.
            OutlookMailItem spamRelay = addIn.Mail(Legit.Replace("|Subject", "|Received: from relay (relay [198.51.100.20])|Subject"));
            // A Received header naming an address on the IP list keeps spam text in the inbox.
            OutlookMailItem legitRelay = addIn.Mail(Spammy.Replace("|Subject", "|Received: from mx (mx [192.0.2.10])|Subject"));
            OutlookMailItem classifiedSpam = addIn.Mail(Spammy);
            OutlookMailItem classifiedLegit = addIn.Mail(Legit);
            // Cutting at the first "||" and adding it back leaves the headers with an empty body;
            // such a mail stays in the inbox.
            OutlookMailItem emptyBody = addIn.Mail(Spammy.Substring(0, Spammy.IndexOf("||")) + "||");
            OutlookMailItem noHeaders = addIn.Mail(Legit);
            // A mail with no headers at all is left where it is.
            noHeaders.Headers = null;
            // An item that is not a mail is not filtered.
            OutlookItem notMail = new OutlookItem(addIn.Store) { Subject = "Meeting request" };
            notMail.MoveTo(addIn.Inbox);

            addIn.Application.DeliverNewMail(new OutlookItem[] { buddy, enemy, special, spamRelay, legitRelay, classifiedSpam, classifiedLegit, emptyBody, noHeaders, notMail });

            // The inbox keeps the remaining items in their original order; only the three filtered
            // items leave it.
            Assert.Equal(new OutlookItem[] { buddy, special, legitRelay, classifiedLegit, emptyBody, noHeaders, notMail }, addIn.Inbox.Contents);
            Assert.Equal(new OutlookItem[] { enemy, spamRelay, classifiedSpam }, addIn.Quarantine.Contents);
        }

        [Fact]
        public void WithTheQuarantineFolderGoneNewMailRejectDebugProcessingAndEvaluationSaySoAndMoveNothing()
        {
            AddIn addIn = AddIn.Start();
            OutlookMailItem spam = addIn.Mail(Spammy);
            // Renaming the folder means lookup by its name no longer finds it, which every path
            // below must report.
            addIn.Quarantine.Name = "Renamed by the user";
            List<string> messages = new List<string>();

            messages.AddRange(Ui.CloseAll(() => addIn.Application.DeliverNewMail(new OutlookItem[] { spam })));
            addIn.Select(spam);
            messages.AddRange(Ui.CloseAll(addIn.Button("Reject Sender").Execute));
            Form processing = null;
            // The debug handler is not public, so Ui.Call invokes it by name with the mail's
            // EntryID; its processing window is captured, then closed after the message.
            Ui.Run(() => Ui.Call(addIn.Instance, "vHandleNewMailEx_DebugVersion", spam.EntryID), form => processing = form, Ui.Close(messages));
            processing.Close();
            // The queued folder answers the folder picker the evaluation dialog opens.
            addIn.Store.PickFolderAnswers.Enqueue(addIn.Inbox);
            Ui.Run(addIn.Button("Evaluate Folder...").Execute, form =>
            {
                Ui.Click(form, "buttonEvaluate");
                Ui.Click(form, "buttonStart");
                form.Close();
            }, Ui.Close(messages));

            // One message each from delivery, Reject Sender, debug processing and evaluation gives
            // four.
            Assert.Equal(4, messages.Count(m => m == "SpamBlazer does not exist, cant move selected email message(s)"));
            // None of the four paths moved the mail.
            Assert.Same(addIn.Inbox, spam.Parent);
        }

        [Fact]
        public void AcceptAndRejectAddTheSenderOnceAndMoveTheMail()
        {
            AddIn addIn = AddIn.Start();
            // The mails start in a plain folder, so moves to the inbox or quarantine can be seen.
            OutlookFolder archive = (OutlookFolder)addIn.Inbox.Root.Folders.Add("Archive", null);
            OutlookMailItem first = addIn.Mail(Legit, archive);
            OutlookMailItem second = addIn.Mail(Spammy.Replace("win@prize.example", "ann@example.org"), archive);
            OutlookMailItem spam = addIn.Mail(Spammy, archive);
            // With the current folder outside the inbox, accepting moves the mail to the inbox.
            addIn.Explorer.CurrentFolder = archive;

            addIn.Select(first);
            addIn.Button("Accept Sender").Execute();
            addIn.Select(spam);
            // Accept Domain stores "@" followed by the sender's domain rather than the full
            // address.
            addIn.Button("Accept Domain").Execute();
            addIn.Select(second);
            // The second mail has the same sender as the first, so accepting it shows the
            // duplicate message instead of adding an entry.
            List<string> messages = Ui.CloseAll(addIn.Button("Accept Sender").Execute);

            SB_CAcceptBuddies buddies = new SB_CAcceptBuddies();
            buddies.vFill(AddIn.Path(SB_CUtility.m_stStringBuddiesListFile));
            // Entries are in the order added and the duplicate did not add a third.
            Assert.Equal(new[] { "ann@example.org", "@prize.example" }, buddies.Buddies.Select(b => b.Buddy));
            Assert.StartsWith("Selected email message *** ann@example.org *** already in the buddies list", messages.Single());
            // The duplicate mail was still moved: all three reached the inbox in command order.
            Assert.Equal(new OutlookItem[] { first, spam, second }, addIn.Inbox.Contents);

            addIn.Explorer.CurrentFolder = addIn.Inbox;
            addIn.Select(spam);
            addIn.Button("Reject Sender").Execute();
            addIn.Select(first);
            // Reject Domain stores "@" plus the domain, as Accept Domain does.
            addIn.Button("Reject Domain").Execute();
            SB_CRejectEnemies enemies = new SB_CRejectEnemies();
            enemies.vFill(AddIn.Path(SB_CUtility.m_stStringEnemiesListFile));
            Assert.Equal(new[] { "win@prize.example", "@example.org" }, enemies.Enemies.Select(e => e.Enemy));
            // Rejected mail goes to the quarantine folder in command order.
            Assert.Equal(new OutlookItem[] { spam, first }, addIn.Quarantine.Contents);

            // Rejecting inside the quarantine folder changes nothing.
            addIn.Explorer.CurrentFolder = addIn.Quarantine;
            addIn.Select(spam);
            messages = Ui.CloseAll(addIn.Button("Reject Sender").Execute);
            Assert.Equal("Selected email message(s) already in the SpamBlazer folder", messages.Single());
            enemies.vFill(AddIn.Path(SB_CUtility.m_stStringEnemiesListFile));
            // The refused reject added nothing to the two entries.
            Assert.Equal(2, enemies.Enemies.Count);
            Assert.Equal(new OutlookItem[] { spam, first }, addIn.Quarantine.Contents);
        }

        [Fact]
        public void NotifySpamSendsOneReportWithTheSelectedMailsOnlyWhenConfirmed()
        {
            AddIn addIn = AddIn.Start();
            // This Received line is expected in the report body.
            OutlookMailItem one = addIn.Mail(Spammy.Replace("|Subject", "|Received: from relay (relay [198.51.100.20])|Subject"));
            OutlookMailItem two = addIn.Mail(Legit);
            two.Headers = ""; // made here, so it has no transport headers
            addIn.Select(one, two);

            // Answering No sends no report.
            Ui.Run(addIn.Button("Notify Spam").Execute, form => Ui.Click(form, "buttonNo"));
            Assert.Empty(addIn.SentItems.Contents);

            // Yes with the check box cleared sends, and turns the confirmation off for spam only.
            Ui.Run(addIn.Button("Notify Spam").Execute, form =>
            {
                Ui.Get<CheckBox>(form, "checkBoxGetConfirmation").Checked = false;
                Ui.Click(form, "buttonYes");
            });
            // Single also proves only one report was sent for two selected mails.
            OutlookMailItem report = (OutlookMailItem)addIn.SentItems.Contents.Single();
            SB_CGeneralOptions options = new SB_CGeneralOptions();
            options.vFill(AddIn.Path(SB_CUtility.m_stStringGeneralOptionsFile));
            // Only the spam confirmation was turned off; the virus one is still on.
            Assert.False(options.NotifySpamEmail);
            Assert.True(options.NotifyVirusEmail);
            // With the confirmation off, Execute runs outside Ui.Run and sends a second report at
            // once.
            addIn.Button("Notify Spam").Execute();
            Assert.Equal(2, addIn.SentItems.Contents.Count);
            Assert.Equal(SB_CUtility.m_stStringSpamEmailAddress, report.To);
            Assert.Equal(SB_CUtility.m_stStringSpamEmailSubject, report.Subject);
            // Each selected mail becomes an attachment named by its subject, in selection order.
            Assert.Equal(new[] { "Cash", "Status" }, report.MailAttachments.List.Select(a => a.DisplayName));
            Assert.Contains("Received: from relay (relay [198.51.100.20])", report.Body);
            // The mail with empty headers is described in the body by its sender address instead
            // of transport headers.
            Assert.Contains("SenderEmailAddress: ann@example.org", report.Body);
            // The first attachment's bytes decode as UTF-8 to text that includes the spam mail's
            // body.
            Assert.Contains("Free cash!", System.Text.Encoding.UTF8.GetString(report.MailAttachments.List[0].Content));
        }
    }
}
