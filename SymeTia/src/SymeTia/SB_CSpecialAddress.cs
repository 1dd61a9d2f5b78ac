/*
 * Wraps one special address string so it can be listed, edited and sorted.
 */
namespace SymeTia
{
	using System;

	public class SB_CSpecialAddress : IComparable<SB_CSpecialAddress>
	{
		// Constructors
		public SB_CSpecialAddress()
		{
			m_stringSpecialAddress = "<Enter a special email address contained in the 'To' Field>";
		}

		public SB_CSpecialAddress(string stringSpecialAddress)
		{
			m_stringSpecialAddress = stringSpecialAddress;
		}

		// Properties

		public string SpecialAddress
		{
			get { return m_stringSpecialAddress; }
			set { m_stringSpecialAddress = value; }
		}

		// Public Methods

		public int CompareTo(SB_CSpecialAddress other)
		{
			// Culture-sensitive comparison of the address strings, used when the containing
			// SB_CGBindingList sorts; other must not be null.
			return m_stringSpecialAddress.CompareTo(other.SpecialAddress);
		}

		// Private Fields
		private string m_stringSpecialAddress;
	}
}
