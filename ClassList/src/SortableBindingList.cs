using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ClassList
{
    /// <summary>
    /// A BindingList that a DataGridView can sort by clicking a column header: the grid calls
    /// ApplySort through IBindingList with the column's property, and the items are sorted in
    /// place by that property's value.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        #region Private Variables

        private bool _sortableIsSorted;
        private ListSortDirection _sortableSortDirection = ListSortDirection.Ascending;
        private PropertyDescriptor _sortableSortProperty;

        #endregion

        #region Sorting

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _sortableIsSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortableSortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortableSortProperty; }
        }

        /// <summary>
        /// Sorts the items by the value of pProperty. Values that are IComparable are compared
        /// directly, others by their text; an empty value sorts first.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor pProperty, ListSortDirection pDirection)
        {
            List<T> lstItems = Items as List<T>;
            if (lstItems == null)
                return;

            lstItems.Sort(delegate (T pFirst, T pSecond)
            {
                int iResult = CompareValues(pProperty.GetValue(pFirst), pProperty.GetValue(pSecond));
                return pDirection == ListSortDirection.Ascending ? iResult : -iResult;
            });

            _sortableSortProperty = pProperty;
            _sortableSortDirection = pDirection;
            _sortableIsSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _sortableIsSorted = false;
            _sortableSortProperty = null;
            _sortableSortDirection = ListSortDirection.Ascending;
        }

        private static int CompareValues(object pFirst, object pSecond)
        {
            if (pFirst == null)
                return pSecond == null ? 0 : -1;
            if (pSecond == null)
                return 1;
            if (pFirst is IComparable && pFirst.GetType() == pSecond.GetType())
                return ((IComparable)pFirst).CompareTo(pSecond);
            return string.Compare(pFirst.ToString(), pSecond.ToString(), StringComparison.CurrentCulture);
        }

        #endregion
    }
}
