/*
 * Extends Splitter with a centred grip that shows or hides AttachedControl when clicked, and can
 * grow or shrink the parent form by that control's size. OnPaint computes mGripRect from the dock
 * side and draws it. HandleMouseMove hit-tests the mouse against that same rectangle to set mHot,
 * so the clickable area is whatever was last painted. A click toggles only while mHot is set,
 * while the Expanded setter forces the toggle. OnExpanding is raised before the change and
 * OnExpanded after it with the new visibility.
 */
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace de.syriRia.Common.Controls
{
    /// <summary>
    /// CtlExpandableSplitter.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    [DefaultEvent("OnExpanded")]
    public partial class CtlExpandableSplitter : Splitter
    {

        /// <summary>
        /// Found in OnHandleCreated; while it is null and ExpandForm is true, Expand does nothing.
        /// </summary>
        private Form mParentFrm;
        /// <summary>
        /// Recomputed on each paint and read by mouse handling; it is empty until the first paint,
        /// so no point counts as over the grip before then.
        /// </summary>
        private Rectangle mGripRect;
        /// <summary>
        /// Grip length in pixels along the splitter; the arrow box is 8 by 4 pixels, turned to 4 by
        /// 8 for vertical splitters.
        /// </summary>
        private readonly int DefaultGripWidth = 120;
        private readonly int ArrowWidth = 8;
        private readonly int ArrowHeight = 4;
        private bool mExpandForm = true;
        private Color mHotColor = SystemColors.ActiveBorder;
        private Control mAttachedControl;
        /// <summary>
        /// True while the mouse is inside mGripRect; it selects the highlight fill and gates click
        /// toggling.
        /// </summary>
        private bool mHot;

        public event VoidHandler<object, EventArgs> OnExpanding;
        public event VoidHandler<object, EventArgs<bool>> OnExpanded;


        public CtlExpandableSplitter()
        {
            InitializeComponent();
            // Repaints on resize so the grip is recentred.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.MouseMove += new MouseEventHandler(HandleMouseMove);
            this.MouseLeave += new EventHandler(HandleMouseLeave);
            this.Click += new EventHandler(HandleClick);

        }
        public Control AttachedControl
        {
            get { return mAttachedControl; }
            set { mAttachedControl = value; }
        }
        public bool Expanded
        {
            // False whenever no control is attached.
            get { return mAttachedControl != null && mAttachedControl.Visible; }
            set
            {
                // Returns early when the state already matches, so the forced toggle below always
                // moves toward the requested value.
                if (Expanded == value)
                    return;

                Expand(true);
            }
        }

        [DefaultValue(true)]
        public bool ExpandForm
        {
            get { return mExpandForm; }
            set { mExpandForm = value; }
        }

        /// <summary>
        /// Artteil des Splitters vertikal / horizontal
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public SplitType SplitType
        {
            get
            {
                // Fill or None docking yields Unknown.
                if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                    return SplitType.SplitVertical;
                if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                    return SplitType.SplitHorizontal;
                return SplitType.Unknown;
            }
        }

        public Color HotColor
        {
            get { return mHotColor; }
            set { mHotColor = value; }
        }

        #region [ Private Methods ]
        private void HandleMouseMove(object sender, MouseEventArgs e)
        {
            bool oldHot = mHot;
            // Hand cursor over the grip; elsewhere the resize cursor appears only while the
            // attached control is visible, otherwise the default cursor.
            if (mGripRect.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
                mHot = true;
            }
            else
            {
                Cursor = Cursors.Default;
                mHot = false;
                if (Expanded)
                {
                    switch (SplitType)
                    {
                        case SplitType.SplitHorizontal:
                            Cursor = Cursors.HSplit;
                            break;
                        case SplitType.SplitVertical:
                            Cursor = Cursors.VSplit;
                            break;
                    }
                }
            }
            // Repaints only when the hot state flips, not on every mouse move.
            if (oldHot ^ mHot)
                Invalidate();
        }

        private void HandleMouseLeave(object sender, EventArgs e)
        {
            mHot = false;
            Invalidate();
        }

        private void HandleClick(object sender, EventArgs e)
        {
            Expand();
        }

        private void Expand()
        {
            Expand(false);
        }

        private void Expand(bool force)
        {
            // Reads as (!mHot && !force) || no attached control: an unforced toggle needs the
            // mouse over the grip, and without an attached control nothing happens.
            if (!mHot && !force || AttachedControl == null)
                return;

            // Returns before OnExpanding, so in this case neither event fires and visibility stays
            // unchanged.
            if (ExpandForm && mParentFrm == null)
                return;

            RaiseOnExpanding();

            try
            {
                AttachedControl.Visible = !Expanded;
                // +1 after showing, -1 after hiding: hiding an attached control 200 pixels high
                // under a horizontal splitter lowers the form height by 200.
                int direct = AttachedControl.Visible ? 1 : -1;
                // Returning here still runs the finally block, so OnExpanded fires even though the
                // form is not resized.
                if (ExpandForm == false)
                    return;

                // Only a form in the Normal window state is resized; maximized or minimized forms
                // keep their size.
                if (mParentFrm.WindowState == FormWindowState.Normal)
                {
                    switch (SplitType)
                    {
                        case SplitType.SplitHorizontal:
                            if (ExpandForm)
                                mParentFrm.Height += AttachedControl.Height * direct;
                            break;
                        case SplitType.SplitVertical:
                            if (ExpandForm)
                                mParentFrm.Width += AttachedControl.Width * direct;
                            break;
                    }
                }
            }
            finally
            {
                // Reports the visibility after the toggle, and also runs when resizing the form
                // throws.
                RaiseOnExpanded(AttachedControl.Visible);
            }
        }
        #endregion
        #region [ Protected Methods ]

        protected override void OnHandleCreated(EventArgs args)
        {
            base.OnHandleCreated(args);
            // Looked up once; FindForm returns null if the splitter is not on a form at this
            // point.
            mParentFrm = FindForm();
        }

        protected override void OnPaint(PaintEventArgs args)
        {
            base.OnPaint(args);
            using (Graphics g = args.Graphics)
            {
                g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);

                // Den Klickbereich fuer das Grip bestimmen
                if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                    mGripRect = new Rectangle(ClientRectangle.X, ClientRectangle.Y + (ClientRectangle.Height - DefaultGripWidth) / 2, ClientRectangle.Width, DefaultGripWidth);
                else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                    mGripRect = new Rectangle(ClientRectangle.X + (ClientRectangle.Width - DefaultGripWidth) / 2, ClientRectangle.Y, DefaultGripWidth, ClientRectangle.Height);

                // Den aktuellen Splitbereich malen
                if (mHot)
                    g.FillRectangle(new SolidBrush(mHotColor), mGripRect);
                else
                    g.FillRectangle(new SolidBrush(BackColor), mGripRect);

                // Das Grip-Rect mittig aufteilen
                int cX = (mGripRect.X + mGripRect.Width / 2);
                int cY = (mGripRect.Y + mGripRect.Height / 2);

                // Den Griff malen
                if (SplitType == SplitType.SplitHorizontal)
                {
                    // Example for Dock Top with a 600-pixel-wide client area: the grip starts at X
                    // 240, cX is 300, dist is 300 - 4 - 240 = 56, and each half gets (56 - 2) / 6
                    // = 9 dots.
                    int dist = cX - (ArrowWidth / 2) - mGripRect.X;

                    // The left half draws forward from the grip start, and the right half starts
                    // past the arrow gap and draws backward from its far end.
                    DrawGripHorizontal(g, mGripRect.X + 2, cY - 2, dist - 2, false);
                    DrawGripHorizontal(g, cX + (ArrowWidth / 2), cY - 2, dist - 2, true);
                }
                else
                {
                    int dist = cY - (ArrowHeight / 2) - mGripRect.Y;

                    DrawGripVertikal(g, cX - 2, mGripRect.Y + 2, dist - 2, false);
                    DrawGripVertikal(g, cX - 2, cY + (ArrowHeight / 2), dist - 2, true);
                }

                // Den Pfeil malen
                if (Enabled)
                {
                    int arW = ArrowWidth;
                    int arH = ArrowHeight;
                    // Vertical splitters swap the box to 4 wide by 8 high, matching the polygon
                    // CreateArrowPoly builds with ArrowHeight along X, so the centring uses the
                    // turned size.
                    if (SplitType == SplitType.SplitVertical)
                    {
                        int t = arW;
                        arW = arH;
                        arH = t;
                    }

                    g.FillPolygon(
                        new SolidBrush(SystemColors.ControlDarkDark),
                        CreateArrowPoly(
                            mGripRect.X + (mGripRect.Width - arW) / 2,
                            mGripRect.Y + (mGripRect.Height - arH) / 2));
                }
            }
        }

        /// <summary>
        /// Left empty because OnPaint fills the whole client area with BackColor itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        private void DrawGripHorizontal(Graphics g, int x, int y, int dist, bool backwards)
        {
            int interval = 6;
            // Dot count is dist / 6 rounded down, so a dist below 6 draws none.
            int iVielfaches = dist / interval;
            int x1 = 0;
            for (int i = 0; i < iVielfaches; i++)
            {
                // Backward runs start 3 pixels before x + dist and step toward x, mirroring the
                // forward run around the centre.
                x1 = backwards ? x + dist - 3 - (interval * i) : x + (interval * i);

                Rectangle rct = new Rectangle(x1, y, 2, 2);

                // Each dot is a dark 2-by-2 square overlaid by a light square shifted one pixel
                // right and down, plus a darker centre pixel and two light corner pixels.
                g.FillRectangle(SystemBrushes.ControlDark, rct);
                rct.Offset(1, 1);
                g.FillRectangle(SystemBrushes.ControlLightLight, rct);
                g.FillRectangle(SystemBrushes.ControlDarkDark, x1 + 1, y + 1, 1, 1);
                g.FillRectangle(SystemBrushes.ControlLight, x1 + 2, y, 1, 1);
                g.FillRectangle(SystemBrushes.ControlLight, x1, y + 2, 1, 1);
            }
        }

        private void DrawGripVertikal(Graphics g, int x, int y, int dist, bool backwards)
        {
            int interval = 6;
            int iVielfaches = dist / interval;
            int y1 = 0;
            for (int i = 0; i < iVielfaches; i++)
            {
                // Same layout as DrawGripHorizontal with x and y exchanged.
                y1 = backwards ? y + dist - 3 - (interval * i) : y + (interval * i);

                Rectangle rct = new Rectangle(x, y1, 2, 2);

                g.FillRectangle(SystemBrushes.ControlDark, rct);
                rct.Offset(1, 1);
                g.FillRectangle(SystemBrushes.ControlLightLight, rct);
                g.FillRectangle(SystemBrushes.ControlDarkDark, x + 1, y1 + 1, 1, 1);
                g.FillRectangle(SystemBrushes.ControlLight, x + 2, y1, 1, 1);
                g.FillRectangle(SystemBrushes.ControlLight, x, y1 + 2, 1, 1);
            }
        }

        private Point[] CreateArrowPoly(int x, int y)
        {
            Point[] arPoly = new Point[3];

            // Without an attached control all three points stay at (0,0), so the filled polygon
            // covers nothing visible.
            if (AttachedControl == null)
                return arPoly;

            bool expanded = Expanded;

            if (SplitType == SplitType.SplitHorizontal)
            {
                // Points up when a top-docked control is showing or a bottom-docked one is hidden,
                // otherwise down, which is the way the splitter moves on the next click.
                if (Dock == DockStyle.Top & expanded || Dock == DockStyle.Bottom && !expanded)
                {
                    arPoly[0] = new Point(x, y + ArrowHeight + 1);
                    arPoly[1] = new Point(x + ArrowWidth, y + ArrowHeight + 1);
                    arPoly[2] = new Point(x + ArrowWidth / 2, y);
                }
                else
                {
                    arPoly[0] = new Point(x, y);
                    arPoly[1] = new Point(x + ArrowWidth / 2, y + ArrowHeight);
                    arPoly[2] = new Point(x + ArrowWidth, y);
                }
            }
            else if (SplitType == SplitType.SplitVertical)
            {
                // Likewise points left when a left-docked control is showing or a right-docked one
                // is hidden, otherwise right.
                if (Dock == DockStyle.Left & expanded || Dock == DockStyle.Right && !expanded)
                {
                    arPoly[0] = new Point(x, y + (ArrowWidth / 2));
                    arPoly[1] = new Point(x + ArrowHeight, y + ArrowWidth);
                    arPoly[2] = new Point(x + ArrowHeight, y);
                }
                else
                {
                    arPoly[0] = new Point(x, y);
                    arPoly[1] = new Point(x, y + (ArrowWidth));
                    arPoly[2] = new Point(x + ArrowHeight, y + (ArrowWidth / 2));
                }
            }

            return arPoly;
        }
        #endregion

        #region [ Event Raiser ]
        private void RaiseOnExpanding()
        {
            // Copies the delegate before the null check, so a handler removed between check and
            // call cannot lead to calling null.
            VoidHandler<object, EventArgs> handler = OnExpanding;
            if (handler != null)
                handler(this, new EventArgs());
        }
        private void RaiseOnExpanded(bool value)
        {
            VoidHandler<object, EventArgs<bool>> handler = OnExpanded;
            // The bool argument is the attached control's visibility after the toggle.
            if (handler != null)
                handler(this, new EventArgs<bool>(value));
        }
        #endregion






    }
}
