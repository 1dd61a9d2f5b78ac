/*
 * Holds fixed licensing settings (a product number, three key strings, a trial length, one license
 * and three trial file names, an alias count, a match count and a check-in interval) and exposes
 * each through a read-only static property. Two static fields hold shared state for the whole
 * process. The two public entry points first record whether they were called at initialization or
 * from a menu, then open a modal frmMain. Because the mode is written before the dialog opens,
 * code running while it is shown can read GetManageLicenseInput to tell the two cases apart.
 */
using Microsoft.Win32;

using System.Security.Principal;
using System.Security.AccessControl;



using System.Windows.Forms;



namespace SpamBlazerLicense.PreProcessor
{
    public static class SB_CLicenseUtility
    {
        private const int m_iConstMyProductID = 182296;
        private const string m_stStringMyEncryptionKeyID = "<encryption-key-id>";
        private const int m_iConstMinIdentifierMatches = 1;
        private const string m_stStringMyClientKey = "<client-key>";
        private const string m_stStringMyServerKey = "<server-key>";
        private const int m_iConstTrialDays = 15;
        private const int m_iConstAliasesRequired = 1;
        private const string m_stringConstLicenseFile = "SpamBlazer2010License.xml";
        private const string m_stringConstTrialLicenseFile = "SpamBlazer2010CheckLicense.xml";
        private const string m_stringConstFirstTrialLicenseAliasFile = "SpamBlazer2010CheckLicenseOnce.xml";
        private const string m_stringConstSecondTrialLicenseAliasFile = "SpamBlazer2010CheckLicenseTwice.xml";
        private const int m_iConstServerCheckInFrequency = 7;

        /// <summary>
        /// Starts as emli_ImpossibleLicenseInput, and only the two public entry points change it,
        /// so reading GetManageLicenseInput before either has run returns this initial value.
        /// </summary>
        private static SB_EManageLicenseInput m_stEmanageLicenseInput = SB_EManageLicenseInput.emli_ImpossibleLicenseInput;
        /// <summary>
        /// Starts as emvl_DisableMenuItems; unlike the input mode it has a public setter, so any
        /// caller can change it and every reader sees the latest write.
        /// </summary>
        private static SB_EManageValidLicense m_stEmanageValidLicense = SB_EManageValidLicense.emvl_DisableMenuItems;

        public static int GetSpamBlazerProductID
        {
            get
            {
                return SB_CLicenseUtility.m_iConstMyProductID;
            }
        }

        public static string GetSpamBlazerClientKey
        {
            get
            {
                return SB_CLicenseUtility.m_stStringMyClientKey;
            }
        }

        public static string GetSpamBlazerEncryptionKey
        {
            get
            {
                return SB_CLicenseUtility.m_stStringMyEncryptionKeyID;
            }
        }

        public static string GetSpamBlazerServerKey
        {
            get
            {
                return SB_CLicenseUtility.m_stStringMyServerKey;
            }
        }

        public static int GetServerCheckInFrequency
        {
            get
            {
                return SB_CLicenseUtility.m_iConstServerCheckInFrequency;
            }
        }

        public static int GetSpamBlazerMinIdentifierMatches
        {
            get
            {                
                return SB_CLicenseUtility.m_iConstMinIdentifierMatches;
            }
        }

        public static int GetSpamBlazerTrialDays
        {
            get
            {
                return SB_CLicenseUtility.m_iConstTrialDays;
            }
        }

        public static int GetSpamBlazerAliasesRequired
        {
            get
            {
                return SB_CLicenseUtility.m_iConstAliasesRequired;
            }
        }

        public static string GetSpamBlazerLicenseFile
        {
            get
            {
                return SB_CLicenseUtility.m_stringConstLicenseFile;
            }
        }

        public static string GetSpamBlazerTrialLicenseFile
        {
            get
            {
                return SB_CLicenseUtility.m_stringConstTrialLicenseFile;
            }
        }

        public static string GetSpamBlazerFirstTrialAlias
        {
            get
            {
                return SB_CLicenseUtility.m_stringConstFirstTrialLicenseAliasFile;
            }
        }

        public static string GetSpamBlazerSecondTrialAlias
        {
            get
            {
                return SB_CLicenseUtility.m_stringConstSecondTrialLicenseAliasFile;
            }
        }

        /// <summary>
        /// There is no setter here, so the mode can change only through
        /// vInitialisationLicenseProcessor or vMenuLicenseProcessor.
        /// </summary>
        public static SB_EManageLicenseInput GetManageLicenseInput
        {
            get
            {
                return m_stEmanageLicenseInput;
            }
        }

        public static SB_EManageValidLicense GetManageValidLicense
        {
            get
            {
                return m_stEmanageValidLicense;
            }

            set
            {
                m_stEmanageValidLicense = value;
            }
        }

        /// <summary>
        /// Each call creates a new frmMain and shows it with ShowDialog, so the caller is blocked
        /// until the dialog closes.
        /// </summary>
        private static void vLicenseProcessor()
        {
            frmMain theFrm = new frmMain();

            theFrm.ShowDialog();
        }

        public static void vInitialisationLicenseProcessor()
        {
            // This is set before the dialog opens so the mode is already in place while it is
            // shown.
            m_stEmanageLicenseInput = SB_EManageLicenseInput.emli_CalledAtInitialization;

            vLicenseProcessor();
        }

        public static void vMenuLicenseProcessor()
        {
            // The value stays set after the dialog closes, until the other entry point overwrites
            // it.
            m_stEmanageLicenseInput = SB_EManageLicenseInput.emli_CalledFromMenu;

            vLicenseProcessor();
        }
    }//class SB_CLicenseUtility
}//namespace SpamBlazerLicense.PreProcessor
