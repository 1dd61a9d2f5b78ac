/*
 * Keeps the list of rejected addresses and its creation date, and stores them as XML encrypted
 * with Rijndael under the key and IV from SB_CUtility. vPersist serializes this object into an
 * encrypting CryptoStream over a new file. vFill decrypts and deserializes a temporary instance,
 * then adopts its date and list. Errors in either method are shown in a message box and not
 * rethrown.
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

	public class SB_CRejectEnemies
	{
		// Constructor
		public SB_CRejectEnemies()
		{
			// Starts empty, so a new instance can be persisted without an earlier vFill.
			m_bindingListEnemies = new SB_CGBindingList<SB_CRejectEnemy>();
			m_dateTimeCreation = System.DateTime.Now;
			m_xmlSerializerRejectEnemies = new XmlSerializer(typeof(SB_CRejectEnemies));
		}

		// Properties

		public DateTime CreationDate
		{
			get { return m_dateTimeCreation; }
			set { m_dateTimeCreation = value; }
		}

		public SB_CGBindingList<SB_CRejectEnemy> Enemies
		{
			get { return m_bindingListEnemies; }
			set { m_bindingListEnemies = value; }
		}

		// Public Methods

		public void vFill(string pstringFileName)
		{
			try
			{
				// A missing file is created empty; reading it throws, and nothing is assigned
				// because the copies follow Deserialize.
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
							SB_CRejectEnemies tmp = m_xmlSerializerRejectEnemies.Deserialize(sr) as SB_CRejectEnemies;

							m_dateTimeCreation = tmp.m_dateTimeCreation;
							// The list reference is swapped, so controls bound to the previous
							// list must be rebound to Enemies to show the loaded entries.
							m_bindingListEnemies = tmp.m_bindingListEnemies;
						}
					}

					rj.Clear();
				}
			}
			catch (Exception e)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SB_CRejectEnemies::vFill could not read ");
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
				using (FileStream fs = File.Open(pstringFileName, FileMode.Create))
				{
					RijndaelManaged rj = new RijndaelManaged();

					// Convert string to byte array.
					byte[] bytesKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);

					// Convert string to byte array.
					byte[] bytesIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

					using (CryptoStream css = new CryptoStream(fs, rj.CreateEncryptor(bytesKey, bytesIV), CryptoStreamMode.Write))
					{
						// Disposing the writer closes the CryptoStream, which writes the final
						// padded block before the file stream closes.
						using (StreamWriter sw = new StreamWriter(css))
						{
							m_xmlSerializerRejectEnemies.Serialize(sw, this);
						}
					}

					rj.Clear();
				}
			}
			catch (Exception e)
			{
				StringBuilder sbExc = new StringBuilder();
				sbExc.Append("SB_CRejectEnemies::vPersist could not write ");
				sbExc.Append(pstringFileName);
				sbExc.Append(" ");
				sbExc.Append(e.Message);

				MessageBox.Show(sbExc.ToString(), SB_CUtility.m_stStringSpamBlazerCaption);
			}
		}

		// Private Fields
		private SB_CGBindingList<SB_CRejectEnemy> m_bindingListEnemies;
		private DateTime m_dateTimeCreation;
		private XmlSerializer m_xmlSerializerRejectEnemies;
	}
}
