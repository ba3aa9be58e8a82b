using System.Collections;
using System.Collections.Generic;

namespace de.syriRia.Common.Design
{
    /// <summary>
    /// A list of values with one selected item
    /// </summary>
    /// <typeparam name="T">Type of the values</typeparam>
    public class ValueOfList<T>: IEnumerable<T>
    {
        private List<T> mItems = new List<T>();
        /// <summary>
        /// -1 means nothing is selected.
        /// </summary>
        private int mSelectedIndex = -1;


        /// <summary>
        /// Standard-Konstruktor des ValueOfList Objektes
        /// </summary>
        public ValueOfList()
        {
        }
        /// <summary>
        /// Creates the list from the given values and selects the given index
        /// </summary>
        /// <param name="enumerable">The values</param>
        /// <param name="index">The index to select; -1 if it is out of range</param>
        public ValueOfList(IEnumerable<T> enumerable, int index)
        {
            this.mItems.AddRange(enumerable);
            // An out-of-range index is stored as -1 instead of failing. Example: with three items,
            // index 3 gives -1.
            if (index >=0 && index < mItems.Count)
            {
                this.SelectedIndex = index;
            }
            else
            {
                this.SelectedIndex=-1;
            }
        }

        /// <summary>
        /// Adds a value to the list
        /// </summary>
        /// <param name="item">The value</param>
        public void Add(T item) {
            // Adding does not change the selection.
            this.mItems.Add(item);
        }

        /// <summary>
        /// Gets the selected index.
        /// </summary>
        /// <value>The index of the selected.</value>
        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            // Callers inside the assembly must keep the index below Count, because SelectedItem
            // indexes the list directly.
            internal set {mSelectedIndex = value; }
        }	

        /// <summary>
        /// Gets the selected item.
        /// </summary>
        /// <value>The selected item.</value>
        public object SelectedItem {
            get {
                if (this.SelectedIndex >= 0) {
                    return this.mItems[this.mSelectedIndex];
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the text of the selected item or an empty string
        /// </summary>
        public override string ToString() {
            // A selected null item also gives the empty string.
            if (this.SelectedItem != null) {
                return this.SelectedItem.ToString();
            }
            return "";
        }

        #region IEnumerable Members

        /// <summary>
        /// Enumerates the values
        /// </summary>
        public IEnumerator<T> GetEnumerator() {
            // Enumerates the live list, so adding items during enumeration throws
            // InvalidOperationException.
            foreach (T item in this.mItems) {
                yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        #endregion
    }
}
