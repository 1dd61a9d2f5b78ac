/*
 * Plugs the rejected-countries list into the shared list editor. On load, the base form calls
 * pFillList, which reads the user's adversary countries file. On OK, it calls vPersistList, which
 * writes the file back and refreshes the add-in's adversaries cache.
 */
using SymeTia;
using SpamBlazer.PreProcessor;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Edits the adversary countries (SB_CRejectedCountries).
    /// </summary>
    public class SBAdversaryCountriesForm : SBListForm
    {
        private SB_CRejectedCountries m_psbcRejectedCountries = new SB_CRejectedCountries();

        public SBAdversaryCountriesForm(ThisAddIn pthisApplication)
            : base(pthisApplication, "SpamBlazer - Adversary Countries", "Countries whose mail is rejected; tick a country to reject it.")
        {
            this.Name = "SBAdversaryCountriesForm";
        }

        protected override object pFillList()
        {
            m_psbcRejectedCountries.vFill(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringAdversaryCountriesFile));
            return m_psbcRejectedCountries.RejectedCountries;
        }

        protected override void vPersistList()
        {
            m_psbcRejectedCountries.vPersist(SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stStringAdversaryCountriesFile));
            // The cache is refreshed after the file is written, each time OK is pressed.
            m_pthisApplication.vUpdAdversariesCache();
        }
    }
}
