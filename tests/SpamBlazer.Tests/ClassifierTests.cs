/*
 * Tests training, evaluation and the tokenizer's information gain. Sample folders are filled from
 * data files, the training dialog is driven through queued folder-picker answers and its date
 * pickers, and the trained and feature files it writes are loaded into an SB_CTester that Classify
 * runs on plain text. Classify returns 0 for text the tester places with the spam samples and 1
 * for the legitimate ones, the same category numbers the information-gain test passes to
 * vBuildSymbolTable.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OutlookStandIn;
using SpamBlazer.FeatureSelection;
using SpamBlazer.PreProcessor;
using SymeTia;
using Xunit;

namespace SpamBlazer.Tests
{
    public class ClassifierTests
    {
        static OutlookFolder FolderOfSamples(AddIn addIn, string kind)
        {
            OutlookFolder folder = (OutlookFolder)addIn.Inbox.Root.Folders.Add("Train " + kind, null);
            // Five sample files per kind, numbered 1 to 5, go into the new folder.
            for (int n = 1; n <= 5; n++) addIn.Mail(AddIn.Sample(kind, n), folder);
            return folder;
        }

        static int Classify(string body, SB_CTester tester)
        {
            // Upper-casing matches the tokens as stored, such as "WINNER".
            string text = body.ToUpper();
            SB_CTokenizer tokenizer = new SB_CTokenizer(2);
            // The tokenizer is reset and the tester's instance cleared before each run, so no
            // earlier call leaves tokens behind; then the vector is written into the tester and
            // the distance gives the class.
            tokenizer.vResetForTester();
            tokenizer.vBuildSymbolTable(ref text, 1);
            tester.vReInitialiseTestInstance();
            tokenizer.vVectoriseTester(ref tester);
            return tester.iCalTestDistance();
        }

        /// <summary>Sets a date picker and leaves it, which validates it.</summary>
        static void Pick(Form form, string picker, System.DateTime date)
        {
            DateTimePicker control = Ui.Get<DateTimePicker>(form, picker);
            control.Value = date;
            // Setting Value alone does not validate, so the picker's non-public OnValidating is
            // invoked directly.
            Ui.Call(control, "OnValidating", new System.ComponentModel.CancelEventArgs());
        }

        static void Train(AddIn addIn, OutlookFolder legitimate, OutlookFolder spam)
        {
            // The picker answers are consumed in order: the legitimate button takes the first, the
            // spam button the second.
            addIn.Store.PickFolderAnswers.Enqueue(legitimate);
            addIn.Store.PickFolderAnswers.Enqueue(spam);
            Ui.Run(addIn.Button("Execute Training...").Execute, form =>
            {
                // The samples were received from 7 Dec 2026 on; the ranges end today.
                Pick(form, "dateTimePickerLegitimateFromDate", new System.DateTime(2026, 12, 7));
                Pick(form, "dateTimePickerSpamFromDate", new System.DateTime(2026, 12, 7));
                Ui.Click(form, "buttonLegitimate");
                Ui.Click(form, "buttonSpam");
                Ui.Click(form, "buttonStart");
            });
        }

        [Fact]
        public void TrainingWritesDataTheTesterLoadsAndASecondTrainingKeepsThePreviousPair()
        {
            AddIn addIn = AddIn.Start();
            OutlookFolder legitimate = FolderOfSamples(addIn, "legitimate");
            OutlookFolder spam = FolderOfSamples(addIn, "spam");

            Train(addIn, legitimate, spam);
            // The first trained bytes are kept to compare with the previous pair after retraining.
            byte[] firstTrained = File.ReadAllBytes(AddIn.Path(SB_CUtility.m_stringCurrentTrainedFile));
            SB_CTester tester = new SB_CTester();
            tester.vLoadTrainingFeatureFiles(AddIn.Path(SB_CUtility.m_stringCurrentTrainedFile), AddIn.Path(SB_CUtility.m_stringCurrentFeatureFile));
            Assert.Equal(0, Classify("You are a winner: claim free cash now, click the offer.", tester));
            Assert.Equal(1, Classify("The team meeting on the project report follows the schedule.", tester));
            // After the first training the previous trained file is still empty.
            Assert.Empty(File.ReadAllBytes(AddIn.Path(SB_CUtility.m_stringPreviousTrainedFile)));

            // One more legitimate mail makes the second training differ from the first.
            addIn.Mail("From: a@b.example|Subject: more||Team schedule for the project meeting report agenda.", legitimate);
            Train(addIn, legitimate, spam);
            // The second training moves the first trained file into the previous slot unchanged.
            Assert.Equal(firstTrained, File.ReadAllBytes(AddIn.Path(SB_CUtility.m_stringPreviousTrainedFile)));
            Assert.NotEqual(firstTrained, File.ReadAllBytes(AddIn.Path(SB_CUtility.m_stringCurrentTrainedFile)));
            SB_CEncoderValues previousFeatures = new SB_CEncoderValues();
            previousFeatures.vFill(AddIn.Path(SB_CUtility.m_stringPreviousFeatureFile));
            // The previous feature file still holds a token learned from the spam samples in the
            // first training.
            Assert.Contains(previousFeatures.EncoderValues, v => v.StringToken == "WINNER");
        }

        [Fact]
        public void TrainingWithoutAPickedFolderShowsItsMessageAndWritesNothing()
        {
            AddIn addIn = AddIn.Start();
            List<string> messages = new List<string>();

            Ui.Run(addIn.Button("Execute Training...").Execute, form =>
            {
                // Starting with no folder picked shows a message instead of training.
                Ui.Click(form, "buttonStart");
                form.Close();
            }, Ui.Close(messages));

            Assert.Equal(new[] { "Please select legitimate folder(s)" }, messages);
            // Nothing was written, so the current trained file is still empty.
            Assert.Empty(File.ReadAllBytes(AddIn.Path(SB_CUtility.m_stringCurrentTrainedFile)));
        }

        [Fact]
        public void EvaluateMovesTodaysSpamToQuarantineAndLegitimateMailToTheInboxAndLeavesOlderMail()
        {
            AddIn addIn = AddIn.Start();
            OutlookFolder folder = (OutlookFolder)addIn.Inbox.Root.Folders.Add("Unsorted", null);
            const string spamText = "From: x@prize.example|Subject: win||Free cash for the winner, click now and claim the money offer.";
            OutlookMailItem spam = addIn.Mail(spamText, folder);
            OutlookMailItem legitimate = addIn.Mail("From: y@example.org|Subject: meeting||The project meeting: the team report and the schedule. Thanks.", folder);
            // The added Date header places this mail before today, outside the range, so it stays
            // in its folder.
            OutlookMailItem older = addIn.Mail(spamText.Replace("|Subject", "|Date: Tue, 8 Dec 2026 10:00:00 +0000|Subject"), folder);

            // The range is today alone, as the dialog opens.
            addIn.Store.PickFolderAnswers.Enqueue(folder);
            Ui.Run(addIn.Button("Evaluate Folder...").Execute, form =>
            {
                Ui.Click(form, "buttonEvaluate");
                Ui.Click(form, "buttonStart");
            });

            // Only today's spam is quarantined, and only today's legitimate mail goes to the
            // inbox.
            Assert.Equal(new OutlookItem[] { spam }, addIn.Quarantine.Contents);
            Assert.Equal(new OutlookItem[] { legitimate }, addIn.Inbox.Contents);
            Assert.Equal(new OutlookItem[] { older }, folder.Contents);
        }

        [Fact]
        public void ATokenSeenInOneCategoryGainsMoreThanOneSeenEquallyInBoth()
        {
            SB_CTokenizer tokenizer = new SB_CTokenizer(2);
            // Four rounds give eight documents, four per category: HELLO is in every one, LOTTERY
            // only in the spam ones.
            for (int i = 0; i < 4; i++)
            {
                string spam = "HELLO LOTTERY";
                string legitimate = "HELLO AGENDA";
                tokenizer.vBuildSymbolTable(ref spam, 0);
                tokenizer.vBuildSymbolTable(ref legitimate, 1);
            }
            tokenizer.vCalInfoGain();

            // The symbol table is a private field, read through Ui.Get.
            SortedDictionary<int, SB_CTokenHoldAll> table = Ui.Get<SortedDictionary<int, SB_CTokenHoldAll>>(tokenizer, "m_mapSymbolTable");
            double lottery = table.Values.Single(t => t.TokenName == "LOTTERY").InfoGain;
            double hello = table.Values.Single(t => t.TokenName == "HELLO").InfoGain;
            // With equal categories the prior entropy is 1 bit; LOTTERY's presence separates them
            // fully, so its gain is 1.
            Assert.Equal(1.0, lottery, 6);
            // HELLO appears in every document, so knowing it tells nothing and its gain is 0.
            Assert.Equal(0.0, hello, 6);
        }
    }
}
