using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;

using SymeTia; // Options and lists classes
using SpamBlazer.PreProcessor; // pre-processor utilities methods
using SpamBlazer.FeatureSelection; // Symbol and symbol table builder, tokenizing and tester
using SpamBlazer.UI; // UI builder
using SpamBlazer.Dialog;

using SpamBlazerLicense.PreProcessor;

namespace SpamBlazer
{
    public partial class ThisAddIn
    {
        #region Fields
        Outlook.NameSpace m_pnameSpace;
        Outlook.Explorers m_pexplorers;

        SB_CTester m_psbcGlobalTester = new SB_CTester();
        
        List<SB_CToolBar> m_plistToolBars = new List<SB_CToolBar>();

        //SpamBlazerDataAccess
        List<string> m_plistCacheBuddiesGroups = new List<string>();
        List<string> m_plistCacheEnemies = new List<string>();
        List<string> m_plistCacheLegitimateIPAddresses = new List<string>();
        List<string> m_plistCacheSpamIPAddresses = new List<string>();
        List<string> m_plistCacheSpecialAddresses = new List<string>();
        List<string> m_plistCacheAdversaries = new List<string>();
        #endregion

        #region overloadded Outlook functions
        /// <summary>
        /// User files come first, since every later step reads them; the licence check runs last,
        /// once the toolbars whose menu items it sets exist.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            vInitialiseOutlookObjects();
            SB_CUtility.vCreateUserFiles();
            vCreateSpamBlazerFolder();
            vLoadCacheData();
            vLoadTrainedData();
            // The explorer already open gets its toolbar here; each later one through NewExplorer.
            Outlook.Explorer pexplorer = Application.ActiveExplorer();
            if (pexplorer != null)
            {
                vNewExplorerHandler(pexplorer);
            }
            m_pexplorers.NewExplorer += new Outlook.ExplorersEvents_NewExplorerEventHandler(vNewExplorerHandler);
            Application.NewMailEx += new Outlook.ApplicationEvents_11_NewMailExEventHandler(vHandleNewMailEx);
            vProcessLicense();
        }
        #endregion
        
        void vProcessLicense()
        {
            SB_CLicenseUtility.vInitialisationLicenseProcessor();
            // Menu items are enabled only for a valid licence; any other value disables them on
            // every toolbar.
            if (SB_CLicenseUtility.GetManageValidLicense == SB_EManageValidLicense.emvl_EnableMenuItems)
            {
                vEnableMenuItems();
            }
            else
            {
                vDisableMenuItems();
            }
        }
        
    }
}
