/*
 * Keeps a list of group addresses and its creation date, and saves and loads them as
 * Rijndael-encrypted XML under the key and IV from SB_CUtility. vPersist writes this object
 * through StreamWriter, CryptoStream and FileStream. vFill reads back through the same chain,
 * deserializes a temporary instance and takes its date and list. Any exception in either method
 * ends in a message box rather than reaching the caller.
 */
namespace SymeTia
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using SpamBlazer.PreProcessor;

	public class SB_CGroupAddresses
	{
		// Constructor
		public SB_CGroupAddresses()
		{
			m_bindingListGroupAddresses = new SB_CGBindingList<SB_CGroupAddress>();
			m_dateTimeCreation = System.DateTime.Now;
			// This private field is not itself written to the file, since XmlSerializer handles
			// only public members.
			m_xmlSerializerGroupAddresses = new XmlSerializer(typeof(SB_CGroupAddresses));
		}

		// Properties

		public DateTime CreationDate
		{
			get { return m_dateTimeCreation; }
			set { m_dateTimeCreation = value; }
		}

		public SB_CGBindingList<SB_CGroupAddress> GroupAddresses
		{
			get { return m_bindingListGroupAddresses; }
			set { m_bindingListGroupAddresses= value; }
		}

		// Public Methods

		public void vFill(string pstringFileName)
		{
			try
			{
				// A missing file is created empty and reading it then throws; the date and list
				// stay unchanged because they are assigned only after Deserialize returns.
				using (FileStream fs = File.Open(pstringFileName, FileMode.OpenOrCreate))
				{
					Rijndael rj = Rijndael.Create();

					// Convert string to byte array.
					byte[] bytesKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);

					// Convert string to byte array.
					byte[] bytesIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

					using (CryptoStream csds = new CryptoStream(fs, rj.CreateDecryptor(bytesKey, bytesIV), CryptoStreamMode.Read))
					{
						using (StreamReader sr = new StreamReader(csds))
						{
							SB_CGroupAddresses tmp = m_xmlSerializerGroupAddresses.Deserialize(sr) as SB_CGroupAddresses;

							m_dateTimeCreation = tmp.m_dateTimeCreation;
							// This replaces the list reference rather than filling the existing
							// list, so anything bound to the old list keeps showing it until
							// rebound to GroupAddresses.
							m_bindingListGroupAddresses = tmp.m_bindingListGroupAddresses;
						}
					}

					rj.Clear();
				}
			}
			catch (Exception e)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SB_CGroupAddresses::vFill could not read ");
				stringBuilder.Append(pstringFileName);
				stringBuilder.Append(" ");
				stringBuilder.Append(e.Message);

				MessageBox.Show(stringBuilder.ToString(),
									SB_CUtility.m_stStringSpamBlazerCaption,
									MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk);
			}
		}

		public void vPersist(string pstringFileName)
		{
			try
			{
				// Create truncates any existing file before the encrypted XML is written.
				using (FileStream fs = File.Open(pstringFileName, FileMode.Create))
				{
					RijndaelManaged rj = new RijndaelManaged();

					// Convert string to byte array.
					byte[] bytesKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);

					// Convert string to byte array.
					byte[] bytesIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

					using (CryptoStream css = new CryptoStream(fs, rj.CreateEncryptor(bytesKey, bytesIV), CryptoStreamMode.Write))
					{
						// Closing the writer closes the CryptoStream, which writes the last padded
						// block, so the file is complete only once this inner using ends.
						using (StreamWriter sw = new StreamWriter(css))
						{
							m_xmlSerializerGroupAddresses.Serialize(sw, this);
						}
					}

					rj.Clear();
				}
			}
			catch (Exception e)
			{
				StringBuilder sbExc = new StringBuilder();
				sbExc.Append("SB_CGroupAddresses::vPersist could not write ");
				sbExc.Append(pstringFileName);
				sbExc.Append(" ");
				sbExc.Append(e.Message);

				MessageBox.Show(sbExc.ToString(), SB_CUtility.m_stStringSpamBlazerCaption);
			}
		}

		// Private Fields
		private SB_CGBindingList<SB_CGroupAddress> m_bindingListGroupAddresses;
		private DateTime m_dateTimeCreation;
		private XmlSerializer m_xmlSerializerGroupAddresses;
	}
}
