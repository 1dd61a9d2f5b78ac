// STAND-IN for the licensing client library (namespace com.softwarekey.Client.Licensing) that
// SpamBlazerLicense calls. Written from its callers only. The product's keys stand in the
// source as placeholders, so no licence or trial file can be signed or verified here: every load,
// save, activation, refresh, deactivation and session code is refused with a LicenseError whose
// text the dialogs show. Nothing passes the licence check.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;

namespace com.softwarekey.Client.Licensing
{
    public class LicenseError
    {
        static readonly Dictionary<int, string> m_texts = new Dictionary<int, string>
        {
            { 9100, "The license file could not be found." },
            { 9101, "The license file could not be verified: this build holds only placeholder keys." },
            { 9102, "The installation is not activated." },
            { 9201, "Unable to save the license file." },
            { 9202, "The license file could not be signed: this build holds only placeholder keys." },
            { 9300, "The request was refused: this build holds only placeholder keys, so no license server can answer it." },
            { 9400, "This computer may not be used with the license." },
        };

        public LicenseError(int errorNumber) : this(errorNumber, null) { }

        public LicenseError(int errorNumber, Exception innerException)
        {
            ErrorNumber = errorNumber;
            string text;
            ErrorString = m_texts.TryGetValue(errorNumber, out text) ? text : "License error " + errorNumber + ".";
            if (innerException != null)
            {
                ErrorString += " " + innerException.Message;
            }
        }

        public int ErrorNumber { get; private set; }
        public string ErrorString { get; private set; }

        public override string ToString()
        {
            return "(" + ErrorNumber + ") " + ErrorString;
        }
    }

    public abstract class SystemIdentifierAlgorithm
    {
        public abstract string GetIdentifier();
    }

    public class NicIdentifierAlgorithm : SystemIdentifierAlgorithm
    {
        public override string GetIdentifier()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string address = nic.GetPhysicalAddress().ToString();
                if (address.Length > 0) return address;
            }
            return "";
        }
    }

    public class ComputerNameIdentifierAlgorithm : SystemIdentifierAlgorithm
    {
        public override string GetIdentifier()
        {
            return Environment.MachineName;
        }
    }

    public class HardDiskVolumeSerialIdentifierAlgorithm : SystemIdentifierAlgorithm
    {
        public override string GetIdentifier()
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Environment.CurrentDirectory));
            return drive.Name + drive.DriveFormat;
        }
    }

    public class License
    {
        protected LicenseError m_lastError = new LicenseError(0);
        readonly List<SystemIdentifierAlgorithm> m_algorithms = new List<SystemIdentifierAlgorithm>();
        readonly List<string> m_currentIdentifiers = new List<string>();
        readonly List<string> m_timeServers = new List<string>();
        string m_sessionCode = "";
        readonly int m_productId;

        public License(string serverKey, string clientKey, bool verifySignature, bool encrypted,
                       int productId, string encryptionKeyId, string productOption)
        {
            m_productId = productId;
        }

        public string ProductVersion { get; set; }
        public string InstallationName { get; set; }
        public int LicenseID { get; protected set; }
        public DateTime EffectiveStartDate { get; protected set; }
        public DateTime EffectiveEndDate { get; protected set; }
        public LicenseError LastError { get { return m_lastError; } }

        /// <summary>No licence file is ever loaded, so none of this computer's identifiers match one.</summary>
        public int NumberOfMatchingIdentifiers
        {
            get { return 0; }
        }

        public void AddIdentifierAlgorithm(SystemIdentifierAlgorithm algorithm)
        {
            m_algorithms.Add(algorithm);
        }

        public void InitializeCurrentIdentifiers()
        {
            m_currentIdentifiers.Clear();
            foreach (SystemIdentifierAlgorithm algorithm in m_algorithms)
            {
                m_currentIdentifiers.Add(algorithm.GetIdentifier());
            }
        }

        /// <summary>Only recorded: no time server is contacted.</summary>
        public void AddTimeServerCheck(string host)
        {
            m_timeServers.Add(host);
        }

        /// <summary>A licence file can never be verified without the real keys.</summary>
        public bool LoadFile(string filePath)
        {
            // Whatever the file holds, this stub returns false and sets LastError, to 9101 when
            // the file exists and 9100 when it does not. The library itself verifies and loads the
            // signed file and returns true when that succeeds.
            return Refuse(File.Exists(filePath) ? 9101 : 9100);
        }

        /// <summary>Signing needs the real keys, so the file is never written.</summary>
        protected bool SaveSignedFile(string filePath)
        {
            return Refuse(9202);
        }

        public bool CheckInstallationStatus()
        {
            return Refuse(9102);
        }

        /// <summary>
        /// The licence ID is kept, but no request is sent. This method and the refresh,
        /// deactivation, session-code and response methods below always return false, whereas the
        /// library's versions contact the licensing server or check its answer.
        /// </summary>
        public bool ActivateInstallationLicenseFile(int licenseId, string password, string url, ref string licenseFileContent)
        {
            LicenseID = licenseId;
            return Refuse(9300);
        }

        public bool RefreshLicense(string url, ref string licenseFileContent)
        {
            return Refuse(9300);
        }

        public bool DeactivateInstallation(string url)
        {
            return Refuse(9300);
        }

        /// <summary>Builds the plain request a user would hand to the activation page.</summary>
        public string GetActivationInstallationLicenseFileRequest(int licenseId, string password)
        {
            LicenseID = licenseId;
            m_sessionCode = Guid.NewGuid().ToString("N");
            return "<ActivationRequest><ProductID>" + m_productId + "</ProductID><LicenseID>" + licenseId +
                   "</LicenseID><SessionCode>" + m_sessionCode + "</SessionCode></ActivationRequest>";
        }

        public bool ValidateSessionCode(string response, bool clear)
        {
            return Refuse(9300);
        }

        public bool ProcessActivateInstallationLicenseFileResponse(string response, ref string licenseFileContent)
        {
            return Refuse(9300);
        }

        public void ResetSessionCode()
        {
            m_sessionCode = "";
        }

        bool Refuse(int errorNumber)
        {
            m_lastError = new LicenseError(errorNumber);
            return false;
        }
    }
}
