/*
 * Keeps the columns a grid sorts by in priority order, with each column's SortPosition matching
 * its index in the list. Add places a column at its existing SortPosition, padding with null
 * entries when that position is past the end. A column with no position is appended with ascending
 * order instead. Clear and Remove reset the affected columns to no sorting.
 * ColumnsCollection.SetValues fills a fresh instance when applying column settings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
    public class ColumnsSortOrder : IList<Column>
    {
        /// <summary>
        /// Created lazily through the Columns property; it may hold null gaps left by Add.
        /// </summary>
        private List<Column> mColumns;
        private List<Column> Columns
        {
            get
            {
                if (this.mColumns == null)
                {
                    this.mColumns = new List<Column>();
                }
                return mColumns;
            }
            set { mColumns = value; }
        }

        #region IList<Column> Members

        public int IndexOf(Column item)
        {
            return Columns.IndexOf(item);
        }

        public void Insert(int index, Column item)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void RemoveAt(int index)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public Column this[int index]
        {
            get { return Columns[index]; }
            set { Columns[index] = value; }
        }

        #endregion

        #region ICollection<Column> Members

        /// <summary>
        /// Example: on an empty list, a column with SortPosition 2 gives [null, null, column], and
        /// a later column with position 0 replaces the first null. A column whose position is
        /// already filled overwrites the previous occupant, which keeps its own SortPosition. A
        /// negative position appends the column and sets its position to the old Count.
        /// </summary>
        public void Add(Column item)
        {
            if (item.SortPosition < 0)
            {
                item.SortOrder = SortOrder.Ascending;
                item.SortPosition = this.Columns.Count;
                Columns.Add(item);
            }
            else if (this.Columns.Count <= item.SortPosition)
            {
                for (int i = this.Columns.Count; i < item.SortPosition; i++)
                {
                    this.Columns.Add(null);
                }
                Columns.Add(item);
            }
            else
                Columns[item.SortPosition] = item;
        }

        /// <summary>
        /// The order is applied after Add, so it overrides the Ascending that Add sets for an
        /// unpositioned column.
        /// </summary>
        public void Add(Column item, SortOrder sortOrder)
        {
            this.Add(item);
            item.SortOrder = sortOrder;
        }

        public void Clear()
        {
            foreach (Column item in Columns)
            {
                // Null padding entries have no column to reset.
                if (item == null)
                    continue;
                item.SortOrder = SortOrder.None;
                item.SortPosition = -1;
            }
            Columns.Clear();
        }

        public bool Contains(Column item)
        {
            return Columns.Contains(item);
        }

        public void CopyTo(Column[] array, int arrayIndex)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public int Count
        {
            get { return Columns.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(Column item)
        {
            // The column's sort fields are reset even when it was not in the list.
            item.SortOrder = SortOrder.None;
            item.SortPosition = -1;
            if (Columns.Remove(item))
            {
                // Renumbers the remaining columns so each position equals its index again; null
                // padding keeps its slot.
                int position = 0;
                foreach (Column column in Columns)
                {
                    if (column != null)
                        column.SortPosition = position;
                    position++;
                }
                return true;
            }
            return false;
        }

        #endregion

        #region IEnumerable<Column> Members

        public IEnumerator<Column> GetEnumerator()
        {
            return Columns.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Columns.GetEnumerator();
        }

        #endregion
    }
}
