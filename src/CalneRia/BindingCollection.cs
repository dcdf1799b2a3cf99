using System.Collections.Generic;
using System.ComponentModel;
using CalneRia;
namespace CalneRia
{
    public class BindingCollection<T> : BindingList<T>
       
    {
        private bool allow_sorting = false;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;
        public BindingCollection()
        {

        }
        public BindingCollection(IList<T> list) : base(list)
        {
        }

        /// <summary>
        /// Only records the direction and property, and the items are never reordered.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor property,
            ListSortDirection direction)
        {
            allow_sorting = true;
            this.sortDirection = direction;
            this.sortProperty = property;
        }

        protected override void RemoveSortCore()
        {
            allow_sorting = false;
        }

        /// <summary>
        /// Always reports sorted, even after RemoveSortCore, so bound grids keep showing a sort
        /// state.
        /// </summary>
        protected override bool IsSortedCore
        {
            get { return true; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return this.sortDirection; }
        }

        /// <summary>
        /// Returns null even after a sort is applied, so grids get no sort column back.
        /// </summary>
        protected override PropertyDescriptor SortPropertyCore
        {
            get { return null; }
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }
    }
}
