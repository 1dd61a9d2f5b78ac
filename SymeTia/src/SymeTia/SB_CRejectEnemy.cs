namespace SymeTia
{
	using System;

	/// <summary>
	/// One blocked sender address; ordering and equality both use plain string comparison of the
	/// address.
	/// </summary>
	public class SB_CRejectEnemy : IComparable<SB_CRejectEnemy>
	{
		// Constructors
		public SB_CRejectEnemy()
		{
			// The parameterless constructor is what XmlSerializer and grid "new row" use, so new
			// rows start with this prompt text.
			m_stringEnemy = "<Enter an unscrupulous email address>";
		}

		public SB_CRejectEnemy(string stringEnemy)
		{
			m_stringEnemy = stringEnemy;
		}

		// Properties

		public string Enemy
		{
			get { return m_stringEnemy; }
			set { m_stringEnemy = value; }
		}

		// Private Fields
		private string m_stringEnemy;

		// Public Methods

		public int CompareTo(SB_CRejectEnemy other)
		{
			// Throws if either address is null; a grid sort over a row with a null address will
			// fail here.
			return m_stringEnemy.CompareTo(other.Enemy);
		}

		public override bool Equals(Object obj)
		{
			// Try to cast the object to compare to to be a SB_CRejectEnemy
			SB_CRejectEnemy p = obj as SB_CRejectEnemy;

			// If parameter is null or of another type return false.
			if (Object.ReferenceEquals(p, null))
			{
				return false;
			}

			// Case-sensitive, so addresses differing only in letter case count as different
			// entries.
			bool result = m_stringEnemy.Equals(p.m_stringEnemy);
			return result;
		}
	}
}
