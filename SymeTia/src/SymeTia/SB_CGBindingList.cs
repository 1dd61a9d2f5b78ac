/*
 * Adds sorting to a BindingList so that bound controls can ask for a sort. ApplySortCore records
 * the requested direction and property, then ApplySortInternal reorders the wrapped List<T> and
 * raises a Reset notification. The stored flag, direction and property are what the IsSortedCore,
 * SortDirectionCore and SortPropertyCore overrides report back.
 */
namespace SymeTia
{
    using System.Collections.Generic;
    using System.ComponentModel;

	public class SB_CGBindingList<T> : BindingList<T>
	{
		public SB_CGBindingList()
		{
		}

		public SB_CGBindingList(List<T> list)
			: base(list)
		{
		}

		protected override bool SupportsSortingCore
		{
			get
			{
				return true;
			}
		}

		protected override bool IsSortedCore
		{
			get
			{
				return m_bSorted;
			}
		}

		protected override ListSortDirection SortDirectionCore
		{
			get
			{
				return m_SortDirection;
			}
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get
			{
				return m_SortProperty;
			}
		}

		protected override void ApplySortCore(PropertyDescriptor property,
			ListSortDirection direction)
		{
			m_SortDirection = direction;
			m_SortProperty = property;

			ApplySortInternal();
		}

		private void ApplySortInternal()
		{
			List<T> list = this.Items as List<T>;

			if (list == null)
			{
				return;
			}

			// Sorts with T's default comparer, so T must implement IComparable<T> or IComparable
			// or Sort throws; the requested property plays no part in the order, e.g. "b","a","c"
			// becomes "a","b","c", then "c","b","a" if descending.
			list.Sort();

			if (m_SortDirection == ListSortDirection.Descending)
			{
				list.Reverse();
			}

			m_bSorted = true;

			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void RemoveSortCore()
		{
			if (!m_bSorted)
			{
				return;
			}
		}

        private bool m_bSorted;
        private ListSortDirection m_SortDirection;
        private PropertyDescriptor m_SortProperty;
	}
}
