/*
 * Holds an ordered list of Column objects as a designer component, with lookup by key and a
 * separate sort order. Columns are matched by Key, or by Title when Key is null, and Add skips a
 * column whose key already matches one in the list. GetValues and SetValues snapshot and restore
 * per-column settings. SetValues reorders columns to follow the snapshot, appends unmatched ones,
 * and rebuilds SortOrder from visible columns that have a sort position. Two snapshots are kept:
 * one through KeepOriginals and ResetOriginals, the other through SetValues with savedValues and
 * ResetSavedSettings. Changed fires with true after SetValues and Clear, and with false after Add,
 * Insert and removals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.Reflection;
using System.Drawing.Design;
using System.Linq;

namespace de.syriRia.Common.Controls
{
    public class ColumnsCollection : Component, IList<Column>
    {
        /// <summary>
        /// The bool argument is true when the whole set was reordered or cleared, and false for a
        /// single addition or removal.
        /// </summary>
        public event EventHandler<EventArgs<bool>> Changed;

        private ColumnsSortOrder mSortOrder;
        /// <summary>
        /// Snapshot taken once by KeepOriginals; later calls leave it unchanged.
        /// </summary>
        private Column.Changeables[] mOriginalValues;
        /// <summary>
        /// Set only by SetValues with savedValues true; ResetSavedSettings replays it.
        /// </summary>
        private Column.Changeables[] mSavedValues;
        private IColumnBindingContext mColumnBindingContext;

        [NotifyParentProperty(true)]
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IColumnBindingContext ColumnBindingContext
        {
            get { return mColumnBindingContext; }
            set { mColumnBindingContext = value; }
        }

        /// <summary>
        /// Order in this list is display order; Columns, both indexers and the enumerator all read
        /// it, and SetValues replaces the list instance.
        /// </summary>
        private List<Column> mColumns = new List<Column>();

        public ColumnsCollection()
        {
            this.Init(null);
        }

        public ColumnsCollection(System.ComponentModel.IContainer container):base()
        {
            this.Init(container);
        }

        /// <summary>
        /// Creates the components container and, when given an outer container, registers this
        /// component there so it is disposed along with that container.
        /// </summary>
        public void Init(System.ComponentModel.IContainer container)
        {
            if (components == null)
            {
                components = new System.ComponentModel.Container();
            }

            if(container!=null)
                container.Add(this);

            this.InitializeComponent();
        }

        /// <summary>
        /// Adds the columns in order through Add, so a later column whose key repeats an earlier
        /// one is dropped.
        /// </summary>
        public ColumnsCollection(params Column[] columns)
        {
            this.AddRange(columns);
        }

        /// <summary>
        /// Skips hidden and Internal columns. It is evaluated lazily, so each enumeration reflects
        /// the list at that time.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<Column> VisibleColumns
        {
            get
            {
                foreach (Column col in mColumns)
                {
                    if (col.Visible && col.ColumnType != ColumnType.Internal)
                        yield return col;
                }
            }
        }

        /// <summary>
        /// Yields positions in the full list, not in VisibleColumns. For example, [A visible, B
        /// hidden, C visible] yields 0 and 2.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<int> VisibleColumnIndexes
        {
            get
            {
                for (int index = 0; index < mColumns.Count; index++)
                {
                    Column col = mColumns[index];
                    if (col.Visible && col.ColumnType != ColumnType.Internal)
                        yield return index;
                }
            }
        }

        [Browsable(false)]
        public ColumnsSortOrder SortOrder
        {
            get
            {
                // Created on first read; SetValues later replaces it with a freshly built
                // instance.
                if (mSortOrder == null)
                {
                    mSortOrder = new ColumnsSortOrder();
                }
                return mSortOrder;
            }
        }

        [NotifyParentProperty(true)]
        [Editor(typeof(de.syriRia.Common.Design.ColumnArrayEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Column[] Columns
        {
            get
            {
                // Returns a copy, so editing the array does not change the collection.
                return mColumns.ToArray();
            }
            set
            {
                // Removes the columns one at a time, each removal raising Changed, then adds the
                // new ones through Add, so key duplicates are dropped and a null array empties the
                // collection.
                while (mColumns.Count > 0)
                    RemoveAt(0);
                value = value ?? new Column[0];
                for (int i = 0; i < value.Length; ++i)
                    Add(value[i]);
            }
        }

        public Column.Changeables[] GetValues()
        {
            // Captures one Changeables per column in current list order; this order is what
            // SetValues restores.
            Column.Changeables[] arValues = new Column.Changeables[mColumns.Count];
            int index = 0;
            foreach (Column col in this.mColumns)
                arValues[index++] = new Column.Changeables(col);
            return arValues;
        }

        public void SetValues(Column.Changeables[] arValues)
        {
            SetValues(arValues, false);
        }

        /// <summary>
        /// Example: list [A, B, C] with snapshot [C, A] becomes [C, A, B]. Matched columns are
        /// updated and moved to the front in snapshot order, remaining columns keep their relative
        /// order, and entries whose key matches no column are ignored. Sort positions come from
        /// UpdateValues; any visible column with a non-negative SortPosition is placed at that slot
        /// in the new sort order.
        /// </summary>
        public void SetValues(Column.Changeables[] arValues, bool savedValues)
        {
            List<Column> columns = new List<Column>();
            ColumnsSortOrder sortOrder = new ColumnsSortOrder();

            // Clearing first resets every currently sorted column to position -1, so an unmatched
            // column joins the new sort order only if its position is still non-negative.
            this.SortOrder.Clear();

            foreach (Column.Changeables changeables in arValues)
            {
                Column column = null;
                if (this.TryGetValue(changeables.Key, out column))
                {
                    changeables.UpdateValues(column);
                    columns.Add(column);
                    if (column.SortPosition >= 0 && column.Visible)
                        sortOrder.Add(column);
                    // Removing matched columns from the old list leaves only the unmatched ones
                    // for the second loop.
                    this.mColumns.Remove(column);
                }
            }
            foreach (Column column in mColumns)
            {
                columns.Add(column);
                if (column.SortPosition >= 0 && column.Visible)
                    sortOrder.Add(column);
            }
            this.mColumns = columns;
            this.mSortOrder = sortOrder;
            if (savedValues)
                mSavedValues = arValues.Clone() as Column.Changeables[];
            OnChanged(new EventArgs<bool>(true));
        }

        public void ResetOriginals()
        {
            // Does nothing until KeepOriginals has run, since mOriginalValues stays null until then.
            if (this.mOriginalValues != null)
                SetValues(this.mOriginalValues);
        }

        public void ResetSavedSettings()
        {
            if (this.mSavedValues != null)
                SetValues(this.mSavedValues);
        }

        public void KeepOriginals()
        {
            // Only the first call records; later calls keep that first snapshot, so ResetOriginals
            // always returns to it.
            if (this.mOriginalValues == null)
                this.mOriginalValues = GetValues();
        }

        #region Add, AddRange

        public void Add(Column column)
        {
            Column existingColumn;
            // A column without a Key is matched by its Title, consistent with TryGetValue. If both
            // are null or empty, nothing matches and the column is always added.
            if (!TryGetValue(column.Key ?? column.Title, out existingColumn))
            {
                // Sets Owner to this collection before appending.
                AddToComponent(column, true);
                OnChanged(new EventArgs<bool>(false));
            }
        }

        public void AddRange(Column[] columns)
        {
            foreach (Column column in columns)
                Add(column);
        }

        #endregion

        #region Indexer

        public Column this[int index]
        {
            get { return mColumns[index]; }
            // Swaps the column in place without a key check and without raising Changed; assigning
            // the same instance does nothing.
            set
            {
                if (mColumns[index] != value)
                {
                    this.RemoveFromComponent(mColumns[index], false);
                    mColumns[index] = value;
                    this.AddToComponent(mColumns[index], false);
                }
            }
        }

        /// <summary>
        /// Returns null when no column matches the key.
        /// </summary>
        public Column this[string key]
        {
            get
            {
                Column retval;
                TryGetValue(key, out retval);
                return retval;
            }
        }

        #endregion

        protected virtual void OnChanged(EventArgs<bool> e)
        {
            if (Changed != null)
                Changed(this, e);
        }

        /// <summary>
        /// Linear scan where a column with a Key matches only by Key and a keyless one only by
        /// Title. Null or empty keys never match, and the first match in list order wins.
        /// </summary>
        public bool TryGetValue(string key, out Column column)
        {
            column = null;
            if (!string.IsNullOrEmpty(key))
            {
                foreach (Column col in this.mColumns)
                {
                    if ((col.Key != null && col.Key == key) ||
                        (col.Key == null && col.Title == key))
                    {
                        column = col;
                        break;
                    }
                }
            }
            return column != null;
        }

        /// <summary>
        /// Sets Owner only when the column is also appended; with addToList false it does nothing.
        /// </summary>
        private void AddToComponent(Column column, bool addToList)
        {
            if (addToList)
            {
                column.Owner = this;
                mColumns.Add(column);
            }
        }

        private void RemoveFromComponent(Column column, bool removeFromList)
        {
            bool b = true;
            if (removeFromList)
                b = mColumns.Remove(column);
        }

        #region IList<Column> Members

        /// <summary>
        /// Iterates the live list, so adding or removing columns during enumeration makes List
        /// throw on the next step.
        /// </summary>
        public IEnumerator<Column> GetEnumerator()
        {
            foreach (Column col in this.mColumns)
                yield return col;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int IndexOf(Column item)
        {
            return mColumns.IndexOf(item);
        }

        public void Insert(int index, Column item)
        {
            Column existingColumn;
            // Looks up by Key alone, so an item with a null Key is always inserted.
            if (!TryGetValue(item.Key, out existingColumn))
            {
                mColumns.Insert(index, item);
                AddToComponent(item, false);
                OnChanged(new EventArgs<bool>(false));
            }
        }

        /// <summary>
        /// Out-of-range indexes are ignored and raise no event.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= 0 && index < mColumns.Count)
            {
                RemoveFromComponent(mColumns[index], true);
                OnChanged(new EventArgs<bool>(false));
            }

        }

        /// <summary>
        /// Matches by key or title rather than by reference, so a different instance with the same
        /// key counts as contained.
        /// </summary>
        public bool Contains(Column item)
        {
            return TryGetValue(item.Key ?? item.Title, out item);
        }

        public void CopyTo(Column[] array, int arrayIndex)
        {
            mColumns.CopyTo(array, arrayIndex);
        }

        public bool Remove(Column item)
        {
            // Removal is detected by comparing Count before and after, so Changed fires only when
            // the item was present.
            int count = this.Count;
            RemoveFromComponent(item, true);
            if (this.Count != count)
                OnChanged(new EventArgs<bool>(false));
            return this.Count != count;
        }

        /// <summary>
        /// Besides emptying the list, this clears the sort order, which resets each sorted column's
        /// SortOrder and SortPosition, and raises Changed once with true.
        /// </summary>
        public void Clear()
        {
            foreach (Column col in this.mColumns)
                RemoveFromComponent(col, false);
            mColumns.Clear();
            SortOrder.Clear();
            OnChanged(new EventArgs<bool>(true));
        }

        [NotifyParentProperty(true)]
        public int Count
        {
            get { return mColumns.Count; }
        }

        [Browsable(false)]
        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion


        #region Nested Classes

        /// <summary>
        /// Extends the expandable property list with a Columns entry backed by the collection's
        /// contents.
        /// </summary>
        private class ColumnsCollectionTypeConverter : ExpandableObjectConverter
        {
            public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                PropertyDescriptorCollection pdc = base.GetProperties(context, value, attributes);
                List<PropertyDescriptor> items = new List<PropertyDescriptor>();
                foreach (PropertyDescriptor pd in pdc)
                {
                    items.Add(pd);
                }
                items.Add(new ColumnsCollectionsItemsPropertyDescriptor());

                return new PropertyDescriptorCollection(items.ToArray());
            }

            private class ColumnsCollectionsItemsPropertyDescriptor : TypeConverter.SimplePropertyDescriptor
            {
                public ColumnsCollectionsItemsPropertyDescriptor()
                    : base(typeof(ColumnsCollection), "Columns", typeof(Column[]))
                {
                }

                /// <summary>
                /// Returns a fresh array copy, or null when the component is not a
                /// ColumnsCollection.
                /// </summary>
                public override object GetValue(object component)
                {
                    ColumnsCollection coll = component as ColumnsCollection;
                    if (coll != null)
                    {
                        Column[] result = new Column[coll.Count];
                        coll.CopyTo(result, 0);
                        return result;
                    }
                    return null;
                }

                /// <summary>
                /// Walks the array backward and moves each column already in the collection to
                /// index 0, so the given columns end up first, in array order. For example, [A, B,
                /// C] with value [C, A] becomes [C, A, B]. Columns not in the collection are
                /// ignored, and each move raises Changed twice.
                /// </summary>
                public override void SetValue(object component, object value)
                {
                    ColumnsCollection coll = component as ColumnsCollection;
                    Column[] columnValues = value as Column[];

                    if (coll != null && columnValues != null)
                    {
                        for (int index = columnValues.Length - 1; index >= 0; --index)
                        {
                            Column col = columnValues[index];
                            int currentIndex = coll.IndexOf(col);
                            if (currentIndex > -1)
                            {
                                coll.RemoveAt(currentIndex);
                                coll.Insert(0, col);
                            }
                        }
                    }
                }
            }

        }
        #endregion

        #region Component Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion


    }
}
