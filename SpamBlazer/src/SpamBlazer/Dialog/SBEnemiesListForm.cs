/*
 * Supplies the enemies list to the shared list editor. On load it reads the user's enemies file
 * and returns its binding list. On OK the base form calls vPersistList, which writes the file and
 * then refreshes the add-in's enemies cache.
 */
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Edits the enemies list (SB_CRejectEnemies).
    /// </summary>
    public class SBEnemiesListForm : SBListForm
    {
        /// <summary>
        /// Each form has one instance, which is filled on load and persisted from on OK.
        /// </summary>
        private SB_CRejectEnemies m_psbcEnemies = new SB_CRejectEnemies();

        public SBEnemiesListForm(ThisAddIn pthisApplication)
            : base(pthisApplication, "SpamBlazer - Enemies List", "Rejected sender addresses: their mail goes to the SpamBlazer folder.")
        {
            this.Name = "SBEnemiesListForm";
        }

        protected override object pFillList()
        {
            m_psbcEnemies.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringEnemiesListFile));
            return m_psbcEnemies.Enemies;
        }

        protected override void vPersistList()
        {
            m_psbcEnemies.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringEnemiesListFile));
            m_pthisApplication.vUpdEnemiesCache();
        }
    }
}
