/*
 * Supplies the public black list sites to the shared list editor. On load it reads the user's
 * public black lists file and returns its binding list. On OK it writes the list back.
 */
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Edits the public black lists (SB_CPublicBlackLists).
    /// </summary>
    public class SBPublicBlackListsForm : SBListForm
    {
        private SB_CPublicBlackLists m_psbcPublicBlackLists = new SB_CPublicBlackLists();

        /// <summary>
        /// Passes no add-in, because vPersistList here refreshes no cache and never reads
        /// m_pthisApplication.
        /// </summary>
        public SBPublicBlackListsForm()
            : base(null, "SpamBlazer - Public Black Lists", "Public black list sites; tick a site to use it.")
        {
            this.Name = "SBPublicBlackListsForm";
        }

        protected override object pFillList()
        {
            m_psbcPublicBlackLists.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringPublicBlackListsFile));
            return m_psbcPublicBlackLists.PublicBlackLists;
        }

        protected override void vPersistList()
        {
            m_psbcPublicBlackLists.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringPublicBlackListsFile));
        }
    }
}
