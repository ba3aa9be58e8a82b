using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace de.syriRia.Common.Controls
{
    /// <summary>
    /// Shows the properties as an expandable node in the designer's property grid, where they can
    /// be set without a separate editor.
    /// </summary>
    [TypeConverter(typeof(EmptyExpandableObjectConverter))]
    public class GridAppearance
    {
        /// <summary>
        /// Conatins all options as grid lines,headers und so on
        /// </summary>
        /// <param name="parent"></param>
        public GridAppearance(Control parent)
        {
            // The parent is kept for the fallback getters and must not be null once HeaderFont or
            // HeaderForeColor is read while unset.
            mParentControl = parent;
        }


        /// <summary>
        /// Fires if one of the appearance options changed (eg font, colors...)
        /// </summary>
        public event EventHandler Changed;
        /// <summary>
        /// The control which owns this appearance
        /// </summary>
        private Control mParentControl;
        /// <summary>
        /// Shows or hides the grid lines
        /// </summary>
        public bool mGridLines = true;
        /// <summary>
        /// Color of the grid lines
        /// </summary>
        public Color mGridLinesColor = Color.LightGray;
        /// <summary>
        /// Shows or hides the headers/titles
        /// </summary>
        public bool mHeader = true;
        /// <summary>
        /// Headers background color
        /// </summary>
        public Color mHeaderBackColor = SystemColors.Control;
        /// <summary>
        /// The grid line color of the header
        /// </summary>
        public Color mHeaderGridColor = SystemColors.ControlDark;
        /// <summary>
        /// The foreground (text) color of the headers font
        /// </summary>
        private Color mHeaderForeColor = Color.Empty;
        /// <summary>
        /// The border color of the grid
        /// </summary>
        public Color mBorderColor = Color.Gray;
        /// <summary>
        /// The font of the visible headers/titles
        /// </summary>
        Font mHeaderFont = null;
        
     
        /// <summary>
        /// The with the grid lines with which the rows will be devided
        /// </summary>
        [Browsable(false)]
        public Pen GridLinePen
        {
            get
            {
                // Each call creates a new Pen that the caller owns and must dispose. When grid
                // lines are off, a transparent pen is returned instead of null so callers can draw
                // without checking.
                if (!GridLines)
                    return new Pen(Color.Transparent);
                else
                    return new Pen(GridLinesColor);
            }
        }
        /// <summary>
        /// Font of the headers respectivly titles
        /// </summary>
        public Font HeaderFont
        {
            set
            {
                // Every setter raises Changed even when the new value equals the old one, so each
                // assignment makes the owning control repaint.
                mHeaderFont = value;
                OnChanged();
            }
            get
            {
                // Null means "unset": the owning control's current Font is returned instead, so
                // the header follows later font changes of the control until a font is assigned
                // here. Setting null again restores that fallback.
                if (mHeaderFont == null)
                    return mParentControl.Font;
                else
                    return mHeaderFont;
            }
        }
        /// <summary>
        /// The foreground (text) color of the headers
        /// </summary>
        public Color HeaderForeColor
        {
            set
            {
                mHeaderForeColor = value;
                OnChanged();
            }
            get
            {
                // Color.Empty means "unset" and falls back to the owning control's ForeColor.
                // Because Color equality also compares names, a colour such as Color.Black or
                // Color.FromArgb(0, 0, 0, 0) is not treated as Empty, and only Color.Empty itself
                // triggers the fallback.
                if (mHeaderForeColor == Color.Empty)
                    return mParentControl.ForeColor;
                else
                    return mHeaderForeColor;
            }
        }
        /// <summary>
        /// Show or hides the grid lines
        /// </summary>
        [DefaultValue(true)]
        public bool GridLines
        {
            set
            {
                mGridLines = value;
                OnChanged();
            }
            get
            {
                return mGridLines;
            }
        }
        /// <summary>
        /// Color of the grid lines
        /// </summary>
        [DefaultValue(typeof(Color), "LightGray")]
        public Color GridLinesColor
        {
            set
            {
                mGridLinesColor = value;
                OnChanged();
            }
            get
            {
                return mGridLinesColor;
            }
        }
        /// <summary>
        /// Show or hides the headers
        /// </summary>
        [DefaultValue(true)]
        public bool Header
        {
            set
            {
                mHeader = value;
                OnChanged();
            }
            get
            {
                return mHeader;
            }
        }
        /// <summary>
        /// Color of the background of the headers
        /// </summary>
        [DefaultValue(typeof(Color), "Control")]
        public Color HeaderBackColor
        {
            set
            {
                mHeaderBackColor = value;
                OnChanged();
            }
            get
            {
                return mHeaderBackColor;
            }
        }
        /// <summary>
        /// Color of the grid lines of the headers
        /// </summary>
        [DefaultValue(typeof(Color), "ControlDark")]
        public Color HeaderGridColor
        {
            set
            {
                mHeaderGridColor = value;
                OnChanged();
            }
            get
            {
                return mHeaderGridColor;
            }
        }
        /// <summary>
        /// Color of the border
        /// </summary>
        [DefaultValue(typeof(Color), "Gray")]
        public Color BorderColor
        {
            set
            {
                mBorderColor = value;
                OnChanged();
            }
            get
            {
                return mBorderColor;
            }
        }

        
        /// <summary>
        /// Fires the Changed Event when one of this options are changed
        /// </summary>
        protected virtual void OnChanged()
        {
            // No handlers means nothing happens. The handler is checked and invoked through the
            // field twice, so a handler removed on another thread between those steps could cause
            // a NullReferenceException.
            if (Changed != null)
                Changed(this, new EventArgs());
        }
        
    }
}
