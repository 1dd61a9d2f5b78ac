/*
 * Holds the constants and shared state used across the application: file base names, folder names,
 * the key and IV strings used by the encrypted list classes, reporting addresses and category
 * codes. vCreateUserFiles must run before the path members are useful. It reads APPDATA from the
 * current user's registry, builds and creates the user and temp folders, and fills the
 * name-to-path map that stringGetUserFileFullPath reads. It also creates any missing user file as
 * an empty file. Until that call, GetUserDirectory and GetTempDirectory return null and the map
 * lookup throws; vDeleteTempDir removes the temp folder built by that same call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SpamBlazer.PreProcessor
{
    /*--- This is the Utility Class in which static data members all the various 
     * BrasaDex classes need belong. These stuff are used in main 
     * processing in many places by several types of objects including all Form objects. ---*/

    //---
    public static class SB_CUtility
    {
        /// <summary>
        /// The list classes turn this string and the IV below into bytes with ASCII and pass them
        /// to Rijndael, so their byte lengths must stay valid Rijndael key and block sizes, and any
        /// change leaves files written with the old values unreadable.
        /// </summary>
        public static string m_stEncryptionKey = "KEY_PLACEHOLDER_";
        public static string m_stEncryptionIV = "IV_PLACEHOLDER__";

        /*--- BrasaDex stuff ---*/
        //---
        public static string m_stStringInboxFolder = "Inbox";
        public static string m_stStringSpamBlazerCaption = "BrasaDex Technologies";
        public static string m_stStringSpamBlazerFolder = "BrasaDex";
        public static string m_stStringBrasaDexHeader = "BrasaDex Technologies";

       
        //---
        public static string m_stStringGeneralOptionsFile = "sbGeneralOptions";
        public static string m_stStringBuddiesListFile = "sbBuddiesLists";
        public static string m_stStringIPAddressesFile = "sbIPAddresses";
        public static string m_stStringSpecialAddressesFile = "sbSpecialAddresses";
        public static string m_stStringGroupAddressesFile = "sbGroupAddressesLists";
        public static string m_stStringEnemiesListFile = "sbEnemiesLists";
        public static string m_stStringSpamIPAddressesFile = "sbSpamIPAddresses";
        public static string m_stStringAdversaryCountriesFile = "sbAdversaryCountries";
        public static string m_stStringPublicBlackListsFile = "sbPublicBlackLists";
        public static string m_stringCurrentTrainedFile = "sbCurrentTrained";
        public static string m_stringOriginalTrainedFile = "sbOriginalTrained";
        public static string m_stringPreviousTrainedFile = "sbPreviousTrained";
        public static string m_stringCurrentFeatureFile = "sbCurrentFeature";
        public static string m_stringOriginalFeatureFile = "sbOriginalFeature";
        public static string m_stringPreviousFeatureFile = "sbPreviousFeature";
        public static string m_stringLogFile = "sbLog";

        //---
        public static string m_stStringBrasaDexExtension = ".kum";
        /// <summary>
        /// Static initializers run in textual order, so every name used here must be declared above
        /// this array or its slot would hold null; vCreateUserFiles adds each entry as a dictionary
        /// key, so the names must also stay unique.
        /// </summary>
        public static string[] m_stStringArrayUserFiles = {m_stStringGeneralOptionsFile,
                                                           m_stStringBuddiesListFile,
                                                           m_stStringIPAddressesFile, 
                                                           m_stStringSpecialAddressesFile,
                                                           m_stStringGroupAddressesFile,
                                                           m_stStringEnemiesListFile,
                                                           m_stStringSpamIPAddressesFile,
                                                           m_stStringAdversaryCountriesFile,
                                                           m_stStringPublicBlackListsFile,
                                                           m_stringCurrentTrainedFile,
                                                           m_stringOriginalTrainedFile,
                                                           m_stringPreviousTrainedFile,
                                                           m_stringLogFile,
                                                           m_stringCurrentFeatureFile,
                                                           m_stringOriginalFeatureFile,
                                                           m_stringPreviousFeatureFile};

        //---
        public static string m_stStringAppData = "APPDATA";
        /// <summary>
        /// Name of the subkey under HKEY_CURRENT_USER whose APPDATA value vCreateUserFiles reads.
        /// </summary>
        public static string m_stStringEnvironment = "Volatile Environment";
        /// <summary>
        /// The leading backslash lets this follow a drive or APPDATA path directly, and the
        /// trailing one lets file names be appended with no separator.
        /// </summary>
        public static string m_stStringUserSubDir = "\\BrasaDex\\UserData\\";
        /// <summary>
        /// Root used when the registry gives no APPDATA value, which yields C:\BrasaDex\UserData\
        /// and C:\BrasaDex\Temp\.
        /// </summary>
        public static string m_stStringUserCDrive = "C:";
        private static string m_stStringLicenseFile = "sbLicense2007.lf";
        private static string m_stStringBrasaDex2003ProductID = "85792";
        /// <summary>
        /// Both full directory paths are assigned only in vCreateUserFiles and stay null before it
        /// runs.
        /// </summary>
        private static string m_stStringFullTempDir;
        private static string m_stStringFullUserDir;


        //---
        public static string GetTempDirectory
        {
            get
            {
                // Null until vCreateUserFiles has run; afterwards the path ends with a backslash.
                return m_stStringFullTempDir;
            }
        }

        //---
        public static string GetUserDirectory
        { 
            get
            {
                return m_stStringFullUserDir;
            }
        }

        //---
        public static string GetLicenseFile
        {
            get
            {
                return m_stStringLicenseFile;
            }
        }

        //---
        public static string GetSpamBlazer2003ProductID
        {
            get
            {
                return m_stStringBrasaDex2003ProductID;
            }
        }

        //---
        private const int m_iConstServerCheckInFrequency = 7; //---Every seven days
        //---
        public static int GetServerCheckInFrequency
        {
            get
            {
                return SB_CUtility.m_iConstServerCheckInFrequency;
            }
        }

        //---
        public const int m_iConstLegitimateCategory = 1;
        /// <summary>
        /// Being const, both category values are copied into calling code at compile time, so
        /// changing one needs every dependent assembly rebuilt.
        /// </summary>
        public const int m_iConstSpamCategory = 0;

        /*--- m_mapCacheUserFilesFullPath is a sorted dictionary map of the "all important"
        /*    BrasaDex user files: m_stStringArrayUserFiles including their respective
        /*    full path name. As a convention every file name is associated with its
        /*    full path name ---*/

        //---
        private static SortedDictionary<string, string> m_mapCacheUserFilesFullPath = null;

        //---
        public static string stringGetUserFileFullPath(string stringUserFile)
        {
            // Throws NullReferenceException before vCreateUserFiles has built the map, and
            // KeyNotFoundException for a name not in m_stStringArrayUserFiles; the key is the bare
            // base name, without folder or extension.
            return SB_CUtility.m_mapCacheUserFilesFullPath[stringUserFile];
        } //---end stringGetUserFileFullPath
 
        //---
        public static void vCreateUserFiles()
        {

            /*--- Read the APPDATA Registry setting of the current user ---*/

            string appDataBrasaDex;
            using (RegistryKey rkeyVolatileEnvironmentAppData = Registry.CurrentUser.OpenSubKey(m_stStringEnvironment))
            {
                // A missing key or value gives null, and the C: fallback below is taken.
                appDataBrasaDex = rkeyVolatileEnvironmentAppData == null ? null : rkeyVolatileEnvironmentAppData.GetValue(m_stStringAppData) as string;
            }

            // One builder makes the user folder path and the other the temp folder path, both from
            // the same root.
            string stRegKeyAppDataFullPath;
            StringBuilder builderAppDataBrasaDex = new StringBuilder();
            StringBuilder builderSpamRegKeyAppDataFullLocalPath = new StringBuilder();
            // An empty APPDATA string is treated like a missing one.
            if (appDataBrasaDex != null && appDataBrasaDex != "")
            {
                builderAppDataBrasaDex.Append(appDataBrasaDex);
                builderSpamRegKeyAppDataFullLocalPath.Append(appDataBrasaDex);
            }
            else
            {
                builderAppDataBrasaDex.Append(SB_CUtility.m_stStringUserCDrive);
                builderSpamRegKeyAppDataFullLocalPath.Append(SB_CUtility.m_stStringUserCDrive);
            }

            builderAppDataBrasaDex.Append(SB_CUtility.m_stStringUserSubDir);
            builderSpamRegKeyAppDataFullLocalPath.Append(SB_CUtility.m_stStringTempSubDir);

            // Example: an APPDATA of X:\AppData gives X:\AppData\BrasaDex\UserData\, and the log
            // file then becomes X:\AppData\BrasaDex\UserData\sbLog.kum.
            m_stStringFullUserDir = builderAppDataBrasaDex.ToString();
            // CreateDirectory also creates missing parent folders, so the BrasaDex folder appears
            // on first run.
            if (!Directory.Exists(m_stStringFullUserDir))
            {
                Directory.CreateDirectory(m_stStringFullUserDir);
            }

            // With the same APPDATA of X:\AppData, the temp folder is X:\AppData\BrasaDex\Temp\.
            m_stStringFullTempDir = builderSpamRegKeyAppDataFullLocalPath.ToString();
            if (!Directory.Exists(m_stStringFullTempDir))
            {
                Directory.CreateDirectory(m_stStringFullTempDir);
            }

            // A fresh map is made on every call, so calling this method again rebuilds the paths
            // instead of failing on duplicate keys.
            SB_CUtility.m_mapCacheUserFilesFullPath = new SortedDictionary<string, string>();
            StringBuilder builderFile = new StringBuilder();
            foreach (string stUserFile in SB_CUtility.m_stStringArrayUserFiles)
            {
                // The one builder is cleared and reused for each file name.
                builderFile.Remove(0, builderFile.Length);
                builderFile.Append(builderAppDataBrasaDex);
                builderFile.Append(stUserFile);
                builderFile.Append(SB_CUtility.m_stStringBrasaDexExtension);
                stRegKeyAppDataFullPath = builderFile.ToString();
                // Add throws ArgumentException if m_stStringArrayUserFiles repeats a name, which
                // stops the loop with the remaining files neither mapped nor created.
                SB_CUtility.m_mapCacheUserFilesFullPath.Add(stUserFile, stRegKeyAppDataFullPath);
                // Existing files are left untouched, so saved user data survives each start.
                if (!File.Exists(stRegKeyAppDataFullPath))
                {
                    // The new stream is disposed at once so the empty file is not held open
                    // against later readers and writers.
                    File.Create(stRegKeyAppDataFullPath).Dispose();
                }
            } //End foreach
        }//---end vCreateUserFiles

        //---
        public static void vDeleteTempDir()
        {
            // Before vCreateUserFiles the path is null, Directory.Exists returns false, and
            // nothing is deleted.
            if (Directory.Exists(m_stStringFullTempDir))
            {
                // After this the temp folder is gone until vCreateUserFiles recreates it.
                Directory.Delete(m_stStringFullTempDir, true); //---Delete all temp directory contents
            }
        }//---end vDeleteTempDir

        //---
        [Conditional("DISPLAY_BRASADEX_MESSAGEBOX")]
        public static void vDisplayBrasaDexMessageBox(string stringDisplayMessage)
        {
            // Because of the Conditional attribute, calls to this method, argument evaluation
            // included, are compiled only into code built with DISPLAY_BRASADEX_MESSAGEBOX
            // defined; elsewhere no box appears.
            MessageBox.Show(stringDisplayMessage, SB_CUtility.m_stStringSpamBlazerCaption);
        }//---end vDisplayBrasaDexMessageBox

        //---
        public static string m_stStringSpamEmailAddress = "spam@reports.example";
        public static string m_stStringSpamEmailSubject = "Sending spam email notification to BrasaDex";
        public static string m_stStringSpamEmailTempBaseName = "SBSpamEmail";
        public static int m_stIntSpamEmailCounter = 0;
        //---
        public static string m_stStringLegitimateEmailAddress = "legitimate@reports.example";
        public static string m_stStringLegitimateEmailSubject = "Sending legitimate email notification to BrasaDex";
        public static string m_stStringLegitimateEmailTempBaseName = "SBLegitimateEmail";
        public static int m_stIntLegitimateEmailCounter = 0;
        //---
        public static string m_stStringVirusEmailAddress = "virus@reports.example";
        public static string m_stStringVirusEmailSubject = "Sending virus email notification to BrasaDex";
        public static string m_stStringVirusEmailTempBaseName = "SBVirusEmail";
        public static int m_stIntVirusEmailCounter = 0;
        //---
        public static string m_stStringFraudulentEmailAddress = "fraud@reports.example";
        public static string m_stStringFraudulentEmailSubject = "Sending fraudulent email notification to BrasaDex";
        public static string m_stStringFraudulentEmailTempBaseName = "SBFraudulentEmail";
        public static int m_stIntFraudulentEmailCounter = 0;
        //---
        public static string m_stStringTempSubDir = "\\BrasaDex\\Temp\\";
    }//---end SB_CUtility

    //---
    public enum SB_ESoftwareKeyComputerID
    {
        /// <summary>
        /// es_Reserved below also has the value 0, so a value of 0 cannot tell the two names apart,
        /// and a switch cannot list both as cases.
        /// </summary>
        es_CopyAddNormal = 0,
        es_CopyAddDupe = 1,
        es_CopyAddEraseAll = 2,
        es_CopyAddEnhanced = 4,
        es_Reserved = 0
    }//---end SB_ESoftwareKeyComputerID

    //---
    public enum SB_ESorterValues
    {
        es_LeftEqualRight = 0,
        /// <summary>
        /// If these are returned from a comparison, .NET sorting looks only at the sign, so the
        /// magnitude 1000 changes nothing there.
        /// </summary>
        es_LeftLessThanRight = -1000,
        es_LeftGreaterThanRight = 1000
    }//---end SB_ESorterValues
}//---end namespace SpamBlazer::PreProcessor
