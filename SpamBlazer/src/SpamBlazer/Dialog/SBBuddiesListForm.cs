/*
 * Supplies the buddies list to the shared list editor. On load it reads the user's buddies file
 * and returns its binding list. On OK it writes the list back and refreshes the add-in's
 * buddies-and-groups cache.
 */
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Edits the buddies list (SB_CAcceptBuddies).
    /// </summary>
    public class SBBuddiesListForm : SBListForm
    {
        private SB_CAcceptBuddies m_psbcBuddies = new SB_CAcceptBuddies();

        public SBBuddiesListForm(ThisAddIn pthisApplication)
            : base(pthisApplication, "SpamBlazer - Buddies List", "Trusted sender addresses: their mail is never treated as spam.")
        {
            this.Name = "SBBuddiesListForm";
        }

        protected override object pFillList()
        {
            m_psbcBuddies.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringBuddiesListFile));
            return m_psbcBuddies.Buddies;
        }

        protected override void vPersistList()
        {
            m_psbcBuddies.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringBuddiesListFile));
            // The group list editor refreshes this same cache, so both lists feed it.
            m_pthisApplication.vUpdBuddiesGroupsCache();
        }
    }
}
