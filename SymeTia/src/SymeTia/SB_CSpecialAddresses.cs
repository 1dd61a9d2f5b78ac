/*
 * Keeps a list of special addresses and its creation date, saving and loading them as
 * Rijndael-encrypted XML under the key and IV from SB_CUtility. vPersist serializes this object
 * through a StreamWriter over an encrypting CryptoStream on a truncated file. vFill decrypts,
 * deserializes a temporary instance and takes over its date and list. Both methods catch every
 * exception and report it in a message box, so a caller cannot tell success from failure.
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

	public class SB_CSpecialAddresses
	{
		// Constructor
		public SB_CSpecialAddresses()
		{
			m_bindingListSpecialAddresses = new SB_CGBindingList<SB_CSpecialAddress>();
			m_dateTimeCreation = System.DateTime.Now;
			// Private, so the serializer itself is not part of the saved XML; XmlSerializer needs
			// the public parameterless constructor to rebuild instances.
			m_xmlSerializerSpecialAddresses = new XmlSerializer(typeof(SB_CSpecialAddresses));
		}

		// Properties

		public DateTime CreationDate
		{
			get { return m_dateTimeCreation; }
			set { m_dateTimeCreation = value; }
		}

		public SB_CGBindingList<SB_CSpecialAddress> SpecialAddresses
		{
			get { return m_bindingListSpecialAddresses; }
			set { m_bindingListSpecialAddresses = value; }
		}

		// Public Methods

		public void vFill(string pstringFileName)
		{
			try
			{
				// OpenOrCreate turns a missing file into an empty one; reading it throws, and the
				// catch leaves the date and list untouched because both are assigned only after
				// Deserialize succeeds.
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
							SB_CSpecialAddresses tmp = m_xmlSerializerSpecialAddresses.Deserialize(sr) as SB_CSpecialAddresses;

							m_dateTimeCreation = tmp.m_dateTimeCreation;
							// Replaces the list instance rather than adding to the existing one,
							// so bindings to the earlier list must be renewed through
							// SpecialAddresses.
							m_bindingListSpecialAddresses = tmp.m_bindingListSpecialAddresses;
						}
					}

					rj.Clear();
				}
			}
			catch (Exception e)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SB_CSpecialAddresses::vFill could not read ");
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
				// Create empties an existing file first, so an exception during writing can leave
				// it truncated.
				using (FileStream fs = File.Open(pstringFileName, FileMode.Create))
				{
					RijndaelManaged rj = new RijndaelManaged();

					// Convert string to byte array.
					byte[] bytesKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);

					// Convert string to byte array.
					byte[] bytesIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

					using (CryptoStream css = new CryptoStream(fs, rj.CreateEncryptor(bytesKey, bytesIV), CryptoStreamMode.Write))
					{
						// Disposing the writer also closes the CryptoStream, which writes the last
						// padded block; without that the file would lack its final encrypted
						// bytes.
						using (StreamWriter sw = new StreamWriter(css))
						{
							m_xmlSerializerSpecialAddresses.Serialize(sw, this);
						}
					}

					rj.Clear();
				}
			}
			catch (Exception e)
			{
				StringBuilder sbExc = new StringBuilder();
				sbExc.Append("SB_CSpecialAddresses::vPersist could not write ");
				sbExc.Append(pstringFileName);
				sbExc.Append(" ");
				sbExc.Append(e.Message);

				MessageBox.Show(sbExc.ToString(), SB_CUtility.m_stStringSpamBlazerCaption);
			}
		}

		// Private Fields
		private SB_CGBindingList<SB_CSpecialAddress> m_bindingListSpecialAddresses;
		private DateTime m_dateTimeCreation;
		private XmlSerializer m_xmlSerializerSpecialAddresses;
	}
}
