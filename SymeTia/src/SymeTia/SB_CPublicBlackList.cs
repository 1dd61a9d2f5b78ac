/*
 * Keeps a list of domain names, each with a checked flag, plus a creation time, in a file holding
 * XML encrypted with Rijndael under the key and IV from SB_CUtility. vFill decrypts and
 * deserializes the file and replaces both the list and the date. vPersist serializes and encrypts
 * the whole object, overwriting the file. A failure in either shows a message box and returns
 * without an exception; on a failed read, memory stays as it was.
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
    public class SB_CPublicBlackList : IComparable<SB_CPublicBlackList>
    {
        private string m_stringPublicBlackList;
        private bool m_bPublicBlackListChecked;

        public SB_CPublicBlackList()
        {
            // XmlSerializer needs this parameterless constructor; an entry made this way starts
            // with prompt text and unchecked.
            m_stringPublicBlackList = "<Enter a domain name for a public black site>";
            m_bPublicBlackListChecked = false;
        }
 
        public SB_CPublicBlackList(string stringPublicBlackList, bool bPublicBlackListChecked)
        {
            m_stringPublicBlackList = stringPublicBlackList;
            m_bPublicBlackListChecked = bPublicBlackListChecked;
        }

        public string PublicBlackList
        {
            get { return m_stringPublicBlackList; }
            set { m_stringPublicBlackList = value; }
        }

        public int CompareTo(SB_CPublicBlackList other)
        {
            // Orders by name alone with a culture-sensitive compare and ignores the checked flag,
            // so two entries with the same name compare equal whatever their flags; a null other
            // throws NullReferenceException.
            return this.m_stringPublicBlackList.CompareTo(other.PublicBlackList);
        }

        /// <summary>
        /// Being a public read/write property, the flag is saved by XmlSerializer alongside each
        /// name.
        /// </summary>
        public bool PublicBlackListChecked
        {
            get { return m_bPublicBlackListChecked; }
            set { m_bPublicBlackListChecked = value; }
        }
    }//---end SB_CPublicBlackList

    public class SB_CPublicBlackLists
    {
        private SB_CGBindingList<SB_CPublicBlackList> m_bindingListPublicBlackLists;
        private DateTime m_dateTimeCreation;

        XmlSerializer m_xmlSerializerPublicBlackLists;

        public SB_CPublicBlackLists()
        {
            m_bindingListPublicBlackLists = new SB_CGBindingList<SB_CPublicBlackList>();
            m_dateTimeCreation = DateTime.Now;
            // Deserialization creates a temporary SB_CPublicBlackLists through this constructor,
            // which builds its own serializer too.
            m_xmlSerializerPublicBlackLists = new XmlSerializer(typeof(SB_CPublicBlackLists));
        }

        public DateTime CreationDate
        {
            get { return m_dateTimeCreation; }
            set { m_dateTimeCreation = value; }
        }

        public SB_CGBindingList<SB_CPublicBlackList> PublicBlackLists
        {
            get { return m_bindingListPublicBlackLists; }
            set { m_bindingListPublicBlackLists = value; }
        }

        public void vFill(string pstringFileName)
        {

            try
            {
                // A missing file is created empty; an empty file cannot be deserialized, so the
                // catch reports it and the list keeps its earlier contents.
                using (FileStream streamFile = File.Open(pstringFileName, FileMode.OpenOrCreate))
                {
                    //---
                    Rijndael rijndaelCSP = Rijndael.Create();

                    byte[] rgbKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);
                    byte[] rgbIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

                    // This must match the key, IV, mode and padding of vPersist; both use the
                    // Rijndael defaults, so change them together or saved files stop decrypting.
                    using (CryptoStream cryptoStream = new CryptoStream(streamFile,
                                                               rijndaelCSP.CreateDecryptor(rgbKey, rgbIV),
                                                               CryptoStreamMode.Read))
                    {

                        using (StreamReader streamReader = new StreamReader(cryptoStream))
                        {
                            // A null result makes the next line throw, and the catch handles that
                            // like any read error.
                            SB_CPublicBlackLists publicBlackListsFromFile = m_xmlSerializerPublicBlackLists.Deserialize(streamReader) as SB_CPublicBlackLists;
                            m_dateTimeCreation = publicBlackListsFromFile.m_dateTimeCreation;
                            // The whole list object is swapped in; anything bound to the previous
                            // list keeps the old entries.
                            m_bindingListPublicBlackLists = publicBlackListsFromFile.m_bindingListPublicBlackLists;

                        }//---end using sr

                    }//---end using cryptoStream

                    // Releases the algorithm's key material; this is not reached when an exception
                    // is thrown above.
                    rijndaelCSP.Clear();

                }//---end using fs
            }
            catch (Exception e)
            {
                StringBuilder builderExceptionMessage = new StringBuilder();
                builderExceptionMessage.Append("SB_CPublicBlackLists::vFill could not read ");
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
                // Create empties the file before writing, so a failure partway through leaves it
                // incomplete.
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
                        // Disposing the writer flushes into the CryptoStream, which writes the
                        // final padded block before the file closes; without that block the file
                        // would not decrypt.
                        using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                        {
                            m_xmlSerializerPublicBlackLists.Serialize(streamWriter, this);
                        }//---end using sr

                    }//---end using cryptoStream

                    rijndaelManaged.Clear();

                }//---end using fs
            }
            catch (Exception e)
            {
                StringBuilder builderExceptionMessage = new StringBuilder();
                builderExceptionMessage.Append("SB_CPublicBlackLists::vPersist could not write ");
                builderExceptionMessage.Append(pstringFileName);
                builderExceptionMessage.Append(" ");
                builderExceptionMessage.Append(e.Message);
                //---
                DialogResult result = MessageBox.Show(builderExceptionMessage.ToString(),
                                                      SB_CUtility.m_stStringSpamBlazerCaption);
            }
        }
    }//---end SB_CPublicBlackLists
}//---end namespace SymeTia
