/*
 * Tests three behaviours of the SpamBlazer list stores. Each store's vPersist followed by vFill on
 * a fresh instance brings back the saved entries. A file the stores cannot read leaves an
 * instance's defaults and entries in place and shows one message per failed vFill. The shared
 * binding list sorts through its IBindingList interface. The round-trip test reuses one temporary
 * file for every store, and the unreadable-file test drives its message boxes through Ui.Run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SpamBlazer.PreProcessor;
using SymeTia;
using Xunit;

namespace SpamBlazer.Tests
{
    public class ListStoreTests
    {
        /// <summary>
        /// Path.GetTempFileName creates an empty file with a unique name and returns its path, so
        /// each test starts from a file that exists but holds nothing.
        /// </summary>
        static string NewFile()
        {
            return Path.GetTempFileName();
        }

        [Fact]
        public void EveryListStoreRoundTripsThroughItsEncryptedFile()
        {
            // One file serves every store below, so each Single() assertion relies on a vPersist
            // replacing what the previous store wrote rather than adding to it.
            string file = NewFile();

            SB_CAcceptBuddies buddies = new SB_CAcceptBuddies();
            buddies.Buddies.Add(new SB_CAcceptBuddy("friend@example.org"));
            buddies.vPersist(file);
            SB_CAcceptBuddies buddiesRead = new SB_CAcceptBuddies();
            buddiesRead.vFill(file);
            Assert.Equal("friend@example.org", buddiesRead.Buddies.Single().Buddy);
            // CreationDate is set by the writing instance, not by the test, so equality here shows
            // the stored date is read back, not recreated at fill time.
            Assert.Equal(buddies.CreationDate, buddiesRead.CreationDate);
            // Reading the raw file as text and not finding the address shows the entry is not
            // stored in plain text.
            Assert.DoesNotContain("friend@example.org", File.ReadAllText(file));

            SB_CRejectEnemies enemies = new SB_CRejectEnemies();
            enemies.Enemies.Add(new SB_CRejectEnemy("foe@example.net"));
            enemies.vPersist(file);
            SB_CRejectEnemies enemiesRead = new SB_CRejectEnemies();
            enemiesRead.vFill(file);
            Assert.Equal("foe@example.net", enemiesRead.Enemies.Single().Enemy);

            SB_CIPAddresses ips = new SB_CIPAddresses();
            ips.IPAddresses.Add(new SB_CIPAddress("10.0.0.1"));
            ips.vPersist(file);
            SB_CIPAddresses ipsRead = new SB_CIPAddresses();
            ipsRead.vFill(file);
            Assert.Equal("10.0.0.1", ipsRead.IPAddresses.Single().IPAddress);

            SB_CSpamIPAddresses spamIps = new SB_CSpamIPAddresses();
            spamIps.SpamIPAddresses.Add(new SB_CSpamIPAddress("10.0.0.2"));
            spamIps.vPersist(file);
            SB_CSpamIPAddresses spamIpsRead = new SB_CSpamIPAddresses();
            spamIpsRead.vFill(file);
            Assert.Equal("10.0.0.2", spamIpsRead.SpamIPAddresses.Single().SpamIPAddress);

            SB_CSpecialAddresses specials = new SB_CSpecialAddresses();
            specials.SpecialAddresses.Add(new SB_CSpecialAddress("me+list@example.org"));
            specials.vPersist(file);
            SB_CSpecialAddresses specialsRead = new SB_CSpecialAddresses();
            specialsRead.vFill(file);
            Assert.Equal("me+list@example.org", specialsRead.SpecialAddresses.Single().SpecialAddress);

            SB_CGroupAddresses groups = new SB_CGroupAddresses();
            groups.GroupAddresses.Add(new SB_CGroupAddress("list@example.org"));
            groups.vPersist(file);
            SB_CGroupAddresses groupsRead = new SB_CGroupAddresses();
            groupsRead.vFill(file);
            Assert.Equal("list@example.org", groupsRead.GroupAddresses.Single().GroupAddress);

            SB_CRejectedCountries countries = new SB_CRejectedCountries();
            // The boolean is read back as RejectedCountryChecked below, so the checked flag is
            // persisted along with the name.
            countries.RejectedCountries.Add(new SB_CRejectedCountry("Andorra", ".ad", true));
            countries.vPersist(file);
            SB_CRejectedCountries countriesRead = new SB_CRejectedCountries();
            countriesRead.vFill(file);
            Assert.Equal("Andorra", countriesRead.RejectedCountries.Single().Country);
            Assert.True(countriesRead.RejectedCountries.Single().RejectedCountryChecked);

            SB_CPublicBlackLists blackLists = new SB_CPublicBlackLists();
            blackLists.PublicBlackLists.Add(new SB_CPublicBlackList("bl.example.org", true));
            blackLists.vPersist(file);
            SB_CPublicBlackLists blackListsRead = new SB_CPublicBlackLists();
            blackListsRead.vFill(file);
            Assert.Equal("bl.example.org", blackListsRead.PublicBlackLists.Single().PublicBlackList);
            Assert.True(blackListsRead.PublicBlackLists.Single().PublicBlackListChecked);

            SB_CGeneralOptions options = new SB_CGeneralOptions();
            // Only NotifySpamEmail and SelectedTrainedData are changed, so the NotifyVirusEmail
            // check below shows an untouched default also comes back as true.
            options.NotifySpamEmail = false;
            options.SelectedTrainedData = SB_CGeneralOptions.SB_ETrainedData.et_PreviousTrainedData;
            options.vPersist(file);
            SB_CGeneralOptions optionsRead = new SB_CGeneralOptions();
            optionsRead.vFill(file);
            Assert.False(optionsRead.NotifySpamEmail);
            Assert.True(optionsRead.NotifyVirusEmail);
            Assert.Equal(SB_CGeneralOptions.SB_ETrainedData.et_PreviousTrainedData, optionsRead.SelectedTrainedData);

            SB_CEncoderValues values = new SB_CEncoderValues();
            values.EncoderValues.Add(new SB_CEncoderValue("FREE", 7, 0.25));
            values.vPersist(file);
            SB_CEncoderValues valuesRead = new SB_CEncoderValues();
            valuesRead.vFill(file);
            SB_CEncoderValue value = valuesRead.EncoderValues.Single();
            // Comparing two object arrays puts the token, the coded key and the info gain in one
            // assertion, so a mismatch in any of the three fails it.
            Assert.Equal(new object[] { "FREE", 7, 0.25 }, new object[] { value.StringToken, value.CodedKey, value.InfoGain });
        }

        [Fact]
        public void AnUnreadableFileShowsAMessageAndLeavesTheDefaults()
        {
            string file = NewFile();
            // Plain text in place of what vPersist writes makes both vFill calls below fail.
            File.WriteAllText(file, "not an encrypted list");
            List<string> messages = new List<string>();
            SB_CGeneralOptions options = new SB_CGeneralOptions();
            SB_CAcceptBuddies buddies = new SB_CAcceptBuddies();
            // A buddy added before the failed fill is checked afterwards to show that a failed
            // read does not clear entries already held.
            buddies.Buddies.Add(new SB_CAcceptBuddy("kept@example.org"));

            // Each failed vFill is expected to open one message box, and each Close step records
            // its text and closes it. A third window would reach Run's fallback and fail the test
            // as unexpected.
            Ui.Run(() => { options.vFill(file); buddies.vFill(file); }, Ui.Close(messages), Ui.Close(messages));

            Assert.Equal(2, messages.Count);
            // The message starts with the class, the method and the path it tried, so the first
            // box belongs to the options store.
            Assert.StartsWith("SB_CGeneralOptions::vFill could not read " + file, messages[0]);
            Assert.True(options.NotifySpamEmail);
            // These are the values a new SB_CGeneralOptions holds: spam notification on and the
            // original trained data selected.
            Assert.Equal(SB_CGeneralOptions.SB_ETrainedData.et_OriginalTrainedData, options.SelectedTrainedData);
            Assert.Equal("kept@example.org", buddies.Buddies.Single().Buddy);
        }

        [Fact]
        public void TheBindingListSortsAscendingAndDescending()
        {
            SB_CGBindingList<SB_CAcceptBuddy> list = new SB_CGBindingList<SB_CAcceptBuddy>();
            foreach (string address in new[] { "b@x", "c@x", "a@x" }) list.Add(new SB_CAcceptBuddy(address));
            // Sorting is called through the interface, the way a bound grid would call it.
            IBindingList bindingList = list;
            // The descriptor is looked up by property name, so it only works while SB_CAcceptBuddy
            // exposes a public property called Buddy.
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(SB_CAcceptBuddy))["Buddy"];

            bindingList.ApplySort(property, ListSortDirection.Ascending);
            // The list is enumerated after sorting, so ApplySort reorders the items the list
            // itself holds: b, c, a becomes a, b, c.
            Assert.Equal(new[] { "a@x", "b@x", "c@x" }, list.Select(b => b.Buddy));
            Assert.True(bindingList.IsSorted);

            bindingList.ApplySort(property, ListSortDirection.Descending);
            Assert.Equal(new[] { "c@x", "b@x", "a@x" }, list.Select(b => b.Buddy));
            // SortDirection reports the direction of the most recent ApplySort.
            Assert.Equal(ListSortDirection.Descending, bindingList.SortDirection);
        }
    }
}
