using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace WeldeLio
{
    /// <summary>
    /// A binding list the customer grid can sort: DataGridView.Sort on a bound column sorts the
    /// items by that column's property and raises a reset, so the grid binds again.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        protected override bool SupportsSortingCore { get { return true; } }

        protected override bool IsSortedCore { get { return isSorted; } }

        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }

        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = (List<T>)Items;
            items.Sort(delegate(T a, T b)
            {
                int result = Compare(prop.GetValue(a), prop.GetValue(b));
                return direction == ListSortDirection.Ascending ? result : -result;
            });
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
        }

        /// <summary>
        /// Empty values come first; values that can't be compared (Nullables) go by their text.
        /// </summary>
        private static int Compare(object x, object y)
        {
            if (x == null || y == null)
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            if (x is IComparable && x.GetType() == y.GetType())
                return ((IComparable)x).CompareTo(y);
            return Comparer.Default.Compare(x.ToString(), y.ToString());
        }
    }
}
