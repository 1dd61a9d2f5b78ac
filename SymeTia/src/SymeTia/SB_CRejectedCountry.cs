/*
 * Describes one country entry with a name, a code and a checked flag, ordered by name.
 */
namespace SymeTia
{
    using System;

	public class SB_CRejectedCountry : IComparable<SB_CRejectedCountry>
	{
		// Constructors
		public SB_CRejectedCountry()
		{
			// Parameterless construction, as when a bound list adds a row or XmlSerializer creates
			// an item, gives these placeholder values with the entry unchecked.
			m_stringRejectedCountry = "<Enter a rejected country>";
			m_stringRejectedCountryCode = ".void";
			m_bRejectedCountryChecked = false;
		}

		public SB_CRejectedCountry(string stringRejectedCountry, 
										string stringRejectedCountryCode, 
										bool bRejectedCountryChecked)
		{
			m_stringRejectedCountry = stringRejectedCountry;
			m_stringRejectedCountryCode = stringRejectedCountryCode;
			m_bRejectedCountryChecked = bRejectedCountryChecked;
		}
		
		// Properties

		public string Country
		{
			get { return m_stringRejectedCountry; }
			set { m_stringRejectedCountry = value; }
		}

		// Public Methods

		public int CompareTo(SB_CRejectedCountry other)
		{
			// Ordering uses the country name alone with culture-sensitive comparison; the code and
			// the checked flag have no effect on it.
			return m_stringRejectedCountry.CompareTo(other.Country);
		}

		// Properties

		private string RejectedCountryCode
		{
			get { return m_stringRejectedCountryCode; }
			set { m_stringRejectedCountryCode = value; }
		}

		public bool RejectedCountryChecked
		{
			get { return m_bRejectedCountryChecked; }
			set { m_bRejectedCountryChecked = value; }
		}

		// Private Fields
		private string m_stringRejectedCountry;
		private string m_stringRejectedCountryCode;
		private bool m_bRejectedCountryChecked;
	}
}
