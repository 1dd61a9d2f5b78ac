/*
 * Supplies the spam relay IP addresses to the shared list editor. On load it reads the user's spam
 * IP addresses file and returns its binding list. On OK it writes the file and then refreshes the
 * add-in's spam IP addresses cache.
 */
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Edits the spam ip addresses (SB_CSpamIPAddresses).
    /// </summary>
    public class SBSpamIPAddressesForm : SBListForm
    {
        private SB_CSpamIPAddresses m_psbcSpamIPAddresses = new SB_CSpamIPAddresses();

        public SBSpamIPAddressesForm(ThisAddIn pthisApplication)
            : base(pthisApplication, "SpamBlazer - Spam IP Addresses", "Spam relay IP addresses: mail that first entered through one of them goes to the SpamBlazer folder.")
        {
            this.Name = "SBSpamIPAddressesForm";
        }

        protected override object pFillList()
        {
            m_psbcSpamIPAddresses.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringSpamIPAddressesFile));
            return m_psbcSpamIPAddresses.SpamIPAddresses;
        }

        protected override void vPersistList()
        {
            m_psbcSpamIPAddresses.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringSpamIPAddressesFile));
            // This uses the add-in given to the constructor, so that add-in must not be null.
            m_pthisApplication.vUpdSpamIPAddressesCache();
        }
    }
}
