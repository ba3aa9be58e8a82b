/*
 * Draws small button faces with GDI+: a softly cornered background box filled with a solid colour
 * or a vertical gradient, a one-pixel border, and a glyph such as a chevron arrow, a plus or minus
 * sign, three dots or centred text. The shape helpers build GraphicsPath outlines that the Draw
 * methods fill and stroke, and ColorSchema supplies the four colours. The arrow methods only
 * compute a three-point open path and hand it to DrawBorderedPath, while minus, plus and ellipsis
 * repeat the background and border steps inline. Callers own the Graphics; these methods create
 * and dispose their own brushes and pens.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace de.syriRia.Common
{
    public static class Painter
    {
        /// <summary>
        /// Twelve-point outline that notches each corner by one pixel. For rec (0,0,10,5) it runs
        /// (1,0),(9,0),(9,1),(10,1),(10,4),(9,4),(9,5),(1,5),(1,4),(0,4),(0,1),(1,1); the right and
        /// bottom edges lie at X+Width and Y+Height, so a stroked border reaches one pixel past the
        /// rectangle's last column and row.
        /// </summary>
        public static GraphicsPath SmoothRectangle(Rectangle rec)
        {
            Point[] p = new Point[]
            {
                new Point(rec.X + 1, rec.Y),
                new Point(rec.X + rec.Width - 1, rec.Y),
                new Point(rec.X + rec.Width - 1, rec.Y + 1),
                new Point(rec.X + rec.Width , rec.Y + 1),
                new Point(rec.X + rec.Width , rec.Y + rec.Height - 1),
                new Point(rec.X + rec.Width - 1 , rec.Y + rec.Height - 1),
                new Point(rec.X + rec.Width - 1, rec.Y + rec.Height),
                new Point(rec.X + 1 , rec.Y + rec.Height),
                new Point(rec.X + 1 , rec.Y + rec.Height - 1),
                new Point(rec.X , rec.Y + rec.Height - 1),
                new Point(rec.X , rec.Y + 1),
                new Point(rec.X + 1 , rec.Y + 1)
            };

            GraphicsPath path = new GraphicsPath();
            path.AddLines(p);
            // CloseFigure adds the edge from the last point back to the first, closing the gap
            // between (X+1,Y+1) and (X+1,Y).
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Twenty-point outline with a three-pixel stepped bevel at each corner; for rec at (0,0)
        /// the top-left corner goes (0,3),(1,2),(1,1),(2,1),(3,0), and the other corners mirror it.
        /// </summary>
        public static GraphicsPath SmootherRectangle(Rectangle rec)
        {
            Point[] p = new Point[]
            {
                new Point(rec.X, rec.Y + 3),
                new Point(rec.X + 1, rec.Y + 2),
                new Point(rec.X + 1, rec.Y + 1),
                new Point(rec.X + 2, rec.Y + 1),
                new Point(rec.X + 3, rec.Y),
                new Point(rec.X + rec.Width - 3, rec.Y),
                new Point(rec.X + rec.Width - 2, rec.Y + 1),
                new Point(rec.X + rec.Width - 1, rec.Y + 1),
                new Point(rec.X + rec.Width - 1, rec.Y + 2),
                new Point(rec.X + rec.Width, rec.Y + 3),
                new Point(rec.X + rec.Width, rec.Y + rec.Height- 3),
                new Point(rec.X + rec.Width - 1, rec.Y + rec.Height - 2),
                new Point(rec.X + rec.Width - 1, rec.Y + rec.Height - 1),
                new Point(rec.X + rec.Width - 2, rec.Y + rec.Height - 1),
                new Point(rec.X + rec.Width - 3, rec.Y + rec.Height),
                new Point(rec.X + 3, rec.Y + rec.Height),
                new Point(rec.X + 2, rec.Y + rec.Height - 1),
                new Point(rec.X + 1, rec.Y + rec.Height - 1),
                new Point(rec.X + 1, rec.Y + rec.Height - 2),
                new Point(rec.X, rec.Y + rec.Height - 3)
            };

            GraphicsPath path = new GraphicsPath();
            path.AddLines(p);
            path.CloseFigure();

            return path;
        }

        public static GraphicsPath Circle(Point center, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // The bounding box is 2*radius+1 wide, so the circle is centred on the centre pixel:
            // radius 1 at (8,8) gives a 3x3 box starting at (7,7), and radius 0 gives a single
            // pixel.
            path.AddEllipse(new Rectangle(center.X - radius, center.Y - radius, 2 * radius + 1, 2 * radius + 1));
            return path;
        }

        /// <summary>
        /// The chevron's height comes from a third of the bounds height, at least 4, and its width
        /// spans the middle half of the bounds. For bounds (0,0,16,16): centre (8,8), width 5, left
        /// 4, right 12, top 6, bottom 10, so the path runs (4,10) to (8,6) to (12,10).
        /// </summary>
        public static void DrawBorderedUpArrow(Graphics g, Rectangle bounds, ColorSchema schema)
        {
            Point p = Point.Empty;
            p.X = bounds.X + bounds.Width / 2;
            p.Y = bounds.Y + bounds.Height / 2;

            int width = System.Math.Max(bounds.Height / 3, 4);
            int left = bounds.Left + bounds.Width / 4;
            int right = bounds.Right - bounds.Width / 4;

            int top = p.Y - width / 2;
            int bottom = p.Y + width / 2;

            PointF[] pts = new PointF[]
            {
                new PointF(left, bottom),
                new Point(p.X, top),
                new Point(right, bottom)
            };

            // One Start type and two Line types with no close flag make an open polyline, so only
            // the two arms are stroked and no base line is drawn.
            byte[] types = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line };

            GraphicsPath path = new GraphicsPath(pts, types);

            //Draw
            DrawBorderedPath(g, bounds, schema, path, 2);
        }

        /// <summary>
        /// Mirror of the up arrow with the tip at the bottom: 16x16 bounds give (4,6), (8,10),
        /// (12,6).
        /// </summary>
        public static void DrawBorderedDownArrow(Graphics g, Rectangle bounds, ColorSchema schema)
        {
            Point p = Point.Empty;
            p.X = bounds.X + bounds.Width / 2;
            p.Y = bounds.Y + bounds.Height / 2;

            int width = System.Math.Max(bounds.Height / 3, 4);
            int left = bounds.Left + bounds.Width / 4;
            int right = bounds.Right - bounds.Width / 4;

            int top = p.Y - width / 2;
            int bottom = p.Y + width / 2;

            PointF[] pts = new PointF[]
            {
                new PointF(left, top),
                new Point(p.X, bottom),
                new Point(right, top)
            };

            byte[] types = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line };

            GraphicsPath path = new GraphicsPath(pts, types);

            DrawBorderedPath(g, bounds, schema, path, 2);
        }

        /// <summary>
        /// Here the third-of-size rule uses the width, and the arms span the middle half of the
        /// height; 16x16 bounds give width 5, left 6, right 10, top 4, bottom 12, and the path
        /// (10,4), (6,8), (10,12).
        /// </summary>
        public static void DrawBorderedLeftArrow(Graphics g, Rectangle bounds, ColorSchema schema)
        {
            Point p = Point.Empty;
            p.X = bounds.X + bounds.Width / 2;
            p.Y = bounds.Y + bounds.Height / 2;

            int width = System.Math.Max(bounds.Width / 3, 4);
            int left = p.X - width / 2;
            int right = p.X + width / 2;

            int top = p.Y - bounds.Height / 4;
            int bottom = p.Y + bounds.Height / 4;

            PointF[] pts = new PointF[]
            {
                new PointF(right, top),
                new Point(left, p.Y),
                new Point(right, bottom)
            };

            byte[] types = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line };

            GraphicsPath path = new GraphicsPath(pts, types);

            DrawBorderedPath(g, bounds, schema, path, 2);
        }

        /// <summary>
        /// Mirror of the left arrow with the tip at the right: 16x16 bounds give (6,4), (10,8),
        /// (6,12).
        /// </summary>
        public static void DrawBorderedRightArrow(Graphics g, Rectangle bounds, ColorSchema schema)
        {
            Point p = Point.Empty;
            p.X = bounds.X + bounds.Width / 2;
            p.Y = bounds.Y + bounds.Height / 2;

            int width = System.Math.Max(bounds.Width / 3, 4);
            int left = p.X - width / 2;
            int right = p.X + width / 2;

            int top = p.Y - bounds.Height / 4;
            int bottom = p.Y + bounds.Height / 4;

            PointF[] pts = new PointF[]
            {
                new PointF(left, top),
                new Point(right, p.Y),
                new Point(left, bottom)
            };

            byte[] types = new byte[] { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line };

            GraphicsPath path = new GraphicsPath(pts, types);

            DrawBorderedPath(g, bounds, schema, path, 2);
        }

        /// <summary>
        /// Paints in a fixed order: box fill, then the one-pixel border, then the glyph path with
        /// the given pen width, so the glyph is drawn last and lies on top.
        /// </summary>
        public static void DrawBorderedPath(Graphics g, Rectangle bounds, ColorSchema schema, GraphicsPath path, int width)
        {
            // Equal back colours select a solid brush; otherwise a vertical gradient over bounds
            // is used, which LinearGradientBrush accepts only when bounds has non-zero width and
            // height.
            using (Brush br = (schema.BackColor == schema.BackColor2) ? (Brush)new SolidBrush(schema.BackColor) : new LinearGradientBrush(bounds, schema.BackColor, schema.BackColor2, LinearGradientMode.Vertical))
            {
                using (Pen pb = new Pen(schema.BorderColor))
                {
                    using (Pen pfore = new Pen(schema.ForeColor, width))
                    {
                        using (GraphicsPath rr = SmoothRectangle(bounds))
                        {
                            // Antialiasing is switched on here and not restored, so the caller's
                            // Graphics keeps this mode after the call.
                            g.SmoothingMode = SmoothingMode.AntiAlias;

                            if (br is LinearGradientBrush)
                            {
                                (br as LinearGradientBrush).GammaCorrection = true;
                            }

                            g.FillPath(br, rr);
                            g.DrawPath(pb, rr);

                            // Miter joins keep the chevron tip pointed, and flat caps stop the
                            // arms from extending past their end points.
                            pfore.LineJoin = LineJoin.Miter;
                            pfore.StartCap = LineCap.Flat;
                            pfore.EndCap = LineCap.Flat;
                            g.DrawPath(pfore, path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bar length is the smaller side minus 6, which leaves about three pixels of margin. For
        /// 16x16 bounds: centre (8,8), width 10, left 3, so lines run from (3,8) to (13,8) and from
        /// (3,9) to (13,9). Smoothing is not set here, so the Graphics' current mode applies.
        /// </summary>
        public static void DrawBorderedMinus(Graphics g, Rectangle bounds, ColorSchema schema)
        {
            Point p = Point.Empty;
            p.X = bounds.X + bounds.Width / 2;
            p.Y = bounds.Y + bounds.Height / 2;

            int width = System.Math.Min(bounds.Width, bounds.Height) - 6;
            int left = p.X - width / 2;
            int top = p.Y - width / 2;

            using (Brush br = (schema.BackColor == schema.BackColor2) ? (Brush)new SolidBrush(schema.BackColor) : new LinearGradientBrush(bounds, schema.BackColor, schema.BackColor2, LinearGradientMode.Vertical))
            {
                using (Pen pb = new Pen(schema.BorderColor))
                {
                    using (Pen pfore = new Pen(schema.ForeColor))
                    {
                        using (GraphicsPath rr = SmoothRectangle(bounds))
                        {
                            if (br is LinearGradientBrush)
                            {
                                (br as LinearGradientBrush).GammaCorrection = true;
                            }

                            g.FillPath(br, rr);
                            g.DrawPath(pb, rr);

                            // Two adjacent one-pixel lines form a two-pixel-thick bar, one on the
                            // centre row and one on the row below it.
                            g.DrawLine(pfore, new Point(left, p.Y), new Point(left + width, p.Y));
                            g.DrawLine(pfore, new Point(left, p.Y + 1), new Point(left + width, p.Y + 1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds to the minus bar a vertical bar of the same length; for 16x16 bounds top is 3, so
        /// columns 8 and 9 run from y 3 to 13 and cross the horizontal bar at the centre.
        /// </summary>
        public static void DrawBorderedPlus(Graphics g, Rectangle bounds, ColorSchema schema)
        {
            Point p = Point.Empty;
            p.X = bounds.X + bounds.Width / 2;
            p.Y = bounds.Y + bounds.Height / 2;

            int width = System.Math.Min(bounds.Width, bounds.Height) - 6;
            int left = p.X - width / 2;
            int top = p.Y - width / 2;

            using (Brush br = (schema.BackColor == schema.BackColor2) ? (Brush)new SolidBrush(schema.BackColor) : new LinearGradientBrush(bounds, schema.BackColor, schema.BackColor2, LinearGradientMode.Vertical))
            {
                using (Pen pb = new Pen(schema.BorderColor))
                {
                    using (Pen pfore = new Pen(schema.ForeColor))
                    {
                        using (GraphicsPath rr = SmoothRectangle(bounds))
                        {
                            if (br is LinearGradientBrush)
                            {
                                (br as LinearGradientBrush).GammaCorrection = true;
                            }

                            g.FillPath(br, rr);
                            g.DrawPath(pb, rr);

                            g.DrawLine(pfore, new Point(left, p.Y), new Point(left + width, p.Y));
                            g.DrawLine(pfore, new Point(left, p.Y + 1), new Point(left + width, p.Y + 1));

                            g.DrawLine(pfore, new Point(p.X, top), new Point(p.X, top + width));
                            g.DrawLine(pfore, new Point(p.X + 1, top), new Point(p.X + 1, top + width));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Three filled dots of radius 1 (3x3 boxes made by Circle) sit on the centre row, at the
        /// centre and 6 pixels to either side; for bounds (0,0,16,16) they are centred at x 2, 8
        /// and 14.
        /// </summary>
        public static void DrawBorderedEllipsis(Graphics g, Rectangle bounds, ColorSchema schema)
        {
            int w = bounds.Width - 6;

            Point p = Point.Empty;
            Point pl = Point.Empty;
            Point pr = Point.Empty;

            p.X = bounds.X + bounds.Width / 2;
            p.Y = bounds.Y + bounds.Height / 2;

            pl.X = p.X - 6;
            pl.Y = p.Y;

            pr.X = p.X + 6;
            pr.Y = p.Y;

            int pw = 1;

            using (Brush br = (schema.BackColor == schema.BackColor2) ? (Brush)new SolidBrush(schema.BackColor) : new LinearGradientBrush(bounds, schema.BackColor, schema.BackColor2, LinearGradientMode.Vertical))
            {
                using (SolidBrush bfore = new SolidBrush(schema.ForeColor))
                {
                    using (Pen pb = new Pen(schema.BorderColor))
                    {
                        using (Pen pfore = new Pen(schema.ForeColor))
                        {
                            using (GraphicsPath rr = SmoothRectangle(bounds))
                            {
                                if (br is LinearGradientBrush)
                                {
                                    (br as LinearGradientBrush).GammaCorrection = true;
                                }

                                g.FillPath(br, rr);
                                g.DrawPath(pb, rr);

                                g.FillPath(bfore, Circle(pl, pw));
                                g.FillPath(bfore, Circle(p, pw));
                                g.FillPath(bfore, Circle(pr, pw));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each layer is drawn only when its colour is not Color.Empty: fill, then border, then
        /// text centred both ways in bounds with a typographic format. A gradient is used only when
        /// BackColor2 is also set and differs from BackColor.
        /// </summary>
        public static void DrawBorderedText(Graphics g, string text, Font font, Rectangle bounds, ColorSchema schema)
        {
            SmoothingMode sm = SmoothingMode.AntiAlias;

            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                using (GraphicsPath rr = SmoothRectangle(bounds))
                {
                    // Comparison uses == on Color, so only Color.Empty itself counts as unset;
                    // Color.Transparent does not.
                    if (schema.BackColor != Color.Empty)
                    {
                        if (schema.BackColor2 != Color.Empty && schema.BackColor != schema.BackColor2)
                        {
                            using (LinearGradientBrush br = new LinearGradientBrush(bounds, schema.BackColor, schema.BackColor2, LinearGradientMode.Vertical))
                            {
                                br.GammaCorrection = true;
                                g.FillPath(br, rr);
                            }
                        }
                        else
                        {
                            using (SolidBrush br = new SolidBrush(schema.BackColor))
                            {
                                g.FillPath(br, rr);
                            }
                        }
                    }

                    if (schema.BorderColor != Color.Empty)
                    {
                        using (Pen p = new Pen(schema.BorderColor))
                        {
                            g.DrawPath(p, rr);
                        }
                    }

                    if (schema.ForeColor != Color.Empty)
                    {
                        using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
                        {
                            using (Brush brush = new SolidBrush(schema.ForeColor))
                            {
                                format.Alignment = StringAlignment.Center;
                                format.LineAlignment = StringAlignment.Center;

                                // With no font, a temporary 8-point Tahoma is created, used and
                                // disposed, and the method returns early; the finally block still
                                // runs.
                                if (font == null)
                                {
                                    using (Font f = new System.Drawing.Font("Tahoma", 8.0f))
                                    {
                                        g.DrawString(text, f, brush, bounds, format);
                                    }

                                    return;
                                }

                                g.DrawString(text, font, brush, bounds, format);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs even if drawing throws and sets the smoothing mode to sm, which holds
                // AntiAlias.
                g.SmoothingMode = sm;
            }
        }
    }

    /// <summary>
    /// Colour set for the Painter methods: two background colours for a vertical gradient, plus a
    /// glyph colour and a border colour.
    /// </summary>
    public class ColorSchema
    {
        private Color mBackColor;
        private Color mBackColor2;
        private Color mForeColor;
        private Color mBorderColor;

        public Color BackColor
        {
            get
            {
                return mBackColor;
            }
            set
            {
                mBackColor = value;
            }
        }

        public Color BackColor2
        {
            get
            {
                return mBackColor2;
            }
            set
            {
                mBackColor2 = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return mForeColor;
            }
            set
            {
                mForeColor = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return mBorderColor;
            }
            set
            {
                mBorderColor = value;
            }
        }

        public ColorSchema(Color backColor, Color backColor2, Color foreColor, Color borderColor)
        {
            this.BackColor = backColor;
            this.BackColor2 = backColor2;
            this.ForeColor = foreColor;
            this.BorderColor = borderColor;
        }

        /// <summary>
        /// Passes backColor for both background colours, so the Painter methods paint a solid fill.
        /// </summary>
        public ColorSchema(Color backColor, Color foreColor, Color borderColor) : this(backColor, backColor, foreColor, borderColor)
        {
        }
    }
}
