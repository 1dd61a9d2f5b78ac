/*
 * Keeps a list of spam source addresses or ranges as text, with a creation time, in a file holding
 * XML encrypted with Rijndael under the key and IV from SB_CUtility. vFill decrypts and
 * deserializes the file and replaces the list and date. vPersist serializes and encrypts the whole
 * object, overwriting the file. Both report any failure in a message box and return normally.
 * Entries are stored exactly as typed and are never parsed into numbers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using SpamBlazer.PreProcessor;

namespace SymeTia
{
    public class SB_CSpamIPAddress : IComparable<SB_CSpamIPAddress>
    {
        private string m_stringSpamIPAddress;

        public SB_CSpamIPAddress()
        {
            // XmlSerializer needs this parameterless constructor; the prompt text stays as the
            // value until it is edited.
            m_stringSpamIPAddress = "<Enter a spam IP address or range: 10.11.23.5 or 10.12.23.5-10.12.23.50>";
        }
 
        public SB_CSpamIPAddress(string stringSpamIPAddress)
        {
            m_stringSpamIPAddress = stringSpamIPAddress;
        }

        public string SpamIPAddress
        {
            get { return m_stringSpamIPAddress; }
            set { m_stringSpamIPAddress = value; }
        }

        public int CompareTo(SB_CSpamIPAddress other)
        {
            return this.m_stringSpamIPAddress.CompareTo(other.SpamIPAddress);
        }
    }//---end SB_CSpamIPAddress

    public class SB_CSpamIPAddresses
    {
        private SB_CGBindingList<SB_CSpamIPAddress> m_bindingListSpamIPAddresses;
        private DateTime m_dateTimeCreation;

        XmlSerializer m_xmlSerializerSpamIPAddresses;

        public SB_CSpamIPAddresses()
        {
            m_bindingListSpamIPAddresses = new SB_CGBindingList<SB_CSpamIPAddress>();
            m_dateTimeCreation = DateTime.Now;
            // While deserializing, XmlSerializer builds a temporary SB_CSpamIPAddresses through
            // this constructor, so one more serializer is made for it.
            m_xmlSerializerSpamIPAddresses = new XmlSerializer(typeof(SB_CSpamIPAddresses));
        }

        public DateTime CreationDate
        {
            get { return m_dateTimeCreation; }
            set { m_dateTimeCreation = value; }
        }

        public SB_CGBindingList<SB_CSpamIPAddress> SpamIPAddresses
        {
            get { return m_bindingListSpamIPAddresses; }
            set { m_bindingListSpamIPAddresses = value; }
        }

        public void vFill(string pstringFileName)
        {

            try
            {
                // OpenOrCreate leaves behind an empty file when none existed; that empty file
                // cannot be deserialized, so the catch reports it and the list stays as it was.
                using (FileStream streamFile = File.Open(pstringFileName, FileMode.OpenOrCreate))
                {
                    //---
                    Rijndael rijndaelCSP = Rijndael.Create();

                    byte[] rgbKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);
                    byte[] rgbIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

                    // Only the key, IV, mode and padding used in vPersist can decrypt the file;
                    // both sides use the Rijndael defaults, so any change must be made on both.
                    using (CryptoStream cryptoStream = new CryptoStream(streamFile,
                                                               rijndaelCSP.CreateDecryptor(rgbKey, rgbIV),
                                                               CryptoStreamMode.Read))
                    {

                        using (StreamReader streamReader = new StreamReader(cryptoStream))
                        {
                            SB_CSpamIPAddresses spamIPAddressesFromFile = m_xmlSerializerSpamIPAddresses.Deserialize(streamReader) as SB_CSpamIPAddresses;
                            m_dateTimeCreation = spamIPAddressesFromFile.m_dateTimeCreation;
                            // The list object is replaced, not merged, and the file's CreationDate
                            // replaces the one set by the constructor.
                            m_bindingListSpamIPAddresses = spamIPAddressesFromFile.m_bindingListSpamIPAddresses;

                        }//---end using sr

                    }//---end using cryptoStream

                    // Not reached if deserialization throws.
                    rijndaelCSP.Clear();

                }//---end using fs
            }
            catch (Exception e)
            {
                StringBuilder builderExceptionMessage = new StringBuilder();
                builderExceptionMessage.Append("SB_CSpamIPAddresses::vFill could not read ");
                builderExceptionMessage.Append(pstringFileName);
                builderExceptionMessage.Append(" ");
                builderExceptionMessage.Append(e.Message);
                //---
                DialogResult result = MessageBox.Show(builderExceptionMessage.ToString(),
                                                      SB_CUtility.m_stStringSpamBlazerCaption,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
            }
        }

        public void vPersist(string pstringFileName)
        {
            try
            {
                // Create truncates the file before anything is written, so a failure during
                // serialization leaves it incomplete.
                using (FileStream streamFile = File.Open(pstringFileName, FileMode.Create))
                {
                    //---
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();

                    byte[] bytesKey = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);
                    byte[] bytesIV = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);
                    using (CryptoStream cryptoStream = new CryptoStream(streamFile,
                                                                        rijndaelManaged.CreateEncryptor(bytesKey, bytesIV),
                                                                        CryptoStreamMode.Write))
                    {
                        // Disposing the writer flushes the XML into the CryptoStream, which then
                        // writes its final padded block and closes the file; the file cannot be
                        // decrypted without that block.
                        using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                        {
                            m_xmlSerializerSpamIPAddresses.Serialize(streamWriter, this);
                        }//---end using sr

                    }//---end using cryptoStream

                    rijndaelManaged.Clear();

                }//---end using fs
            }
            catch (Exception e)
            {
                StringBuilder builderExceptionMessage = new StringBuilder();
                builderExceptionMessage.Append("SB_CSpamIPAddresses::vPersist could not write ");
                builderExceptionMessage.Append(pstringFileName);
                builderExceptionMessage.Append(" ");
                builderExceptionMessage.Append(e.Message);
                //---
                DialogResult result = MessageBox.Show(builderExceptionMessage.ToString(),
                                                      SB_CUtility.m_stStringSpamBlazerCaption);
            }
        }
    }//---end SB_CSpamIPAddresses
}//---end namespace SymeTia
