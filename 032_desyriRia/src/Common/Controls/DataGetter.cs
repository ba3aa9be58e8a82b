using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using de.syriRia.Common.ValueTypes;

namespace de.syriRia.Common.Controls
{

    /// <summary>
    /// An entirely static class used to hold a text formatter, used if no table converters are specified.
    /// Entirely static class to workaround circular dependencies within the static constructor, static fields
    /// are not initialized until they are used to guarantee proper ordering.
    /// </summary>
    public static class DefaultFormatter
    {
        public static Formatter TextFormatter = new Formatter(ReflectionsDataGetter.ResolveBinding);
    }

    #region Reflections Data Getter

    /// <summary>
    /// Data getter implementation built on reflections
    /// </summary>
    public class ReflectionsDataGetter : IDataGetter, IDisposable
    {
        private IList mList;

        private IList<Column> mColumns;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="list"></param>
        /// <param name="columns"></param>
        public ReflectionsDataGetter(IList list, ICollection<Column> columns)
        {
            mList = list;
            // The columns are copied, so later changes to the caller's collection do not affect
            // the column indexes used here.
            mColumns = new List<Column>(columns);
        }

        /// <summary>
        /// See <see cref="IRowCollection.GetRow"/>
        /// </summary>
        public object GetRow(int row)
        {
            object val = null;
            // Out-of-range rows give null instead of an exception.
            if (row >= 0 && mList.Count > row)
            {
                val = mList[row];
            }
            return val;
        }

        /// <summary>
        /// Method for use with real databinding systems, must be manually bound to.
        /// </summary>
        public object GetCell(int row, int column, ref object rowValue)
        {
            // Callers can pass a row already fetched to avoid a second lookup. It comes back
            // filled for reuse on the next cells.
            if (rowValue == null)
            {
                rowValue = GetRow(row);
            }
            return GetCell(rowValue, mColumns[column]);
        }

        /// <summary>
        /// Gets the value for the specified column/row.
        /// </summary>
        /// <param name="rowValue"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public object GetCell(object rowValue, Column col)
        {
            if (rowValue == null)
            {
                return null;
            }

            // Determine the object for the cell
            object val = null;
            // The cell stays null when there is no binding, or when only the default text
            // formatter applies and no image is bound.
            if (col.Binding != null)
            {
                object cellValue = col.Binding.GetValue(rowValue);
                ImageObject image = col.Binding.GetImage(rowValue);

                // If a binding resolver is present, then use the defaults
                if (col.Binding.PropertyPaths != null || //Convience multi-binding
                    col.Binding.Formatter != DefaultFormatter.TextFormatter ||  //Table Converters
                    (col.Binding.Resolver != null && !col.Binding.Resolver.IsTextFormatter)) //directly set IBindingResolver
                {
                    if (col.Binding.ImageBinding != null)
                    {
                        //ImageObject is an output type of IBindingResolver
                        string str = cellValue == null ? null : cellValue.ToString();
                        val = new Pair<ImageObject, string>(image, str);
                    }
                    else
                    {
                        val = cellValue;
                    }
                }
                else if (col.Binding.ImageBinding != null) //Only an image was requested
                {
                    val = image;
                }
            }

            return val;
        }


        public int Count
        {
            get
            {
                return mList.Count;
            }
        }

        public object Source
        {
            get
            {
                return mList;
            }
        }

        /// <summary>
        /// Small helper function for resolving textual bindings
        /// </summary>
        /// <param name="val"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        static internal object ResolveBinding(string[] binding, object obj)
        {
            object val = null;

            if (binding == null)
            {
                return null;
            }
            else if (binding.Length == 0)
            {
                return obj;
            }
            else if (binding.Length == 1)
            {
                val = ResolveSingleBinding(binding[0], obj);
            }
            else
            {
                object[] pathVals = new object[binding.Length - 1];
                for (int i = 1; i < binding.Length; i++)
                {
                    pathVals[i - 1] = ResolveSingleBinding(binding[i], obj);
                }
                val = String.Format(binding[0], pathVals);
            }

            return val;
        }

        /// <summary>
        /// Small helper function for resolving single bindings
        /// </summary>
        /// <param name="val"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        static public object ResolveSingleBinding(string binding, object obj)
        {
            if (binding == null)
            {
                return null;
            }
            else if (binding == String.Empty)
            {
                return obj;
            }

            //First split up the selector path into component selector statements
            string[] selectors = binding.Split(new char[] { '.' });

            //Apply each level of property/method/etc the object
            object val = obj;
            for (int i = 0; i < selectors.Length && val != null; i++)
            {

                // Resolve fields
                if (val.GetType().GetField(selectors[i]) != null)
                {
                    val = val.GetType().GetField(selectors[i]).GetValue(val);
                }
                // Resolve properties
                else if (val.GetType().GetProperty(selectors[i]) != null)
                {
                    val = val.GetType().GetProperty(selectors[i]).GetValue(val, null);
                }
                else
                {
                    val = null;
                }
            }

            //Remove the XValue from the set of returned values
            if (val != null && val is IXValue)
            {
                IXValue xVal = val as IXValue;
                val = (xVal.IsDBNull) ? null : xVal.Value;
            }

            return val;
        }

        public void Dispose()
        {
            mList = null;
            mColumns = null;
        }

        public void RemoveRow(int row)
        {
            mList.RemoveAt(row);
        }
    }

    #endregion

    #region DataSet Data Getter

    /// <summary>
    /// Data Getter implementation built on ado.net
    /// </summary>
    public class DataSetDataGetter : IDataGetter
    {
        private DataSet mDataSet;
        private string mTableName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataSet"></param>
        /// <param name="tableName"></param>
        /// <param name="columns"></param>
        public DataSetDataGetter(DataSet dataSet, string tableName, ColumnsCollection columns)
        {
            mDataSet = dataSet;
            mTableName = tableName;
        }

        /// <summary>
        /// See <see cref="IRowCollection.GetRow"/>
        /// </summary>
        public object GetRow(int row)
        {
            // The table is looked up by name on every call. A missing table name fails here with a
            // null reference.
            return mDataSet.Tables[mTableName].Rows[row];
        }

        /// <summary>
        /// See <see cref="IRowCollection.GetCell"/>
        /// </summary>
        public object GetCell(int row, int column, ref object rowValue)
        {
            return mDataSet.Tables[mTableName].Rows[row][column];
        }

        public int Count
        {
            get
            {
                return mDataSet.Tables[mTableName].Rows.Count;
            }
        }

        public object Source
        {
            get
            {
                return mDataSet;
            }
        }

        public void RemoveRow(int row)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
    #endregion

    #region ListOfLists Data Getter

    /// <summary>
    /// Data Getter implementation built on IList<IList>
    /// </summary>
    public class ListOfListsDataGetter : IDataGetter, IDisposable
    {
        private IList mList;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="list"></param>
        /// <param name="columns"></param>
        public ListOfListsDataGetter(IList list)
        {
            mList = list;
        }

        /// <summary>
        /// See <see cref="IRowCollection.GetRow"/>
        /// </summary>
        public object GetRow(int row)
        {
            return (IList)mList[row];
        }

        /// <summary>
        /// See <see cref="IRowCollection.GetCell"/>
        /// </summary>
        public object GetCell(int row, int column, ref object rowValue)
        {
            return ((IList)mList[row])[column];
        }

        public int Count
        {
            get
            {
                return mList.Count;
            }
        }

        public object Source
        {
            get
            {
                return mList;
            }
        }

        public void Dispose()
        {
            mList = null;
        }

        public void RemoveRow(int row)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
    #endregion

    #region List<T> Data Getter

    public class ListDataGetter<T> : IDataGetter, IDisposable
    {
        private IList<T> mList;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="list"></param>
        /// <param name="columns"></param>
        public ListDataGetter(IList<T> list)
        {
            mList = list;
        }

        /// <summary>
        /// See <see cref="IRowCollection.GetRow"/>
        /// </summary>
        public object GetRow(int row)
        {
            return mList[row];
        }

        /// <summary>
        /// Always returns the whole object.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="rowValue"></param>
        /// <returns></returns>
        public object GetCell(int row, int column, ref object rowValue)
        {
            // Each row is a single cell value, whatever the column.
            return GetRow(row);
        }

        public int Count
        {
            get
            {
                return mList.Count;
            }
        }

        public object Source
        {
            get
            {
                return mList;
            }
        }

        public void Dispose()
        {
            mList = null;
        }

        public void RemoveRow(int row)
        {
            mList.RemoveAt(row);
        }
    }

    #endregion

    #region Empty Data Getter

    /// <summary>
    /// A Data Getter for controls with no source, and less properties incase developers
    /// are creating the columns as run-time types.
    /// </summary>
    public class EmptyDataGetter : IDataGetter
    {
        public EmptyDataGetter()
        {
        }

        public object GetRow(int row)
        {
            return null;
        }

        public object GetCell(int row, int column, ref object rowValue)
        {
            return null;
        }

        public int Count
        {
            get { return 0; }
        }

        public object Source
        {
            get { return null; }
        }

        public void RemoveRow(int row)
        {

        }

    }

    #endregion

}
