/*
 * Holds the notification switches and the trained-data choice, and stores them in a file as XML
 * encrypted with Rijndael under the key and IV from SB_CUtility. vPersist serializes the whole
 * object through a StreamWriter over a CryptoStream. vFill reverses that chain, deserializes a
 * temporary instance and copies its fields into this one. Both methods show failures in a message
 * box instead of throwing, so callers get no error signal.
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

	public class SB_CGeneralOptions
	{
		public enum SB_ETrainedData
		{
			et_CurrentTrainedData,
			et_PreviousTrainedData,
			et_OriginalTrainedData
		}

		// Constructor
		public SB_CGeneralOptions()
		{
			m_bNotifyFraudulentEmail = true;
			m_bNotifyLegitimateEmail = true;
			m_bNotifySpamEmail = true;
			m_bNotifyVirusEmail = true;

			m_bCurrentTrainedData = false;
			m_bOriginalTrainedData = true;
			m_bPreviousTrainedData = false;
			// The three flags and SelectedTrainedData are stored separately and nothing in this
			// class keeps them in agreement; these defaults pick the original data in both.
			m_etSelectedTrainedData = SB_ETrainedData.et_OriginalTrainedData;

			m_dateTimeCreation = System.DateTime.Now;
			// XmlSerializer builds instances through this public parameterless constructor, so the
			// temporary created in vFill also runs these defaults before its properties are set
			// from the file.
			m_xmlSerializerGeneralOptions = new XmlSerializer(typeof(SB_CGeneralOptions));
		}

		// Properties

		public DateTime CreationDate
		{
			get { return m_dateTimeCreation; }
			set { m_dateTimeCreation = value; }
		}

		public bool NotifyFraudulentEmail
		{
			get { return m_bNotifyFraudulentEmail; }
			set { m_bNotifyFraudulentEmail = value; }
		}

		public bool NotifyLegitimateEmail
		{
			get { return m_bNotifyLegitimateEmail; }
			set { m_bNotifyLegitimateEmail = value; }
		}

		public bool NotifySpamEmail
		{
			get { return m_bNotifySpamEmail; }
			set { m_bNotifySpamEmail = value; }
		}

		public bool NotifyVirusEmail
		{
			get { return m_bNotifyVirusEmail; }
			set { m_bNotifyVirusEmail = value; }
		}

		public bool CurrentTrainedData
		{
			get { return m_bCurrentTrainedData; }
			set { m_bCurrentTrainedData = value; }
		}

		public bool OriginalTrainedData
		{
			get { return m_bOriginalTrainedData; }
			set { m_bOriginalTrainedData = value; }
		}

		public bool PreviousTrainedData
		{
			get { return m_bPreviousTrainedData; }
			set { m_bPreviousTrainedData = value; }
		}

		public SB_ETrainedData SelectedTrainedData
		{
			get { return m_etSelectedTrainedData; }
			set { m_etSelectedTrainedData = value; }
		}

		// Public Methods

		public void vFill(string pstringFileName)
		{
			try
			{
				// OpenOrCreate leaves a missing file behind as an empty file, and reading that
				// throws; the catch below reports it and no field changes, because the copies run
				// only after Deserialize returns.
				using (FileStream fs = File.Open(pstringFileName, FileMode.OpenOrCreate))
				{
					Rijndael rj = Rijndael.Create();

					// Convert string to byte array.
					byte[] bytesKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);

					// Convert string to byte array.
					byte[] bytesIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

					// The key and IV byte lengths must be ones Rijndael accepts, or
					// CreateDecryptor throws; they must also match those vPersist used, or
					// decryption yields garbage or a padding error.
					using (CryptoStream csds = new CryptoStream(fs, rj.CreateDecryptor(bytesKey, bytesIV), CryptoStreamMode.Read))
					{
						using (StreamReader sr = new StreamReader(csds))
						{
							SB_CGeneralOptions tmp = m_xmlSerializerGeneralOptions.Deserialize(sr) as SB_CGeneralOptions;

							// Fields are copied into this instance rather than replacing it, so
							// references to this options object already held elsewhere see the
							// loaded values.
							m_dateTimeCreation = tmp.m_dateTimeCreation;
							m_bNotifyFraudulentEmail = tmp.m_bNotifyFraudulentEmail;
							m_bNotifyLegitimateEmail = tmp.m_bNotifyLegitimateEmail;
							m_bNotifySpamEmail = tmp.m_bNotifySpamEmail;
							m_bNotifyVirusEmail = tmp.m_bNotifyVirusEmail;
							m_bCurrentTrainedData = tmp.m_bCurrentTrainedData;
							m_bPreviousTrainedData = tmp.m_bPreviousTrainedData;
							m_bOriginalTrainedData = tmp.m_bOriginalTrainedData;
							m_etSelectedTrainedData = tmp.m_etSelectedTrainedData;
						}
					}

					rj.Clear();
				}
			}
			catch(Exception e)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SB_CGeneralOptions::vFill could not read ");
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
				// FileMode.Create truncates an existing file, so a failure after this point can
				// leave it empty or partly written.
				using (FileStream fs = File.Open(pstringFileName, FileMode.Create))
				{
					RijndaelManaged rj = new RijndaelManaged();

					// Convert string to byte array.
					byte[] bytesKey = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);

					// Convert string to byte array.
					byte[] bytesIV = Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);

					using (CryptoStream css = new CryptoStream(fs, rj.CreateEncryptor(bytesKey, bytesIV), CryptoStreamMode.Write))
					{
						// Disposing the writer flushes it and closes the CryptoStream, which
						// writes the final padded block before the FileStream closes; this nesting
						// order is what makes the file complete.
						using (StreamWriter sw = new StreamWriter(css))
						{
							m_xmlSerializerGeneralOptions.Serialize(sw, this);
						}
					}

					rj.Clear();
				}
            }
			catch (Exception e)
			{
				StringBuilder sbExc = new StringBuilder();
				sbExc.Append("SB_CGeneralOptions::vPersist could not write ");
				sbExc.Append(pstringFileName);
				sbExc.Append(" ");
				sbExc.Append(e.Message);

				MessageBox.Show(sbExc.ToString(), SB_CUtility.m_stStringSpamBlazerCaption);
			}
		}

		// Private Fields
		private bool m_bNotifyFraudulentEmail;
		private bool m_bNotifyLegitimateEmail;
		private bool m_bNotifySpamEmail;
		private bool m_bNotifyVirusEmail;

		private bool m_bCurrentTrainedData;
		private bool m_bPreviousTrainedData;
		private bool m_bOriginalTrainedData;
		private SB_ETrainedData m_etSelectedTrainedData;

		private DateTime m_dateTimeCreation;
		private XmlSerializer m_xmlSerializerGeneralOptions;
	}
}
