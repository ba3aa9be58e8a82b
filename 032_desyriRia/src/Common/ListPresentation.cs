/*
 * Holds a named, ordered set of column definitions and converts column widths between relative
 * shares and absolute sizes. Visible columns flagged ConstantWidth or FixedWidth claim their Width
 * outright. The remaining visible columns split what is left in proportion to their Width values,
 * which GetAbsoluteWidth and GetRelativeWidth translate in both directions. Equality compares the
 * columns pairwise, and cloning copies each column.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace de.syriRia.Common
{
    public class ListPresentation :
        ISerializable, ICloneable
    {
        #region Fields

        private string mName;
        private MdColumnDefinition[] mColumns;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the List Presentation's name.
        /// </summary>
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        /// <summary>
        /// Returns an array of the List Presentation's columns.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("Column")]
        public MdColumnDefinition[] Columns
        {
            get { return mColumns; }
            set { mColumns = value; }
        }

        #endregion

        public ListPresentation(string name)
        {
            Name = name;
        }

        public ListPresentation()
        { }

        /// <summary>
        /// Name is not part of equality. Two presentations match when both have null Columns, or
        /// arrays of equal length whose entries match pairwise. The static object.Equals used here
        /// treats two null entries as equal and otherwise calls MdColumnDefinition.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;

            ListPresentation lpr = obj as ListPresentation;
            if (lpr != null)
            {
                result =
                    (Columns == null && lpr.Columns == null) ||
                    (Columns != null && lpr.Columns != null && Columns.Length == lpr.Columns.Length);

                if (result)
                {
                    for (int i = 0; i < Columns.Length; i++)
                    {
                        result &= Equals(Columns[i], lpr.Columns[i]);
                        if (!result) break; //short circuit
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Invisible columns count in neither ClaimedWidth nor DynamicWidth, so hiding a column
        /// frees its share for the others.
        /// </summary>
        private float ClaimedWidth
        {
            get
            {
                float width = 0;

                foreach (MdColumnDefinition cmd in Columns)
                {
                    if (cmd.Visible &&
                        (cmd.Style.ColumnType & (Controls.ColumnType.ConstantWidth | Controls.ColumnType.FixedWidth))
                            != 0)
                    {
                        width += cmd.Style.Width;
                    }
                }
                return width;
            }
        }

        private float DynamicWidth
        {
            get
            {
                float width = 0;

                foreach (MdColumnDefinition cmd in Columns)
                {
                    if (cmd.Visible &&
                        (cmd.Style.ColumnType & (Controls.ColumnType.ConstantWidth | Controls.ColumnType.FixedWidth))
                            == 0)
                    {
                        width += cmd.Style.Width;
                    }
                }

                return width;
            }
        }

        /// <summary>
        /// Example: a fixed column of 30 and relative columns of 2 and 3, with providedWidth 130.1.
        /// providedWidth becomes 130, available is 100 and dynamic is 5, so relative 2 yields
        /// 100*2/5 = 40 and relative 3 yields 60. Returns 0 when the relative columns sum to under
        /// 0.01, and available never drops below 0.
        /// </summary>
        public float GetAbsoluteWidth(float relative, float providedWidth)
        {
            providedWidth -= 0.1f; //ensure that there's not scrollbar

            float absolute = 0;
            float claimed = ClaimedWidth;
            float dynamic = DynamicWidth;
            float available = System.Math.Max(providedWidth - claimed, 0);

            if (dynamic >= 0.01)
            {
                absolute = (float)System.Math.Round((available * relative) / dynamic, 2);
            }
            else
            {
                absolute = 0f;
            }

            return absolute;
        }

        public float GetRelativeWidth(float absolute, float providedWidth)
        {
            float relative = 0;
            float claimed = ClaimedWidth;
            float dynamic = DynamicWidth;

            float available = System.Math.Max(providedWidth - claimed, 0);

            Single oneRelative;

            if (available >= 0.01 && dynamic >= 0.01)
            {
                // This equals dynamic + absolute*dynamic/available, so after dynamic is subtracted
                // below the result is absolute*dynamic/available. With available 100 and dynamic
                // 5, absolute 40 gives (140*5)/100 = 7 and a relative of 7 - 5 = 2, the inverse of
                // GetAbsoluteWidth apart from its 0.1 deduction.
                oneRelative = ((available + absolute) * dynamic) / available;
            }
            else
            {
                // The result is then 10 - dynamic, for example 10 when no visible relative column
                // exists.
                oneRelative = 10f; //0.1mm = 1 - works for other relative anyway
            }

            relative = (float)System.Math.Round(oneRelative - dynamic, 2);

            return relative;
        }

        #region ISerializable Members

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        protected ListPresentation(SerializationInfo info, StreamingContext context)
        {
            Utility.SetObjectData(this, info, context, typeof(ListPresentation));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Utility.GetObjectData(this, info, context, typeof(ListPresentation));
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Subclasses can pass their own new instance so this column copying is shared. Only
        /// Columns is filled in; Name keeps whatever the passed instance already holds. mColumns
        /// must be non-null, since its Length is read. A null entry stays null, and every other
        /// entry is cloned so the copy's column styles are independent.
        /// </summary>
        protected object Clone(ListPresentation clone)
        {
            clone.Columns = new MdColumnDefinition[mColumns.Length];
            for (int i = 0; i < mColumns.Length; i++)
            {
                if (mColumns[i] != null)
                {
                    clone.Columns[i] = mColumns[i].Clone() as MdColumnDefinition;
                }
            }

            return clone;

        }

        public object Clone()
        {
            return Clone(new ListPresentation());
        }

        #endregion
    }
}
