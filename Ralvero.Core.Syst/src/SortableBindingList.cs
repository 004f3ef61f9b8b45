/*
 * Lets a bound consumer sort the list by one property of its items. The sort-core hooks are
 * overridden, the underlying List<T> is sorted in place, and a Reset change is raised. The chosen
 * property and direction are kept so IsSortedCore and SortPropertyCore can report them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ralvero.Core.Syst
{
    /// <summary>
    /// BindingList that a bound grid can sort by one of the items' properties.
    /// </summary>
    [Serializable]
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        /// <summary>
        /// Not serialized, so after deserialization this is null while _isSorted may still be true.
        /// </summary>
        [NonSerialized]
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // If Items is not a List<T>, the method returns without sorting and leaves the sort
            // state as it was.
            List<T> items = Items as List<T>;
            if (items == null)
                return;

            items.Sort(delegate(T x, T y)
            {
                object a = prop.GetValue(x);
                object b = prop.GetValue(y);
                // Values that cannot compare themselves are ordered by their text
                int result = (a == null || a is IComparable) ? Comparer.Default.Compare(a, b) : string.Compare(a.ToString(), b == null ? null : b.ToString());
                // Descending negates the ascending result: comparing 3 with 5 gives a negative
                // number, which is flipped so 5 comes first.
                return direction == ListSortDirection.Ascending ? result : -result;
            });

            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            // Reset tells bound controls to reread the whole list, because the sort may have moved
            // any item.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// The items keep their sorted order; only the reported sort state is cleared.
        /// </summary>
        protected override void RemoveSortCore()
        {
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
