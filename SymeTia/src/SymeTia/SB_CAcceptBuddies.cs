/*
 * Holds a list of buddy addresses and a creation timestamp, and saves or loads them as XML
 * encrypted with Rijndael, using the ASCII bytes of two SB_CUtility strings as key and IV. vFill
 * decrypts and deserializes a whole file into a temporary instance, then copies that instance's
 * date and list reference into this one. vPersist runs the same chain in reverse for this
 * instance. Both methods catch every exception raised inside them and report it in a message box.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;
using SpamBlazer.PreProcessor;

namespace SymeTia
{
	/// <summary>
	/// List entry whose only state is the address string; XmlSerializer reads and writes it through
	/// the public Buddy property.
	/// </summary>
	public class SB_CAcceptBuddy : IComparable<SB_CAcceptBuddy>
	{
		private string m_stringBuddy;

		/// <summary>
		/// Deserialization calls this constructor as well, so the placeholder text stays only when
		/// the stored entry has no Buddy element to overwrite it.
		/// </summary>
		public SB_CAcceptBuddy()
		{
			m_stringBuddy = "<Enter a buddy email address>";
		}
		public SB_CAcceptBuddy(string stringBuddy)
		{
			m_stringBuddy = stringBuddy;
		}
		public string Buddy
		{
			get
			{
				return m_stringBuddy;
			}
			set
			{
				m_stringBuddy = value;
			}
		}
		/// <summary>
		/// Orders by culture-sensitive string comparison, while Equals below is ordinal and
		/// case-sensitive, so the two need not agree on what counts as equal. A null other, or a
		/// null stored address, throws NullReferenceException here.
		/// </summary>
		public int CompareTo(SB_CAcceptBuddy other)
		{
			return m_stringBuddy.CompareTo(other.Buddy);
		}
		public override bool Equals(object obj)
		{
			SB_CAcceptBuddy other = obj as SB_CAcceptBuddy;
			bool bIsMatch = other != null && m_stringBuddy.Equals(other.m_stringBuddy);
			return bIsMatch;
		}
	}
	public class SB_CAcceptBuddies
	{
		private SB_CGBindingList<SB_CAcceptBuddy> m_bindingListBuddies;
		private DateTime m_dateTimeCreation;
		private XmlSerializer m_xmlSerializerAcceptBuddies;

		public SB_CAcceptBuddies()
		{
			m_bindingListBuddies = new SB_CGBindingList<SB_CAcceptBuddy>();
			m_dateTimeCreation = DateTime.Now;
			// Only the public read/write properties CreationDate and Buddies are serialized; this
			// private serializer field is not.
			m_xmlSerializerAcceptBuddies = new XmlSerializer(typeof(SB_CAcceptBuddies));
		}
		public DateTime CreationDate
		{
			get
			{
				return m_dateTimeCreation;
			}
			set
			{
				m_dateTimeCreation = value;
			}
		}
		public SB_CGBindingList<SB_CAcceptBuddy> Buddies
		{
			get
			{
				return m_bindingListBuddies;
			}
			set
			{
				m_bindingListBuddies = value;
			}
		}
		/// <summary>
		/// A missing file is created empty, which holds no XML and so ends in the catch block. The
		/// date and list are assigned only after Deserialize succeeds, so any failure leaves them
		/// as they were.
		/// </summary>
		public void vFill(string pstringFileName)
		{
			try
			{
				using (FileStream fileStreamRead = File.Open(pstringFileName, FileMode.OpenOrCreate))
				{
					Rijndael rijndaelManaged = Rijndael.Create();
					byte[] bKey = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);
					byte[] bIV = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);
					using (CryptoStream cryptoStream = new CryptoStream(fileStreamRead, rijndaelManaged.CreateDecryptor(bKey, bIV), CryptoStreamMode.Read))
					{
						using (StreamReader streamReader = new StreamReader(cryptoStream))
						{
							SB_CAcceptBuddies buddiesFromIncomingFile = m_xmlSerializerAcceptBuddies.Deserialize(streamReader) as SB_CAcceptBuddies;
							m_dateTimeCreation = buddiesFromIncomingFile.m_dateTimeCreation;
							// The list reference is replaced, not merged, so code still holding
							// the previous Buddies list does not see the loaded entries.
							m_bindingListBuddies = buddiesFromIncomingFile.m_bindingListBuddies;
						}
					}
					rijndaelManaged.Clear();
				}
			}
			catch (Exception e)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SB_CAcceptBuddies::vFill could not read ");
				stringBuilder.Append(pstringFileName);
				stringBuilder.Append(" ");
				stringBuilder.Append(e.Message);
				MessageBox.Show(stringBuilder.ToString(), SB_CUtility.m_stStringSpamBlazerCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// FileMode.Create truncates an existing file. The inner using closes the writer first,
		/// flushing the XML into the CryptoStream, which then writes its final padded block before
		/// the file closes.
		/// </summary>
		public void vPersist(string pstringFileName)
		{
			try
			{
				using (FileStream fileStreamWrite = System.IO.File.Open(pstringFileName, System.IO.FileMode.Create))
				{
					RijndaelManaged rijndaelManaged = new RijndaelManaged();
					byte[] bKey = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);
					byte[] bIV = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);
					using (CryptoStream cryptoStream = new CryptoStream(fileStreamWrite, rijndaelManaged.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write))
					{
						using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
						{
							m_xmlSerializerAcceptBuddies.Serialize(streamWriter, (object)this);
						}
					}
					rijndaelManaged.Clear();
				}
			}
			catch (Exception e)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SB_CAcceptBuddies::vPersist could not write ");
				stringBuilder.Append(pstringFileName);
				stringBuilder.Append(" ");
				stringBuilder.Append(e.Message);
				MessageBox.Show(stringBuilder.ToString(), SB_CUtility.m_stStringSpamBlazerCaption);
			}
		}
	}
}
