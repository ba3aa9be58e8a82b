using VBA;
using System;
using System.Collections;
using System.Collections.Generic;

namespace de.syriRia.PatListClient
{
    /// <summary>
    /// VBA.Collection ersetzt
    /// </summary>
    public class VB6_Collection : VBA.Collection
    {
        #region Eigenschaften

        private SortedList<object, object> Entries { get; set; }
        private List<object> Order { get; set; }
        #endregion

        #region Konstruktoren

        /// <summary>
        /// irgendeiner
        /// </summary>
        public VB6_Collection()
        {
            Entries = new SortedList<object, object>();
            Order = new List<object>();
        }

        #endregion

        public void AddItem(object item)
        {
            // Keys are the next count as a string, moved on past any key that is already in use.
            int next = Count() + 1;
            while (Entries.ContainsKey(next.ToString())) next++;
            object key = next.ToString();
            object before = null;
            object after = null;
            Add(ref item, ref key, ref before, ref after);
        }

        public void Add(ref object Item, ref object Key, ref object Before, ref object After)
        {
            // Before and After are ignored, so the item goes last, after those added before it.
            // A duplicate key throws.
            Entries.Add(Key, Item);
            Order.Add(Key);
        }

        public int Count()
        {
            return Entries.Count;
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates the items in the order they were added, as VBA.Collection does.
            foreach (object key in Order)
                yield return Entries[key];
        }

        public object Item(ref object Index)
        {
            // Lookup uses the string form, so the integer 3 finds key "3". A missing key throws.
            return Entries[Index.ToString()];
        }

        public void Remove(ref object Index)
        {
            Entries.Remove(Index.ToString());
            Order.Remove(Index.ToString());
        }

    }
}
