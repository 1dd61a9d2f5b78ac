/*
 * Supplies the group addresses to the shared list editor. On load it reads the user's group
 * addresses file and returns its binding list. On OK it writes the list back and refreshes the
 * add-in's buddies-and-groups cache.
 */
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Edits the group lists (SB_CGroupAddresses).
    /// </summary>
    public class SBGroupListForm : SBListForm
    {
        private SB_CGroupAddresses m_psbcGroupAddresses = new SB_CGroupAddresses();

        public SBGroupListForm(ThisAddIn pthisApplication)
            : base(pthisApplication, "SpamBlazer - Group Lists", "Mailing lists and newsgroups in the From field: their mail is never treated as spam.")
        {
            this.Name = "SBGroupListForm";
        }

        protected override object pFillList()
        {
            m_psbcGroupAddresses.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGroupAddressesFile));
            return m_psbcGroupAddresses.GroupAddresses;
        }

        protected override void vPersistList()
        {
            m_psbcGroupAddresses.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringGroupAddressesFile));
            // The buddies list editor triggers this same cache refresh, since both lists update
            // one cache.
            m_pthisApplication.vUpdBuddiesGroupsCache();
        }
    }
}
