/*
 * Pairs an image file name with the text replacements for it and a scale factor that defaults to
 * 1.0.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common.Interfaces
{
    public class ReplaceImageItem
    {
        #region [ Member Variables ]
        public String Filename;
        /// <summary>
        /// Starts empty; the Texts setter can replace it, including with null.
        /// </summary>
        private List<ReplaceTextItem> mTexts = new List<ReplaceTextItem>();
        public float ScaleFactor = 1.0f;
        #endregion
        public List<ReplaceTextItem> Texts
        {
            get
            {
                return mTexts;
            }
            set
            {
                mTexts = value;
            }
        }
        #region [ Construction ]
        public ReplaceImageItem()
        {
        }
        public ReplaceImageItem(string filename)
        {
            Filename = filename;
        }
        #endregion
    }
}
