/*
 * Describes one column of a list: its key, whether it is shown, and its MdColumnStyle. It provides
 * value equality over all three, and cloning gives each copy its own style.
 */
using System;
using System.Runtime.Serialization;

namespace de.syriRia.Common
{
    [Serializable]
    public class MdColumnDefinition :
        ISerializable, ICloneable
    {
        #region Fields

        private bool mVisible;
        private string mKey;
        private MdColumnStyle mStyle;

        #endregion

        #region Properties

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; }
        }

        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        public MdColumnStyle Style
        {
            get { return mStyle; }
            set { mStyle = value; }
        }

        #endregion

        public MdColumnDefinition()
        { }

        public MdColumnDefinition(string key, bool visible, MdColumnStyle style)
        {
            Key = key;
            Visible = visible;
            Style = style;
        }

        protected MdColumnDefinition(SerializationInfo info,
            StreamingContext context)
        {
            Utility.SetObjectData(this, info, context, typeof(MdColumnDefinition));
        }

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            Utility.GetObjectData(this, info, context, typeof(MdColumnDefinition));
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone shares the style reference, so it is replaced by a style clone. Without
        /// that, changing the copy's width, as ReportPresentation does when it converts widths,
        /// would also change the original. Style must be non-null here.
        /// </summary>
        public object Clone()
        {
            var result = MemberwiseClone() as MdColumnDefinition;
            result.Style = Style.Clone() as MdColumnStyle;

            return result;
        }

        #endregion

        public override bool Equals(object obj)
        {
            bool result = false;

            if (obj is MdColumnDefinition)
            {
                MdColumnDefinition lcd = obj as MdColumnDefinition;
                // Key is compared with the string == operator, which compares by value. Style
                // equality below uses MdColumnStyle.Equals, which compares both titles, width,
                // column type and both alignments, but not MinWidth.
                result = Visible == lcd.Visible && Key == lcd.Key;

                if (result)
                {
                    result =
                        (Style == null && lcd.Style == null)
                        || (Style != null && lcd.Style != null && Style.Equals(lcd.Style));
                }
            }

            return result;
        }

        #region ISerializable Members

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
