namespace de.syriRia.Common.Database
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using de.syriRia.Common.ValueTypes;
    using de.syriRia.Diagnostics;

    #region DBBaseBase
    /// <summary>
    /// The base class for all database classes. This class is nearly empty and only used for the selective interface construction.
    /// </summary>
    [Serializable]
    public abstract class DBBaseBase : IDisposable
    {

        #region Struct
        /// <summary>
        /// One name/value pair handed to a DoForeachValueCallback; Value is whatever the record
        /// holds for that property.
        /// </summary>
        public struct DoForeachValueItem
        {
            public string Propertyname;
            public object Value;

            public DoForeachValueItem(string propertyname, object value)
            {
                Propertyname = propertyname;
                Value = value;
            }
        }

        #region Class
        /// <summary>
        /// Frame of the walk over a record hierarchy: the first constructor describes a table frame
        /// for an item, the second a column frame without an item.
        /// </summary>
        public class DoForeachStackItem
        {
            public readonly DBBaseBase Item;
            public readonly int TableID;
            public readonly string Tablename;
            public readonly string[] Columnnames;
            public readonly int[] PointsToTableIds;
            public readonly int ColumnIndex = -1;
            public readonly int ColumnTableID = -1;
            public readonly string Propertyname = "";
            public readonly bool IsInherited = false;
            public string PropertyPath = "";

            public DoForeachStackItem(string tablename, int tableid, string[] columnnames, int[] pointsToTableIds, DBBaseBase item)
            {
                Tablename = tablename;
                TableID = tableid;
                Columnnames = columnnames;
                Item = item;
                PointsToTableIds = pointsToTableIds;
            }

            public DoForeachStackItem(string tablename, int tableid, int columnIndex, int columntableid, string propertyname, bool isInherited)
                : this(tablename, tableid, null, null, null)
            {
                ColumnIndex = columnIndex;
                ColumnTableID = columntableid;
                Propertyname = propertyname;
                IsInherited = isInherited;
            }
        }
        #endregion

        #region Class
        /// <summary>
        /// Path of frames from the walk root to the current position; callbacks index it from 0
        /// (root) to Count - 1 (innermost).
        /// </summary>
        public sealed class DoForeachStack
        {
            #region Methods
            public void Push(DoForeachStackItem helper)
            {
                mSP.Add(helper);
            }

            public void Pop()
            {
                // Throws ArgumentOutOfRangeException when the stack is empty, so every Pop needs a
                // matching Push.
                mSP.RemoveAt(mSP.Count - 1);
            }
            #endregion
            #region Properties
            public DoForeachStackItem this[int index]
            {
                get { return mSP[index]; }
            }

            public int Count
            {
                get { return mSP.Count; }
            }
            #endregion
            #region Fields
            private List<DoForeachStackItem> mSP = new List<DoForeachStackItem>();
            #endregion
        }
        #endregion

        /// <summary>
        /// Gets the unique database id of this instance.
        /// </summary>
        public abstract XValue<int> ID
        {
            get;
        }

        /// <summary>
        /// Sets the unique database id of this instance. 
        /// </summary>
        /// <param name="id"></param>
        protected abstract void SetID(int id);

        /// <summary>
        /// Gets the datbase table id of self.
        /// </summary>
        /// <returns></returns>
        public abstract int GetTableID();

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected DBBaseBase()
        {
        }

        /// <summary>
        /// The depth argument is ignored; this behaves like the parameterless constructor.
        /// </summary>
        protected DBBaseBase(int depth) : this()
        {
        }


        /// <summary>
        /// Returns a dump of all object properties in self. This is usefull for debugging.
        /// </summary>
        /// <returns></returns>
        public string Dump()
        {
            StringBuilder sb = new StringBuilder();
            Dump(sb, GetType(), 0);
            return sb.ToString();
        }

        /// <summary>
        /// Worker method for <see cref="Dump()"/>.
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="type"></param>
        /// <param name="depth"></param>
        private void Dump(StringBuilder sb, Type type, int depth)
        {
            string indent = "";
            // Indentation is two spaces per depth level, e.g. depth 2 gives four spaces and its
            // properties six.
            string indentLocal = indent.PadLeft(depth * 2, ' ');
            string indentProperty = indent.PadLeft((depth + 1) * 2, ' ');

            int tableId = GetTableID(type);
            // Both the cast and the column lookup assume the runtime type also implements IDBBase;
            // otherwise the cast throws InvalidCastException.
            string[] columnnames = ((IDBBase)this).GetColumnnames(tableId);

            sb.AppendLine(String.Format("{0}{{ [Class: {1}]", indentLocal, type.Name));

            // Recurses up the inheritance chain first, so base class columns are printed before
            // the columns of the concrete type.
            if (type.BaseType != typeof(DBBaseBase))
            {
                sb.AppendLine(String.Format("{0}{1} --> ", indentProperty, "base"));
                // Depth grows by 2 so the nested block is indented past the "base -->" line
                // printed at depth + 1.
                Dump(sb, type.BaseType, depth + 2);
            }

            int i = 0;
            foreach (string columnname in columnnames)
            {
                IDBValue dbvalue = ((IDBBase)this).GetBaseValue(tableId, i);
                sb.AppendLine(String.Format("{0}{1} : {2}", indentProperty, columnname, dbvalue.ToString()));

                // Index i is advanced after both reads, so GetBaseValue and GetValue see the same
                // column index.
                object value = ((IDBBase)this).GetValue(tableId, i, false);
                i++;
                // Skipping a value equal to this stops a record that refers to itself from
                // recursing forever; longer reference cycles are not detected.
                if ((value is DBBaseBase) && (value != this))
                {
                    if (value == null)
                        sb.AppendLine(String.Format("{0}{1} --> {null}", indentProperty, columnname));
                    else
                    {
                        sb.AppendLine(String.Format("{0}{1} --> ", indentProperty, columnname));
                        ((DBBaseBase)value).Dump(sb, value.GetType(), depth + 2);
                    }
                }
            }
            sb.AppendLine(String.Format("{0}}}", indentLocal));
        }

        /// <summary>
        /// When overridden in a derived class, sets the uninique id of a subtype.
        /// Failing this for root subtype leads to undefined behavior.
        /// </summary>
        /// <param name="id"></param>
        protected virtual void SetID(XValue<int> id)
        {
            // Derived types that carry subtype ids must override this; the base version always
            // throws.
            throw new ArgumentException(ResourceManager.GetResourceString("-1000"));
        }

        /// <summary>
        /// Gets the uninique id of a subtype. Failing this for root subtype 
        /// leads to undefined behavior.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual XValue<int> GetID(Type type)
        {
            // Only the exact runtime type is answered here; asking for a base type throws unless a
            // subclass overrides this.
            if (type == GetType())
                return this.ID;
            throw new ArgumentException();
        }

        /// <summary>
        /// Clears the val id property of this instance and all its derived subtypes.
        /// </summary>
        public virtual void ClearID()
        {
        }

        /// <summary>
        /// Gets / sets a bool value determining whether this entry is a member of the Stamm tables.
        /// </summary>
        public virtual XValue<bool> IsStamm
        {
            get
            {
                throw new Exception("Operation is not applicable");
            }
            set
            {
                throw new Exception("Operation is not applicable");
            }
        }

        /// <summary>
        /// Removes the instance from the data provider identity map.
        /// </summary>
        /// <param name="inSyncWithDB"></param>
        protected virtual void Unmemorize(bool inSyncWithDB)
        {
        }

        /// <summary>
        /// When overridde in derived class, returns the table id of a subtype.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public virtual int GetTableID(Type type)
        {
            // Returning 0 for every type means Dump looks up table id 0 unless a subclass
            // overrides this.
            return 0;
        }

        public override string ToString()
        {
            return string.Join(";", new[] { ID.ToString() });
        }

        public string ToString(bool showID)
        {
            // Strips the namespace prefix for shorter output, e.g. "de.syriRia.Common.Foo"
            // becomes "Common.Foo".
            string s = GetType().FullName.Replace("de.syriRia.", "");
            if (showID)
            {
                if (ID != null)
                    s = String.Format("{0}({1})", s, ID.GetValueOrDefault(-1));
            }
            return s;
        }

        public delegate void DoForeachClassCallback(DoForeachStack sp, object userData);
        public delegate void DoForeachValueCallback(DoForeachStack sp, object userData, DoForeachValueItem[] valueItems);
        #endregion
        protected virtual void DoDoForeach(string tablename, int tableid, DoForeachStack sp, DoForeachValueCallback valueCallback, DoForeachClassCallback classCallback, bool topDown, object userData)
        {
        }

        protected void SetValueInternal(int tableid, int index, object value)
        {
            // These protected helpers always throw with the requested table id and the table name;
            // the real work is done by IDBBase implementations.
            throw new Exception(string.Format("{0} ist nicht in der {1}-Hierachy.", tableid, ((IDBBase)this).GetTablename()));
        }

        protected void SetBaseValue(int tableid, int index, object value)
        {
            throw new Exception(string.Format("{0} ist nicht in der {1}-Hierachy.", tableid, ((IDBBase)this).GetTablename()));
        }

        protected string[] GetColumnnames(int tableid)
        {
            throw new Exception(string.Format("{0} ist nicht in der {1}-Hierachy.", tableid, ((IDBBase)this).GetTablename()));
        }

        protected object GetValueInternal(int tableid, int index1, int index2)
        {
            throw new Exception(string.Format("{0} ist nicht in der {1}-Hierachy.", tableid, ((IDBBase)this).GetTablename()));
        }


        protected object GetValue(int tableid, int index)
        {
            throw new Exception(string.Format("{0} ist nicht in der {1}-Hierachy.", tableid, ((IDBBase)this).GetTablename()));
        }

        protected void Read(BinaryReader reader, int tableid)
        {
        }

        protected void ReadInternal(BinaryReader reader, int tableid)
        {
        }

        public void Write(BinaryWriter writer)
        {
        }

        protected void WriteInternal(BinaryWriter writer)
        {
        }

        #region Performance Logging

        /// <summary>
        /// Conditional on USESTOPWATCH: without that symbol, calls to these methods are removed
        /// when callers are compiled, so Dispose does nothing.
        /// </summary>
        [System.Diagnostics.Conditional("USESTOPWATCH")]
        private void Init()
        {
        }

        [System.Diagnostics.Conditional("USESTOPWATCH")]
        private void DoDispose()
        {
        }
        public IStopwatch Stopwatch;
        #endregion

        public void Dispose()
        {
            DoDispose();
        }
    }
    #endregion
}
