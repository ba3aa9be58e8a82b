using System;
using System.Runtime.Serialization;
using System.Drawing;

namespace de.syriRia.Common
{
    /// <summary>
    /// The four page margins, in the same unit as the report extension. The default value has all
    /// four sides at zero.
    /// </summary>
    [SerializableAttribute()]
    public struct MarginF
    {
        #region Fields

        private float mLeft;
        private float mRight;
        private float mTop;
        private float mBottom;

        #endregion

        public MarginF(float left, float right, float top, float bottom)
        {
            this.mLeft = left;
            this.mRight = right;
            this.mTop = top;
            this.mBottom = bottom;
        }

        #region Properties

        /// <summary>
        /// Gets/Sets the left margin.
        /// </summary>
        public float Left
        {
            get { return mLeft; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Gets/Sets the right margin.
        /// </summary>
        public float Right
        {
            get { return mRight; }
            set { mRight = value; }
        }

        /// <summary>
        /// Gets/Sets the top margin.
        /// </summary>
        public float Top
        {
            get { return mTop; }
            set { mTop = value; }
        }

        /// <summary>
        /// Gets/Sets the bottom margin.
        /// </summary>
        public float Bottom
        {
            get { return mBottom; }
            set { mBottom = value; }
        }

        /// <summary>
        /// Gets the horizontal margin.
        /// </summary>
        public float Horizontal
        {
            // For example, Left 2.5 and Right 2.0 give 4.5. ReportPresentation subtracts this from
            // the page width.
            get { return Left + Right; }
        }

        /// <summary>
        /// Gets the vertical margin.
        /// </summary>
        public float Vertical
        {
            get { return Top + Bottom; }
        }

        #endregion

        /// <summary>
        /// Compares all four sides as exact floats, so values that differ only by rounding are
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is MarginF)
            {
                MarginF m = (MarginF)obj;
                return (Left == m.Left && Right == m.Right &&
                    Top == m.Top && Bottom == m.Bottom);
            }
            return false;
        }

        #region ISerializable Members

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// A class representing a report's format.
    /// </summary>
    [Serializable]
    public class MdReportFormat :
        ISerializable, ICloneable
    {
        #region Fields

        /// <summary>
        /// Page size and margins. ReportPresentation fills both in centimetres.
        /// </summary>
        private SizeF mExtension;
        private MarginF mMargin;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the report's dimension.
        /// </summary>
        public SizeF Extension
        {
            get { return mExtension; }
            set { mExtension = value; }
        }

        /// <summary>
        /// Returns the report's margin.
        /// </summary>
        public MarginF Margin
        {
            get { return mMargin; }
            set { mMargin = value; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of a ReportFormat.
        /// </summary>
        public MdReportFormat()
        {
        }

        /// <summary>
        /// Initialize a new instance of a ReoprtFormat.
        /// </summary>
        /// <param name="size">The report's dimension.</param>
        /// <param name="margin">The report's margin.</param>
        public MdReportFormat(SizeF size, MarginF margin)
        {
            Extension = size;
            Margin = margin;
        }

        /// <summary>
        /// Compares the size first, then the four margins, all as exact floats.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;

            if (obj is MdReportFormat)
            {
                MdReportFormat mf = (MdReportFormat)obj;
                result = (
                    Extension.Height == mf.Extension.Height &&
                    Extension.Width == mf.Extension.Width);

                if (result)
                {
                    result =
                        Margin.Left == mf.Margin.Left &&
                        Margin.Right == mf.Margin.Right &&
                        Margin.Top == mf.Margin.Top &&
                        Margin.Bottom == mf.Margin.Bottom;
                }
            }

            return result;
        }

        #region ISerializable Members

        /// <summary>
        /// Deserialization Constructor
        /// </summary>
        /// <param name="info">The SerializationInfo Instance to deserialize from.</param>
        /// <param name="context">A StreamingContext Instance.</param>
        protected MdReportFormat(SerializationInfo info,
            StreamingContext context)
        {
            Utility.SetObjectData(this, info, context, typeof(MdReportFormat));
        }

        /// <summary>
        /// Serializes this editing context to a given System.Runtime.Serialization.SerializationInfo instance.
        /// </summary>
        /// <param name="info">The SerializationInfo Instance to serialize to.</param>
        /// <param name="context">A StreamingContext Instance.</param>
        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            Utility.GetObjectData(this, info, context, typeof(MdReportFormat));
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of this report format.
        /// </summary>
        /// <returns>Returns a copy of this report format.</returns>
        public object Clone()
        {
            // MemberwiseClone gives an independent copy, because SizeF and MarginF are value
            // types.
            return MemberwiseClone();
        }

        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
