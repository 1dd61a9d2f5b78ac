/*
 * Wraps one group address string so it can be edited in a bound list and sorted.
 */
namespace SymeTia
{
	using System;

	public class SB_CGroupAddress : IComparable<SB_CGroupAddress>
	{
		// Constructors
		public SB_CGroupAddress()
		{
			m_stringGroupAddress = "<Enter a group (mailing list, newsgroup) email address contained in the 'from' Field>";
		}

		public SB_CGroupAddress(string stringGroupAddress)
		{
			m_stringGroupAddress = stringGroupAddress;
		}

		// Properties

		public string GroupAddress
		{
			get { return m_stringGroupAddress; }
			set { m_stringGroupAddress = value; }
		}

		// Public Methods

		public int CompareTo(SB_CGroupAddress other)
		{
			// Culture-sensitive string comparison used when SB_CGBindingList sorts; other must not
			// be null.
			return m_stringGroupAddress.CompareTo(other.GroupAddress);
		}

		// Private Fields
		private string m_stringGroupAddress;
	}
}
