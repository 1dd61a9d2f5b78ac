/*
 * Supplies the trusted relay IP addresses to the shared list editor. On load it reads the user's
 * IP addresses file and returns its binding list. On OK it writes the list back and refreshes the
 * add-in's legitimate IP addresses cache.
 */
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Edits the ip addresses (SB_CIPAddresses).
    /// </summary>
    public class SBIPAddressesForm : SBListForm
    {
        private SB_CIPAddresses m_psbcIPAddresses = new SB_CIPAddresses();

        public SBIPAddressesForm(ThisAddIn pthisApplication)
            : base(pthisApplication, "SpamBlazer - IP Addresses", "Trusted relay IP addresses: mail that first entered through one of them goes to the Inbox.")
        {
            this.Name = "SBIPAddressesForm";
        }

        protected override object pFillList()
        {
            m_psbcIPAddresses.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringIPAddressesFile));
            return m_psbcIPAddresses.IPAddresses;
        }

        protected override void vPersistList()
        {
            m_psbcIPAddresses.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringIPAddressesFile));
            // This cache is separate from the spam IP addresses cache, which its own editor
            // refreshes.
            m_pthisApplication.vUpdLegitimateIPAddressesCache();
        }
    }
}
