/*
 * Wraps the licensing library's License class for one license file path. The constructor sets the
 * keys, the machine identifier algorithms, the time servers and the product version. LoadFile then
 * reads the stored file, and IsValid checks the installation status and how many identifiers match
 * this computer. ActivateOnline and RefreshLicense fetch new license content from service URLs in
 * the application settings. Both save it through SaveLicenseFile, which records a LicenseError if
 * the write fails.
 */
using System;
using System.IO;
using System.Configuration;
using System.Windows.Forms;
using System.Reflection;

using com.softwarekey.Client.Licensing;

using SpamBlazerLicense.PreProcessor;

namespace SpamBlazerLicense {
   public class ClientLicense : License, IClientLicense {
      /// <summary>
      /// Set once in the constructor; every load and save uses this path.
      /// </summary>
      String m_licenseFilePath = "";


      public ClientLicense(String licenseFilePath)
         : base(
            SB_CLicenseUtility.GetSpamBlazerServerKey,
            SB_CLicenseUtility.GetSpamBlazerClientKey,
            true,
            true,
            SB_CLicenseUtility.GetSpamBlazerProductID,
            SB_CLicenseUtility.GetSpamBlazerEncryptionKey,
            ""
         ) {
         AddIdentifierAlgorithm(new NicIdentifierAlgorithm());
         AddIdentifierAlgorithm(new ComputerNameIdentifierAlgorithm());
         AddIdentifierAlgorithm(new HardDiskVolumeSerialIdentifierAlgorithm());
         // Runs after all three identifier algorithms are added, so the current identifiers come
         // from each of them.
         InitializeCurrentIdentifiers();

         AddTimeServerCheck("time.windows.com");
         AddTimeServerCheck("time.nist.gov");

         ProductVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

         m_licenseFilePath = licenseFilePath;
      }


      public bool LoadFile() {
         return base.LoadFile(m_licenseFilePath);
      }

      public bool IsTrial {
         get { return false; }
      }

      public bool IsValid() {
         // Returns false here only when the installation check fails with error 9102; any other
         // failed check falls through to the identifier count.
         if ((!CheckInstallationStatus() && m_lastError.ErrorNumber == 9102)) {
            return false;
         }

         // For example, with a minimum of 2, a computer where only one identifier still matches
         // fails here.
         if (NumberOfMatchingIdentifiers < SB_CLicenseUtility.GetSpamBlazerMinIdentifierMatches) {
            m_lastError = new LicenseError(9400); // Computer may not be used with license key
            return false;

         }

         return true;
      }

      public bool ActivateOnline(int licenseId, String password) {
         String licenseFileContent = "";
         // If activation fails, nothing is saved and the library's error stays in place.
         if (!ActivateInstallationLicenseFile(licenseId, password, ConfigurationManager.AppSettings["XmlActivationServiceUrl"], ref licenseFileContent)) {
            return false;
         }

         return SaveLicenseFile(licenseFileContent);
      }

      public bool RefreshLicense() {
         String licenseFileContent = "";
         if (!base.RefreshLicense(ConfigurationManager.AppSettings["XmlLicenseFileServiceUrl"], ref licenseFileContent)) {
            return false;
         }

         if (!SaveLicenseFile(licenseFileContent)) {
            return false;
         }

         return true;
      }

      public bool SaveLicenseFile(String lfContent) {
         try {
            // Overwrites any existing file at the path.
            File.WriteAllText(m_licenseFilePath, lfContent);
         } catch (Exception exc) {
            m_lastError = new LicenseError(9201, exc); // Unable to save license file
            return false;
         }

         return true;
      }
   }
}
