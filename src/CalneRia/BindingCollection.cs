/*
 * Gives a list that bound controls can sort by a property: ApplySortCore reorders the items in
 * place and stores the direction, property and sorted flag, which the Core properties report back.
 */
using System.Collections.Generic;
using System.ComponentModel;
namespace CalneRia
{
    public class BindingCollection<T> : BindingList<T>
       
    {
        private bool isSorted = false;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;
        public BindingCollection()
        {

        }
        public BindingCollection(IList<T> list) : base(list)
        {
        }

        /// <summary>
        /// Orders the items by the property's value in the given direction and tells bound
        /// controls that the whole list changed.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor property,
            ListSortDirection direction)
        {
            isSorted = true;
            this.sortDirection = direction;
            this.sortProperty = property;
            List<T> sorted = new List<T>(this.Items);
            // Multiplying by -1 reverses the order: if Compare gives -1 for 2 against 5,
            // descending turns it into 1, so 5 comes first.
            sorted.Sort((x, y) => (direction == ListSortDirection.Ascending ? 1 : -1)
                * System.Collections.Comparer.Default.Compare(property.GetValue(x), property.GetValue(y)));
            for (int i = 0; i < sorted.Count; i++)
            {
                // Writing through Items raises no per-item change events, so the single Reset
                // below tells bound controls to redraw the whole list.
                this.Items[i] = sorted[i];
            }
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Only the flag is cleared, and the items keep their sorted order.
        /// </summary>
        protected override void RemoveSortCore()
        {
            isSorted = false;
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return this.sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return this.sortProperty; }
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }
    }
}
