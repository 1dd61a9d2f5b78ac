/*
 * Supplies the special To-field addresses to the shared list editor. On load it reads the user's
 * special addresses file and returns its binding list. On OK it writes the list back and refreshes
 * the add-in's special addresses cache.
 */
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Edits the special addresses (SB_CSpecialAddresses).
    /// </summary>
    public class SBSpecialAddressesForm : SBListForm
    {
        /// <summary>
        /// Filled on load and written from on OK. Cancel leaves the file unchanged, since
        /// vPersistList is not called.
        /// </summary>
        private SB_CSpecialAddresses m_psbcSpecialAddresses = new SB_CSpecialAddresses();

        public SBSpecialAddressesForm(ThisAddIn pthisApplication)
            : base(pthisApplication, "SpamBlazer - Special Addresses", "Special addresses in the To field: mail sent to one of them is never treated as spam.")
        {
            this.Name = "SBSpecialAddressesForm";
        }

        protected override object pFillList()
        {
            m_psbcSpecialAddresses.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringSpecialAddressesFile));
            return m_psbcSpecialAddresses.SpecialAddresses;
        }

        protected override void vPersistList()
        {
            m_psbcSpecialAddresses.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringSpecialAddressesFile));
            m_pthisApplication.vUpdSpecialAddressesCache();
        }
    }
}
