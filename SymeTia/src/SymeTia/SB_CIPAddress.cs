/*
 * Keeps a list of IP address or range entries as text, with a creation time, in a file holding XML
 * encrypted with Rijndael under the key and IV from SB_CUtility. vFill decrypts and deserializes
 * the file and replaces the list and date. vPersist serializes and encrypts the whole object,
 * overwriting the file. Both show a message box on any failure and return, so callers get no
 * exception. Entries are never parsed and stay as typed.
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
    public class SB_CIPAddress : IComparable<SB_CIPAddress>
    {
        private string m_stringIPAddress;

        public SB_CIPAddress()
        {
            // XmlSerializer needs this parameterless constructor; the prompt text stays the
            // entry's value until it is replaced.
            m_stringIPAddress = "<Enter a valid IP address or range: 10.11.23.5 or 10.12.23.5-10.12.23.50>";
        }
 
        public SB_CIPAddress(string stringIPAddress)
        {
            m_stringIPAddress = stringIPAddress;
        }

        public string IPAddress
        {
            get { return m_stringIPAddress; }
            set { m_stringIPAddress = value; }
        }

        public int CompareTo(SB_CIPAddress other)
        {
            return this.m_stringIPAddress.CompareTo(other.IPAddress);
        }
    }//---end SB_CIPAddress

    public class SB_CIPAddresses
    {
        private SB_CGBindingList<SB_CIPAddress> m_bindingListIPAddresses;
        private DateTime m_dateTimeCreation;

        XmlSerializer m_xmlSerializerIPAddresses;

        public SB_CIPAddresses()
        {
            m_bindingListIPAddresses = new SB_CGBindingList<SB_CIPAddress>();
            m_dateTimeCreation = DateTime.Now;
            m_xmlSerializerIPAddresses = new XmlSerializer(typeof(SB_CIPAddresses));
        }

        public DateTime CreationDate
        {
            get { return m_dateTimeCreation; }
            set { m_dateTimeCreation = value; }
        }

        public SB_CGBindingList<SB_CIPAddress> IPAddresses
        {
            get { return m_bindingListIPAddresses; }
            set { m_bindingListIPAddresses = value; }
        }

        public void vFill(string pstringFileName)
        {

            try
            {
                // OpenOrCreate makes an empty file if none exists; an empty file cannot be
                // deserialized, so the catch shows a message and the list keeps its earlier
                // contents.
                using (FileStream streamFile = File.Open(pstringFileName, FileMode.OpenOrCreate))
                {
                    //---
                    Rijndael rijndaelCSP = Rijndael.Create();

                    byte[] rgbKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);
                    byte[] rgbIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

                    // Decryption works only with the key, IV, mode and padding that vPersist used;
                    // both sides rely on the Rijndael defaults, so these must change together.
                    using (CryptoStream cryptoStream = new CryptoStream(streamFile,
                                                               rijndaelCSP.CreateDecryptor(rgbKey, rgbIV),
                                                               CryptoStreamMode.Read))
                    {

                        using (StreamReader streamReader = new StreamReader(cryptoStream))
                        {
                            SB_CIPAddresses ipAddressesFromFile = m_xmlSerializerIPAddresses.Deserialize(streamReader) as SB_CIPAddresses;
                            m_dateTimeCreation = ipAddressesFromFile.m_dateTimeCreation;
                            // The list object is replaced rather than merged.
                            m_bindingListIPAddresses = ipAddressesFromFile.m_bindingListIPAddresses;

                        }//---end using sr

                    }//---end using cryptoStream

                    // This is skipped when an exception is thrown above.
                    rijndaelCSP.Clear();

                }//---end using fs
            }
            catch (Exception e)
            {
                StringBuilder builderExceptionMessage = new StringBuilder();
                builderExceptionMessage.Append("SB_CIPAddresses::vFill could not read ");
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
                // Create truncates the file first, so a failure during serialization leaves the
                // file incomplete.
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
                        // Disposing the writer flushes the XML into the CryptoStream, which writes
                        // the final padded block and closes the file; without that last block the
                        // file would not decrypt.
                        using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                        {
                            m_xmlSerializerIPAddresses.Serialize(streamWriter, this);
                        }//---end using sr

                    }//---end using cryptoStream

                    rijndaelManaged.Clear();

                }//---end using fs
            }
            catch (Exception e)
            {
                StringBuilder builderExceptionMessage = new StringBuilder();
                builderExceptionMessage.Append("SB_CIPAddresses::vPersist could not write ");
                builderExceptionMessage.Append(pstringFileName);
                builderExceptionMessage.Append(" ");
                builderExceptionMessage.Append(e.Message);
                //---
                DialogResult result = MessageBox.Show(builderExceptionMessage.ToString(),
                                                      SB_CUtility.m_stStringSpamBlazerCaption);
            }
        }
    }//---end SB_CIPAddresses
}//---end namespace SymeTia
