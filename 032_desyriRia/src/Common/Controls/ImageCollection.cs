/*
 * Maps string keys to images for ColumnBinding.GetImage, which looks up the string form of a row
 * value. ImageObject wraps either a bitmap, optionally with a transparent color, or an icon, and
 * both are fixed after construction.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace de.syriRia.Common.Controls
{
    public class ImageCollection : Dictionary<string, ImageObject>
    {
    }

    public class ImageObject
    {

        private object mImage;
        public object Image
        {
            get { return mImage; }
            private set { mImage = value; }
        }

        private Color? mTransparentColor;
        public Color? TransparentColor
        {
            get { return mTransparentColor; }
            private set { mTransparentColor = value; }
        }

        public ImageObject(Bitmap bitmap) : this(bitmap, null)
        {
        }

        public ImageObject(Bitmap bitmap, Color? transparentColor)
        {
            this.Image = bitmap;
            this.TransparentColor = transparentColor;
        }

        public ImageObject(Icon icon)
        {
            this.Image = icon;
        }
    }
}
