using System;
using System.Runtime.Serialization;
using System.Drawing;
using de.syriRia.Common.Controls;

namespace de.syriRia.Common
{
    /// <summary>
    /// The look of one column. ConstantWidth or FixedWidth marks Width as absolute. With neither
    /// set, Width is a relative weight that ListPresentation shares out.
    /// </summary>
    [Serializable]
    public class MdColumnStyle :
        ISerializable, ICloneable
    {
        #region Fields

        private string mTitle;
        private string mLongTitle;
        private float mWidth;
        /// <summary>
        /// Field initializers run before any constructor body, so 16 holds until MinWidth is set.
        /// </summary>
        private int mMinWidth = 16;
        private ColumnType mColumnType;
        private ContentAlignment mAlignment = ContentAlignment.MiddleLeft;
        private ContentAlignment mImageAlignment = ContentAlignment.MiddleLeft;

        #endregion

        public MdColumnStyle()
        {
        }

        public MdColumnStyle(string title, string longTitle, float width,
            int minWidth, ColumnType columnType, ContentAlignment alignment,
            ContentAlignment imageAlignement)
        {
            Title = title;
            LongTitle = longTitle;
            Width = width;
            MinWidth = minWidth;
            ColumnType = columnType;
            Alignment = alignment;
            ImageAlignment = imageAlignement;
        }

        #region Properties

        /// <summary>
        /// Returns the encapsulated column's current width in millimeters.
        /// </summary>
        public float Width
        {
            get { return mWidth; }
            set { mWidth = value; }
        }

        /// <summary>
        /// Returns the encapsulated column's minimum width in pixels.
        /// </summary>
        public int MinWidth
        {
            get { return mMinWidth; }
            set { mMinWidth = value; }
        }

        /// <summary>
        /// Returns or sets the encapsulated column's title.
        /// </summary>
        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        /// <summary>
        /// Returns or sets the encapsulated column's long title.
        /// </summary>
        public string LongTitle
        {
            get { return mLongTitle; }
            set { mLongTitle = value; }
        }

        /// <summary>
        /// Gets/Sets the Column's type.
        /// </summary>
        public ColumnType ColumnType
        {
            get { return mColumnType; }
            set { mColumnType = value; }
        }

        /// <summary>
        /// Gets/Sets the Column's alignment.
        /// </summary>
        public ContentAlignment Alignment
        {
            get { return mAlignment; }
            set { mAlignment = value; }
        }

        /// <summary>
        /// Gets/Sets the alignment of an image on the Column.
        /// </summary>
        public ContentAlignment ImageAlignment
        {
            get { return mImageAlignment; }
            set { mImageAlignment = value; }
        }

        #endregion

        /// <summary>
        /// MinWidth takes no part in equality. Width is compared as an exact float.
        /// </summary>
        public override bool Equals(object obj)
        {
            MdColumnStyle cs = obj as MdColumnStyle;
            return (cs != null &&
                Title == cs.Title &&
                LongTitle == cs.LongTitle &&
                Width == cs.Width &&
                ColumnType == cs.ColumnType &&
                Alignment == cs.Alignment &&
                ImageAlignment == cs.ImageAlignment);
        }

        /// <summary>
        /// Gets if the column's width is absolute.
        /// </summary>
        public bool IsAbsolute
        {
            get
            {
                // Same test ListPresentation uses when it sums the claimed width.
                if ((ColumnType & (ColumnType.ConstantWidth | ColumnType.FixedWidth)) != 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sets if the column's width is fixed.
        /// </summary>
        /// <param name="value">True to fix the width, False otherwise.</param>
        public void SetFixed(bool value)
        {
            // Fixed and constant exclude each other: setting one clears the other, while clearing
            // one leaves the other as it was. Other ColumnType bits are kept.
            if (value)
            {
                ColumnType &= ~ColumnType.ConstantWidth;
                ColumnType |= ColumnType.FixedWidth;
            }
            else
            {
                ColumnType &= ~ColumnType.FixedWidth;
            }
        }

        /// <summary>
        /// Sets if the column's width is constant.
        /// </summary>
        /// <param name="value">True to set the width to constant, False otherwise.</param>
        public void SetConstant(bool value)
        {
            if (value)
            {
                ColumnType &= ~ColumnType.FixedWidth;
                ColumnType |= ColumnType.ConstantWidth;
            }
            else
            {
                ColumnType &= ~ColumnType.ConstantWidth;
            }
        }

        /// <summary>
        /// Sets the column's width to relative.
        /// </summary>
        public void SetRelative()
        {
            // Clears both width bits, so the column becomes relative. Other bits are kept.
            ColumnType &= 
                ~ColumnType.FixedWidth &
                ~ColumnType.ConstantWidth;

        }

        #region ISerializable Members

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Deserialization Constructor
        /// </summary>
        /// <param name="info">The SerializationInfo Instance to deserialize from.</param>
        /// <param name="context">A StreamingContext Instance.</param>
        protected MdColumnStyle(SerializationInfo info,
            StreamingContext context)
        {
            Utility.SetObjectData(this, info, context, typeof(MdColumnStyle));
        }

        /// <summary>
        /// Serializes this editing context to a given System.Runtime.Serialization.SerializationInfo instance.
        /// </summary>
        /// <param name="info">The SerializationInfo Instance to serialize to.</param>
        /// <param name="context">A StreamingContext Instance.</param>
        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            Utility.GetObjectData(this, info, context, typeof(MdColumnStyle));
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// A shallow copy is enough, because every field is a string, a number or an enum.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }
}
