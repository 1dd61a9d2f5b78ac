using System;
using System.Reflection;

using com.softwarekey.Client.Licensing;

using SpamBlazer.PreProcessor;
using SpamBlazerLicense.PreProcessor;

namespace SpamBlazerLicense {
   /// <summary>
   /// The trial licence: a signed file written and verified by the licensing library, with alias
   /// copies beside it so that deleting the trial file does not start a new trial.
   /// </summary>
   public class TrialLicense : License, IClientLicense {
      String m_licenseFilePath = "";
      String m_trialLicenseFilePath = "";
      bool m_bLoaded = false;   // set only when the library has loaded a trial file


      public TrialLicense(String licenseFilePath, String trialLicenseFilePath)
         : base(
            SB_CLicenseUtility.GetSpamBlazerServerKey,
            SB_CLicenseUtility.GetSpamBlazerClientKey,
            true,
            true,
            SB_CLicenseUtility.GetSpamBlazerProductID,
            SB_CLicenseUtility.GetSpamBlazerEncryptionKey,
            ""
         ) {
         ProductVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

         m_licenseFilePath = licenseFilePath;
         m_trialLicenseFilePath = trialLicenseFilePath;
      }


      String[] AliasFilePaths {
         get {
            return new String[] {
               SB_CUtility.GetUserDirectory + SB_CLicenseUtility.GetSpamBlazerFirstTrialAlias,
               SB_CUtility.GetUserDirectory + SB_CLicenseUtility.GetSpamBlazerSecondTrialAlias
            };
         }
      }

      public bool LoadFile() {
         m_bLoaded = base.LoadFile(m_trialLicenseFilePath);
         if (m_bLoaded) {
            return true;
         }

         // Without the trial file, the trial still stands while enough of its aliases load.
         int aliasesLoaded = 0;
         foreach (String aliasFilePath in AliasFilePaths) {
            if (base.LoadFile(aliasFilePath)) {
               aliasesLoaded++;
            }
         }
         m_bLoaded = aliasesLoaded >= SB_CLicenseUtility.GetSpamBlazerAliasesRequired;
         return m_bLoaded;
      }

      public bool CreateFreshTrial() {
         return CreateTrial(SB_CLicenseUtility.GetSpamBlazerTrialDays);
      }

      public bool CreateExpiredTrial() {
         return CreateTrial(-1);
      }

      bool CreateTrial(int trialDays) {
         int daysTotal, daysLeft;
         EffectiveStartDate = DateTime.Now.Date;
         EffectiveEndDate = EffectiveStartDate.AddDays(trialDays);
         return WriteLicenseFile(m_trialLicenseFilePath) && WriteAliases(out daysTotal, out daysLeft);
      }

      public bool WriteAliases(out int daysTotal, out int daysLeft) {
         daysTotal = (EffectiveEndDate - EffectiveStartDate).Days;
         daysLeft = (EffectiveEndDate - DateTime.Now.Date).Days;
         foreach (String aliasFilePath in AliasFilePaths) {
            if (!WriteLicenseFile(aliasFilePath)) {
               return false;
            }
         }
         return true;
      }

      public bool WriteLicenseFile(String filePath) {
         return SaveSignedFile(filePath);
      }

      public bool IsTrial {
         get { return true; }
      }

      public bool IsValid() {
         // Only a loaded trial counts; a trial of 15 days started on day 0 runs through day 15.
         return m_bLoaded && DateTime.Now.Date <= EffectiveEndDate;
      }
   }
}
