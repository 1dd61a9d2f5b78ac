/*
 * Keeps a list of SB_CRejectedCountry entries with a creation timestamp and stores it in a file as
 * XML encrypted with Rijndael, using the ASCII bytes of the shared SB_CUtility key and IV strings.
 * vFill opens the file, decrypts and deserializes a complete SB_CRejectedCountries, and adopts
 * that object's date and list. vPersist does the reverse for this instance. Errors raised inside
 * either method are caught and shown in a message box with the shared caption. Both methods return
 * void, so a caller cannot tell success from failure. A conditionally compiled helper can fill the
 * list with country-code top-level domains, each name paired with its dot-prefixed code.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;
using SpamBlazer.PreProcessor;

namespace SymeTia
{
	/// <summary>
	/// Only the public properties CreationDate and RejectedCountries take part in XML
	/// serialization. XmlSerializer needs the public parameterless constructor below and calls it
	/// for every object of this type it reads back.
	/// </summary>
	public class SB_CRejectedCountries
	{
		/// <summary>
		/// Starts empty. vFill swaps in the deserialized list, and vInitialPopulation appends to
		/// whichever list is current.
		/// </summary>
		private SB_CGBindingList<SB_CRejectedCountry> m_bindingListRejectedCountries;
		/// <summary>
		/// Set to the construction time, then overwritten by the stored value after a successful
		/// vFill, so a load followed by a save carries the first creation time forward.
		/// </summary>
		private DateTime m_dateTimeCreation;
		/// <summary>
		/// Built for this exact type; it is a private field, so it is never written into the file.
		/// </summary>
		private XmlSerializer m_xmlSerializerRejectedCountries;

		public SB_CRejectedCountries()
		{
			m_bindingListRejectedCountries = new SB_CGBindingList<SB_CRejectedCountry>();
			m_dateTimeCreation = DateTime.Now;
			// vFill's deserialization runs this constructor for its temporary object, so each load
			// also builds another XmlSerializer.
			m_xmlSerializerRejectedCountries = new XmlSerializer(typeof(SB_CRejectedCountries));
		}
		/// <summary>
		/// The public setter is what lets XmlSerializer restore the stored timestamp.
		/// </summary>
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
		/// <summary>
		/// Returns the live list rather than a copy, so changes made through it are exactly what
		/// vPersist later writes.
		/// </summary>
		public SB_CGBindingList<SB_CRejectedCountry> RejectedCountries
		{
			get
			{
				return m_bindingListRejectedCountries;
			}
			set
			{
				m_bindingListRejectedCountries = value;
			}
		}
		/// <summary>
		/// Layers, from the outside in, are file, decrypting stream, text reader and deserializer.
		/// A file written with a different key or IV does not decrypt into valid XML, so it also
		/// ends in the catch block with the current data untouched.
		/// </summary>
		public void vFill(string pstringFileName)
		{
			try
			{
				// OpenOrCreate means a missing path is not itself an error. For example, a first
				// call on a new path creates a zero-length file that holds no XML document. The
				// box then reads "SB_CRejectedCountries::vFill could not read <path> <message>",
				// and the empty file stays on disk.
				using (FileStream fileStreamRead = System.IO.File.Open(pstringFileName, System.IO.FileMode.OpenOrCreate))
				{
					// Rijndael.Create here and RijndaelManaged in vPersist start from the same
					// defaults: CBC mode, PKCS7 padding and a 128-bit block. That is what lets the
					// two methods read each other's files.
					Rijndael rijndaelManaged = Rijndael.Create();
					// ASCII gives one byte per character, so the key string must be 16, 24 or 32
					// characters and the IV string 16. Any other length makes CreateDecryptor
					// throw, and the load ends in the catch block.
					byte[] bKey = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);
					byte[] bIV = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);
					using (CryptoStream cryptoStream = new CryptoStream(fileStreamRead, rijndaelManaged.CreateDecryptor(bKey, bIV), CryptoStreamMode.Read))
					{
						// StreamReader decodes the decrypted bytes as UTF-8, detecting a byte
						// order mark if present, which matches the text StreamWriter produces in
						// vPersist.
						using (StreamReader streamReader = new StreamReader(cryptoStream))
						{
							// If the cast yields null, the next line throws NullReferenceException
							// and the catch reports it like any other read failure.
							SB_CRejectedCountries rejectedCountriesFromFile = m_xmlSerializerRejectedCountries.Deserialize(streamReader) as SB_CRejectedCountries;
							m_dateTimeCreation = rejectedCountriesFromFile.m_dateTimeCreation;
							// Adopts the deserialized list object itself; code still holding the
							// previous list keeps that old object and does not see the loaded
							// countries.
							m_bindingListRejectedCountries = rejectedCountriesFromFile.m_bindingListRejectedCountries;
						}
					}
					// Runs after the CryptoStream has been closed, so the decryptor is done with
					// the key before the algorithm object is cleared.
					rijndaelManaged.Clear();
				}
			}
			catch (Exception e)
			{
				// The message is the class and method name, the file path, a space, then the
				// exception text; the Asterisk icon shows it as information.
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SB_CRejectedCountries::vFill could not read ");
				stringBuilder.Append(pstringFileName);
				stringBuilder.Append(" ");
				stringBuilder.Append(e.Message);
				MessageBox.Show(stringBuilder.ToString(), SB_CUtility.m_stStringSpamBlazerCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// Writes the whole object as one XML document, encrypted as a single stream. For example,
		/// saving two countries yields an SB_CRejectedCountries root with a CreationDate element
		/// and a RejectedCountries element holding both entries. Because FileMode.Create truncates
		/// first, a failure partway leaves the file shorter than before, possibly empty, and a
		/// later vFill of it ends in the catch block.
		/// </summary>
		public void vPersist(string pstringFileName)
		{
			try
			{
				using (FileStream fileStreamWrite = File.Open(pstringFileName, System.IO.FileMode.Create))
				{
					RijndaelManaged rijndaelManaged = new RijndaelManaged();
					byte[] bKey = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionKey);
					byte[] bIV = System.Text.Encoding.ASCII.GetBytes(SB_CUtility.m_stEncryptionIV);
					// Built from the same key and IV bytes as vFill's decryptor; if these strings
					// differ between save and load, the saved file cannot be read back.
					using (CryptoStream cryptoStream = new CryptoStream(fileStreamWrite, rijndaelManaged.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write))
					{
						// Disposal order matters. The StreamWriter closes first and flushes its
						// buffered XML into the CryptoStream. The CryptoStream's own disposal then
						// encrypts the last block with padding before the FileStream closes.
						using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
						{
							// The cast to object selects the Serialize(TextWriter, object)
							// overload; only the two public properties are written under the root
							// element.
							m_xmlSerializerRejectedCountries.Serialize(streamWriter, (object)this);
						}
					}
					rijndaelManaged.Clear();
				}
			}
			catch (Exception e)
			{
				// Same message layout as vFill, but this box uses the default OK button and no
				// icon.
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("SB_CRejectedCountries::vPersist could not write ");
				stringBuilder.Append(pstringFileName);
				stringBuilder.Append(" ");
				stringBuilder.Append(e.Message);
				MessageBox.Show(stringBuilder.ToString(), SB_CUtility.m_stStringSpamBlazerCaption);
			}
		}
		/// <summary>
		/// The Conditional attribute drops calls to this method from any compilation where
		/// LOAD_TOPLEVEL_DOMAINS is not defined; the method body itself is still compiled.
		/// </summary>
		[Conditional("LOAD_TOPLEVEL_DOMAINS")]
		private void vInitialPopulation()
		{
			// Each entry pairs a display name with a country-code top-level domain that keeps its
			// leading dot, listed in alphabetical order of code. Every entry passes false as the
			// third argument. Names are not unique: United Kingdom appears for both .gb and .uk.
			SB_CRejectedCountry[] rejectedCountries =
			{ 
				new SB_CRejectedCountry("Ascension Island", ".ac", false),
                new SB_CRejectedCountry("Andorra", ".ad", false),
                new SB_CRejectedCountry("United Arab Emirates", ".ae", false),
                new SB_CRejectedCountry("Afghanistan", ".af", false),
                new SB_CRejectedCountry("Antigua and Barbuda", ".ag", false),
                new SB_CRejectedCountry("Anguilla", ".ai", false),
                new SB_CRejectedCountry("Albania", ".al", false),
                new SB_CRejectedCountry("Armenia", ".am", false),
                new SB_CRejectedCountry("Netherlands Antilles", ".an", false),
                new SB_CRejectedCountry("Angola", ".ao", false),
                new SB_CRejectedCountry("Antarctica", ".aq", false),
                new SB_CRejectedCountry("Argentina", ".ar", false),
                new SB_CRejectedCountry("Austria", ".at", false),
                new SB_CRejectedCountry("Australia", ".au", false),
                new SB_CRejectedCountry("Aruba", ".aw", false),
                new SB_CRejectedCountry("Aland Islands", ".ax", false),
                new SB_CRejectedCountry("Azerbaijan", ".az", false),
                new SB_CRejectedCountry("Bosnia and Herzegovina", ".ba", false),
                new SB_CRejectedCountry("Barbados", ".bb", false),
                new SB_CRejectedCountry("Bangladesh", ".bd", false),
                new SB_CRejectedCountry("Belgium", ".be", false),
                new SB_CRejectedCountry("Burkina Faso", ".bf", false),
                new SB_CRejectedCountry("Bulgaria", ".bg", false),
                new SB_CRejectedCountry("Bahrain", ".bh", false),
                new SB_CRejectedCountry("Burundi", ".bi", false),
                new SB_CRejectedCountry("Benin", ".bj", false),
                new SB_CRejectedCountry("Bermuda", ".bm", false),
                new SB_CRejectedCountry("Brunei Darussalam", ".bn", false),
                new SB_CRejectedCountry("Bolivia", ".bo", false),
                new SB_CRejectedCountry("Brazil", ".br", false),
                new SB_CRejectedCountry("Bahamas", ".bs", false),
                new SB_CRejectedCountry("Bhutan", ".bt", false),
                new SB_CRejectedCountry("Bouvet Island", ".bv", false),
                new SB_CRejectedCountry("Botswana", ".bw", false),
                new SB_CRejectedCountry("Belarus", ".by", false),
                new SB_CRejectedCountry("Belize", ".bz", false),
                new SB_CRejectedCountry("Canada", ".ca", false),
                new SB_CRejectedCountry("Cocos (Keeling) Islands", ".cc", false),
                new SB_CRejectedCountry("Congo, The Democratic Republic of Congo", ".cd", false),
                new SB_CRejectedCountry("Central African Republic", ".cf", false),
                new SB_CRejectedCountry("Congo, Republic of Congo", ".cg", false),
                new SB_CRejectedCountry("Switzerland", ".ch", false),
                new SB_CRejectedCountry("Cote d'Ivoire", ".ci", false),
                new SB_CRejectedCountry("Cook Islands", ".ck", false),
                new SB_CRejectedCountry("Chile", ".cl", false),
                new SB_CRejectedCountry("Cameroon", ".cm", false),
                new SB_CRejectedCountry("China", ".cn", false),
                new SB_CRejectedCountry("Colombia", ".co", false),
                new SB_CRejectedCountry("Costa Rica", ".cr", false),
                new SB_CRejectedCountry("Cuba", ".cu", false),
                new SB_CRejectedCountry("Cape Verde", ".cv", false),
                new SB_CRejectedCountry("Christmas Island", ".cx", false),
                new SB_CRejectedCountry("Cyprus", ".cy", false),
                new SB_CRejectedCountry("Czech Republic", ".cz", false),
                new SB_CRejectedCountry("Germany", ".de", false),
                new SB_CRejectedCountry("Djibouti", ".dj", false),
                new SB_CRejectedCountry("Denmark", ".dk", false),
                new SB_CRejectedCountry("Dominica", ".dm", false),
                new SB_CRejectedCountry("Dominican Republic", ".do", false),
                new SB_CRejectedCountry("Algeria", ".dz", false),
                new SB_CRejectedCountry("Ecuador", ".ec", false),
                new SB_CRejectedCountry("Estonia", ".ee", false),
                new SB_CRejectedCountry("Egypt", ".eg", false),
                new SB_CRejectedCountry("Western Sahara", ".eh", false),
                new SB_CRejectedCountry("Eritrea", ".er", false),
                new SB_CRejectedCountry("Spain", ".es", false),
                new SB_CRejectedCountry("Ethiopia", ".et", false),
                new SB_CRejectedCountry("European Union", ".eu", false),
                new SB_CRejectedCountry("Finland", ".fi", false),
                new SB_CRejectedCountry("Fiji", ".fj", false),
                new SB_CRejectedCountry("Falkland Islands (Malvinas)", ".fk", false),
                new SB_CRejectedCountry("Micronesia, Federated States of Micronesia", ".fm", false),
                new SB_CRejectedCountry("Faroe Islands", ".fo", false),
                new SB_CRejectedCountry("France", ".fr", false),
                new SB_CRejectedCountry("Gabon", ".ga", false),
                new SB_CRejectedCountry("United Kingdom", ".gb", false),
                new SB_CRejectedCountry("Grenada", ".gd", false),
                new SB_CRejectedCountry("Georgia", ".ge", false),
                new SB_CRejectedCountry("French Guiana", ".gf", false),
                new SB_CRejectedCountry("Guernsey", ".gg", false),
                new SB_CRejectedCountry("Ghana", ".gh", false),
                new SB_CRejectedCountry("Gibraltar", ".gi", false),
                new SB_CRejectedCountry("Greenland", ".gl", false),
                new SB_CRejectedCountry("Gambia", ".gm", false),
                new SB_CRejectedCountry("Guinea", ".gn", false),
                new SB_CRejectedCountry("Guadeloupe", ".gp", false),
                new SB_CRejectedCountry("Equatorial Guinea", ".gq", false),
                new SB_CRejectedCountry("Greece", ".gr", false),
                new SB_CRejectedCountry("South Georgia and the South Sandwich Islands", ".gs", false),
                new SB_CRejectedCountry("Guatemala", ".gt", false),
                new SB_CRejectedCountry("Guam", ".gu", false),
                new SB_CRejectedCountry("Guinea-Bissau", ".gw", false),
                new SB_CRejectedCountry("Guyana", ".gy", false),
                new SB_CRejectedCountry("Hong Kong", ".hk", false),
                new SB_CRejectedCountry("Heard and McDonald Islands", ".hm", false),
                new SB_CRejectedCountry("Honduras", ".hn", false),
                new SB_CRejectedCountry("Croatia/Hrvatska", ".hr", false),
                new SB_CRejectedCountry("Haiti", ".ht", false),
                new SB_CRejectedCountry("Hungary", ".hu", false),
                new SB_CRejectedCountry("Indonesia", ".id", false),
                new SB_CRejectedCountry("Ireland", ".ie", false),
                new SB_CRejectedCountry("Israel", ".il", false),
                new SB_CRejectedCountry("Isle of Man", ".im", false),
                new SB_CRejectedCountry("India", ".in", false),
                new SB_CRejectedCountry("British Indian Ocean Territory", ".io", false),
                new SB_CRejectedCountry("Iraq", ".iq", false),
                new SB_CRejectedCountry("Iran, Islamic Republic of", ".ir", false),
                new SB_CRejectedCountry("Iceland", ".is", false),
                new SB_CRejectedCountry("Italy", ".it", false),
                new SB_CRejectedCountry("Jersey", ".je", false),
                new SB_CRejectedCountry("Jamaica", ".jm", false),
                new SB_CRejectedCountry("Jordan", ".jo", false),
                new SB_CRejectedCountry("Japan", ".jp", false),
                new SB_CRejectedCountry("Kenya", ".ke", false),
                new SB_CRejectedCountry("Kyrgyzstan", ".kg", false),
                new SB_CRejectedCountry("Cambodia", ".kh", false),
                new SB_CRejectedCountry("Kiribati", ".ki", false),
                new SB_CRejectedCountry("Comoros", ".km", false),
                new SB_CRejectedCountry("Saint Kitts and Nevis", ".kn", false),
                new SB_CRejectedCountry("Korea, Democratic People's Republic", ".kp", false),
                new SB_CRejectedCountry("Korea, Republic of", ".kr", false),
                new SB_CRejectedCountry("Kuwait", ".kw", false),
                new SB_CRejectedCountry("Cayman Islands", ".ky", false),
                new SB_CRejectedCountry("Kazakhstan", ".kz", false),
                new SB_CRejectedCountry("Lao People's Democratic Republic", ".la", false),
                new SB_CRejectedCountry("Lebanon", ".lb", false),
                new SB_CRejectedCountry("Saint Lucia", ".lc", false),
                new SB_CRejectedCountry("Liechtenstein", ".li", false),
                new SB_CRejectedCountry("Sri Lanka", ".lk", false),
                new SB_CRejectedCountry("Liberia", ".lr", false),
                new SB_CRejectedCountry("Lesotho", ".ls", false),
                new SB_CRejectedCountry("Lithuania", ".lt", false),
                new SB_CRejectedCountry("Luxembourg", ".lu", false),
                new SB_CRejectedCountry("Latvia", ".lv", false),
                new SB_CRejectedCountry("Libyan Arab Jamahiriya", ".ly", false),
                new SB_CRejectedCountry("Morocco", ".ma", false),
                new SB_CRejectedCountry("Monaco", ".mc", false),
                new SB_CRejectedCountry("Moldova, Republic of", ".md", false),
                new SB_CRejectedCountry("Montenegro", ".me", false),
                new SB_CRejectedCountry("Madagascar", ".mg", false),
                new SB_CRejectedCountry("Marshall Islands", ".mh", false),
                new SB_CRejectedCountry("Macedonia, The Former Yugoslav Republic of", ".mk", false),
                new SB_CRejectedCountry("Mali", ".ml", false),
                new SB_CRejectedCountry("Myanmar", ".mm", false),
                new SB_CRejectedCountry("Mongolia", ".mn", false),
                new SB_CRejectedCountry("Macao", ".mo", false),
                new SB_CRejectedCountry("Northern Mariana Islands", ".mp", false),
                new SB_CRejectedCountry("Martinique", ".mq", false),
                new SB_CRejectedCountry("Mauritania", ".mr", false),
                new SB_CRejectedCountry("Montserrat", ".ms", false),
                new SB_CRejectedCountry("Malta", ".mt", false),
                new SB_CRejectedCountry("Mauritius", ".mu", false),
                new SB_CRejectedCountry("Maldives", ".mv", false),
                new SB_CRejectedCountry("Malawi", ".mw", false),
                new SB_CRejectedCountry("Mexico", ".mx", false),
                new SB_CRejectedCountry("Malaysia", ".my", false),
                new SB_CRejectedCountry("Mozambique", ".mz", false),
                new SB_CRejectedCountry("Namibia", ".na", false),
                new SB_CRejectedCountry("New Caledonia", ".nc", false),
                new SB_CRejectedCountry("Niger", ".ne", false),
                new SB_CRejectedCountry("Norfolk Island", ".nf", false),
                new SB_CRejectedCountry("Nigeria", ".ng", false),
                new SB_CRejectedCountry("Nicaragua", ".ni", false),
                new SB_CRejectedCountry("Netherlands", ".nl", false),
                new SB_CRejectedCountry("Norway", ".no", false),
                new SB_CRejectedCountry("Nepal", ".np", false),
                new SB_CRejectedCountry("Nauru", ".nr", false), 
                new SB_CRejectedCountry("Niue", ".nu", false),
                new SB_CRejectedCountry("New Zealand", ".nz", false),
                new SB_CRejectedCountry("Oman", ".om", false),
                new SB_CRejectedCountry("Panama", ".pa", false),
                new SB_CRejectedCountry("Peru", ".pe", false),
                new SB_CRejectedCountry("French Polynesia", ".pf", false),
                new SB_CRejectedCountry("Papua New Guinea", ".pg", false),
                new SB_CRejectedCountry("Philippines", ".ph", false),
                new SB_CRejectedCountry("Pakistan", ".pk", false),
                new SB_CRejectedCountry("Poland", ".pl", false),
                new SB_CRejectedCountry("Saint Pierre and Miquelon", ".pm", false),
                new SB_CRejectedCountry("Pitcairn Island", ".pn", false),
                new SB_CRejectedCountry("Puerto Rico", ".pr", false),
                new SB_CRejectedCountry("Palestinian Territory, Occupied", ".ps", false),
                new SB_CRejectedCountry("Portugal", ".pt", false),
                new SB_CRejectedCountry("Palau", ".pw", false),
                new SB_CRejectedCountry("Paraguay", ".py", false),
                new SB_CRejectedCountry("Qatar", ".qa", false),
                new SB_CRejectedCountry("Reunion Island", ".re", false),
                new SB_CRejectedCountry("Romania", ".ro", false),
                new SB_CRejectedCountry("Serbia", ".rs", false),
                new SB_CRejectedCountry("Russian Federation", ".ru", false),
                new SB_CRejectedCountry("Rwanda", ".rw", false),
                new SB_CRejectedCountry("Saudi Arabia", ".sa", false),
                new SB_CRejectedCountry("Solomon Islands", ".sb", false),
                new SB_CRejectedCountry("Seychelles", ".sc", false),
                new SB_CRejectedCountry("Sudan", ".sd", false),
                new SB_CRejectedCountry("Sweden", ".se", false),
                new SB_CRejectedCountry("Singapore", ".sg", false),
                new SB_CRejectedCountry("Saint Helena", ".sh", false),
                new SB_CRejectedCountry("Slovenia", ".si", false),
                new SB_CRejectedCountry("Svalbard and Jan Mayen Islands", ".sj", false),
                new SB_CRejectedCountry("Slovak Republic", ".sk", false),
                new SB_CRejectedCountry("Sierra Leone", ".sl", false),
                new SB_CRejectedCountry("San Marino", ".sm", false),
                new SB_CRejectedCountry("Senegal", ".sn", false),
                new SB_CRejectedCountry("Somalia", ".so", false),
                new SB_CRejectedCountry("Suriname", ".sr", false),
                new SB_CRejectedCountry("Sao Tome and Principe", ".st", false),
                new SB_CRejectedCountry("Soviet Union (being phased out)", ".su", false),
                new SB_CRejectedCountry("El Salvador", ".sv", false),
                new SB_CRejectedCountry("Syrian Arab Republic", ".sy", false),
                new SB_CRejectedCountry("Swaziland", ".sz", false),
                new SB_CRejectedCountry("Turks and Caicos Islands", ".tc", false),
                new SB_CRejectedCountry("Chad", ".td", false),
                new SB_CRejectedCountry("French Southern Territories", ".tf", false),
                new SB_CRejectedCountry("Togo", ".tg", false),
                new SB_CRejectedCountry("Thailand", ".th", false),
                new SB_CRejectedCountry("Tajikistan", ".tj", false),
                new SB_CRejectedCountry("Tokelau", ".tk", false),
                new SB_CRejectedCountry("Timor-Leste", ".tl", false),
                new SB_CRejectedCountry("Turkmenistan", ".tm", false),
                new SB_CRejectedCountry("Tunisia", ".tn", false),
                new SB_CRejectedCountry("Tonga", ".to", false),
                new SB_CRejectedCountry("East Timor", ".tp", false),
                new SB_CRejectedCountry("Turkey", ".tr", false),
                new SB_CRejectedCountry("Trinidad and Tobago", ".tt", false),
                new SB_CRejectedCountry("Tuvalu", ".tv", false),
                new SB_CRejectedCountry("Taiwan", ".tw", false),
                new SB_CRejectedCountry("Tanzania", ".tz", false),
                new SB_CRejectedCountry("Ukraine", ".ua", false),
                new SB_CRejectedCountry("Uganda", ".ug", false),
                new SB_CRejectedCountry("United Kingdom", ".uk", false),
                new SB_CRejectedCountry("United States Minor Outlying Islands", ".um", false),
                new SB_CRejectedCountry("United States", ".us", false),
                new SB_CRejectedCountry("Uruguay", ".uy", false),
                new SB_CRejectedCountry("Uzbekistan", ".uz", false),
                new SB_CRejectedCountry("Holy See (Vatican City State)", ".va", false),
                new SB_CRejectedCountry("Saint Vincent and the Grenadines", ".vc", false),
                new SB_CRejectedCountry("Venezuela", ".ve", false),
                new SB_CRejectedCountry("Virgin Islands, British", ".vg", false),
                new SB_CRejectedCountry("Virgin Islands, US", ".vi", false),
                new SB_CRejectedCountry("Vietnam", ".vn", false),
                new SB_CRejectedCountry("Vanuatu", ".vu", false),
                new SB_CRejectedCountry("Wallis and Futuna Islands", ".wf", false),
                new SB_CRejectedCountry("Samoa", ".ws", false),
                new SB_CRejectedCountry("Yemen", ".ye", false),
                new SB_CRejectedCountry("Mayotte", ".yt", false),
                new SB_CRejectedCountry("Yugoslavia", ".yu", false),
                new SB_CRejectedCountry("South Africa ", ".za", false),
                new SB_CRejectedCountry("Zambia ", ".zm", false),
                new SB_CRejectedCountry("Zimbabwe", ".zw", false)
			};
			// Appends in array order, and this loop makes no duplicate check of its own. Running
			// it after a vFill that loaded countries, or running it twice, adds the whole set
			// again unless the list's Add filters repeats.
			foreach (SB_CRejectedCountry rejectedCountry in rejectedCountries)
			{
				m_bindingListRejectedCountries.Add(rejectedCountry);
			}
		}
	}
}
