// Stands in for the imaging toolkit's special-effects painter (Leadtools.SpecialEffects.SpecialEffectsProcessor), drawing with
// GDI+. A device-context handle is opened with Graphics.FromHdc; every method also has a Graphics form.
// Real: gradients (line, angle, rectangle, ellipse and cone classes, in `steps` colour bands), pattern fills, 3D text in each
// style (inset/raised bevels, drop and block shadows; rotated in tenths of a degree), frames (outer and inner bevels and the
// frame band; the inner rectangle returned with AdjustRectangle), shapes (background, shadow, fill, border; rectangles,
// ellipses/circles and diamonds, every other shape drawn as its bounding rectangle; inner and outer bevels are not drawn),
// painting an image (PaintImage*), and PaintTransition's last frame (the pattern or gradient it ends on).
// The animated steps of an effect (grain, delay, speed, cycles, passes, wand) are not shown: an effect paints its final
// picture at once and reports progress 100. DrawEffect cannot read back a device context through GDI+ and only reports progress.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.SpecialEffects
{
	public class SpecialEffectsProcessor
	{
		public SpecialEffectsProcessor() { }

		private static void OnHdc(IntPtr hdc, Action<Graphics> draw) { using (var g = Graphics.FromHdc(hdc)) draw(g); }
		private static bool Done(SpecialEffectsProgress progress) { return progress == null || progress(100); }

		public void GradientFillRectangle(IntPtr hdc, Rectangle destRect, SpecialEffectsGradientStyle gradientStyle, Color startColor, Color endColor, int steps)
		{
			OnHdc(hdc, g => GradientFillRectangle(g, destRect, gradientStyle, startColor, endColor, steps));
		}
		public void GradientFillRectangle(Graphics g, Rectangle destRect, SpecialEffectsGradientStyle gradientStyle, Color startColor, Color endColor, int steps)
		{
			if (destRect.Width <= 0 || destRect.Height <= 0) return;
			int style = (int)gradientStyle, kind = style / 1000, n = style % 1000;
			using (var bmp = new Bitmap(destRect.Width, destRect.Height))
			{
				for (int y = 0; y < bmp.Height; y++)
					for (int x = 0; x < bmp.Width; x++)
					{
						double u = (x + 0.5) / bmp.Width, v = (y + 0.5) / bmp.Height, t = Position(kind, n, u, v);
						if (steps > 1) t = Math.Min(steps - 1, Math.Floor(t * steps)) / (steps - 1);
						bmp.SetPixel(x, y, Mix(startColor, endColor, t));
					}
				g.DrawImage(bmp, destRect);
			}
		}
		/// <summary>How far (0 = start colour, 1 = end colour) the point (u, v) of the unit square lies along the gradient.</summary>
		private static double Position(int kind, int n, double u, double v)
		{
			double cu = 2 * u - 1, cv = 2 * v - 1;
			switch (kind)
			{
				case 1:
					switch (n)
					{
						case 0: return u; case 1: return 1 - u; case 2: return v; case 3: return 1 - v;
						case 4: return (u + v) / 2; case 5: return (u + 1 - v) / 2; case 6: return (1 - u + v) / 2; case 7: return (2 - u - v) / 2;
						case 8: return 1 - Math.Abs(cu); case 9: return Math.Abs(cu); case 10: return 1 - Math.Abs(cv); case 11: return Math.Abs(cv);
						case 12: return 1 - Math.Abs(u + v - 1); case 13: return Math.Abs(u + v - 1); case 14: return 1 - Math.Abs(u - v); default: return Math.Abs(u - v);
					}
				case 2:
					{
						// Angle around a corner: To* ends at that corner's far edge, From* starts there.
						double cx = n % 4 >= 2 ? 1 : 0, cy = n % 2 == 1 ? 1 : 0;
						double a = Math.Atan2(Math.Abs(v - cy), Math.Abs(u - cx)) / (Math.PI / 2);
						return n < 4 ? 1 - a : a;
					}
				case 3: { double d = Math.Max(Math.Abs(cu), Math.Abs(cv)); return n == 0 ? 1 - d : d; }
				case 4: { double d = Math.Min(1, Math.Sqrt(cu * cu + cv * cv)); return n == 0 ? 1 - d : d; }
				default:
					{
						// Cone: the angle seen from the middle of an edge or from a corner.
						double[][] apex = { new[] { 0, .5 }, new[] { 1, .5 }, new[] { .5, 0 }, new[] { .5, 1 }, new[] { 0.0, 0 }, new[] { 0.0, 1 }, new[] { 1.0, 0 }, new[] { 1.0, 1 } };
						var p = apex[Math.Min(7, n)];
						return (Math.Atan2(v - p[1], u - p[0]) + Math.PI) / (2 * Math.PI);
					}
			}
		}
		private static Color Mix(Color a, Color b, double t)
		{
			t = Math.Max(0, Math.Min(1, t));
			return Color.FromArgb((int)Math.Round(a.R + (b.R - a.R) * t), (int)Math.Round(a.G + (b.G - a.G) * t), (int)Math.Round(a.B + (b.B - a.B) * t));
		}

		public void GradientPatternFillRectangle(IntPtr hdc, Rectangle destRect, SpecialEffectsPatternStyle patternStyle, Color backColor, Color foreColor)
		{
			OnHdc(hdc, g => GradientPatternFillRectangle(g, destRect, patternStyle, backColor, foreColor));
		}
		public void GradientPatternFillRectangle(Graphics g, Rectangle destRect, SpecialEffectsPatternStyle patternStyle, Color backColor, Color foreColor)
		{
			if (patternStyle == SpecialEffectsPatternStyle.Transparent) return;
			using (var brush = Pattern((int)patternStyle, backColor, foreColor)) g.FillRectangle(brush, destRect);
		}
		private static Brush Pattern(int style, Color back, Color fore)
		{
			HatchStyle[] hatch = { HatchStyle.Horizontal, HatchStyle.Vertical, HatchStyle.ForwardDiagonal, HatchStyle.BackwardDiagonal, HatchStyle.Cross, HatchStyle.DiagonalCross };
			return style >= 2 && style <= 7 ? new HatchBrush(hatch[style - 2], fore, back) : (Brush)new SolidBrush(fore);
		}

		public void Draw3dText(IntPtr hdc, string text, Rectangle destRect, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, Color textColor, Color shadowColor, Color hiliteColor, IntPtr textHfont, IntPtr foreImageHdc)
		{
			// foreImageHdc is ignored and null is passed on, so the text is painted in textColor.
			// The toolkit fills the text from the image in that device context.
			OnHdc(hdc, g => Draw3dText(g, text, destRect, textStyle, textAlignment, xDepth, yDepth, textColor, shadowColor, hiliteColor, textHfont, null));
		}
		public void Draw3dText(Graphics g, string text, Rectangle destRect, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, Color textColor, Color shadowColor, Color hiliteColor, IntPtr textHfont, Image foreImage)
		{
			using (var font = textHfont == IntPtr.Zero ? new Font(FontFamily.GenericSansSerif, 12) : Font.FromHfont(textHfont))
				Draw3dText(g, text, destRect, textStyle, textAlignment, xDepth, yDepth, textColor, shadowColor, hiliteColor, font, foreImage);
		}
		public void Draw3dText(Graphics g, string text, Rectangle destRect, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, Color textColor, Color shadowColor, Color hiliteColor, Font textFont, Image foreImage)
		{
			var font = textFont ?? SystemFonts.DefaultFont;
			int a = (int)textAlignment;
			using (var format = new StringFormat())
			{
				format.Alignment = (a & 0x20) != 0 ? StringAlignment.Far : (a & 0x10) != 0 ? StringAlignment.Center : StringAlignment.Near;
				format.LineAlignment = (a & 0x200) != 0 ? StringAlignment.Far : (a & 0x100) != 0 ? StringAlignment.Center : StringAlignment.Near;
				if ((a & 0x1000) == 0) format.FormatFlags |= StringFormatFlags.NoWrap;
				Action<Color, int, int> at = (c, dx, dy) => { using (var b = new SolidBrush(c)) g.DrawString(text, font, b, new RectangleF(destRect.X + dx, destRect.Y + dy, destRect.Width, destRect.Height), format); };
				int s = (int)textStyle;
				bool heavy = s == 2 || s == 4 || s == 9 || s == 11, inset = s == 1 || s == 2 || s == 8 || s == 9;
				if (inset || s == 3 || s == 4 || s == 10 || s == 11)
				{
					int k = heavy ? 2 : 1;
					at(inset ? shadowColor : hiliteColor, -k, -k);
					at(inset ? hiliteColor : shadowColor, k, k);
				}
				else if (s == 5) at(shadowColor, xDepth, yDepth);
				else if (s == 6 || s == 7)
					for (int i = Math.Max(Math.Abs(xDepth), Math.Abs(yDepth)); i >= 1; i--)
						at(shadowColor, xDepth * i / Math.Max(Math.Abs(xDepth), Math.Abs(yDepth)), yDepth * i / Math.Max(Math.Abs(xDepth), Math.Abs(yDepth)));
				if (foreImage != null) using (var b = new TextureBrush(foreImage)) g.DrawString(text, font, b, destRect, format);
				else at(textColor, 0, 0);
			}
		}

		public void DrawRotated3dText(IntPtr hdc, string text, Rectangle destRect, int angle, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, Color textColor, Color shadowColor, Color hiliteColor, IntPtr textHfont, IntPtr foreImageHdc)
		{
			// As in Draw3dText, foreImageHdc is ignored here, and the rotated text is painted in
			// textColor rather than filled from that device context's image.
			OnHdc(hdc, g => Rotated(g, destRect, angle, r => Draw3dText(g, text, r, textStyle, textAlignment, xDepth, yDepth, textColor, shadowColor, hiliteColor, textHfont, null)));
		}
		public void DrawRotated3dText(Graphics g, string text, Rectangle destRect, int angle, SpecialEffectsTextStyle textStyle, SpecialEffectsTextAlignmentFlags textAlignment, int xDepth, int yDepth, Color textColor, Color shadowColor, Color hiliteColor, Font textFont, Image foreImage)
		{
			Rotated(g, destRect, angle, r => Draw3dText(g, text, r, textStyle, textAlignment, xDepth, yDepth, textColor, shadowColor, hiliteColor, textFont, foreImage));
		}
		/// <summary>Turns the drawing by angle/10 degrees (counter-clockwise) about the rectangle's centre.</summary>
		private static void Rotated(Graphics g, Rectangle r, int angle, Action<Rectangle> draw)
		{
			var keep = g.Transform;
			g.TranslateTransform(r.X + r.Width / 2f, r.Y + r.Height / 2f);
			g.RotateTransform(-angle / 10f);
			draw(new Rectangle(-r.Width / 2, -r.Height / 2, r.Width, r.Height));
			g.Transform = keep;
		}

		public Rectangle DrawFrame(IntPtr hdc, Rectangle destRect, SpecialEffectsFrameStyleFlags frameStyle, int frameWidth, Color frameColor, int innerWidth, Color innerColor1, Color innerColor2, int outerWidth, Color outerColor1, Color outerColor2)
		{
			Rectangle result = destRect;
			OnHdc(hdc, g => result = DrawFrame(g, destRect, frameStyle, frameWidth, frameColor, innerWidth, innerColor1, innerColor2, outerWidth, outerColor1, outerColor2));
			return result;
		}
		/// <summary>Outer bevel, frame band, inner bevel from the edge inwards; colour 1 lights the raised top-left, colour 2 shades it.</summary>
		public Rectangle DrawFrame(Graphics g, Rectangle destRect, SpecialEffectsFrameStyleFlags frameStyle, int frameWidth, Color frameColor, int innerWidth, Color innerColor1, Color innerColor2, int outerWidth, Color outerColor1, Color outerColor2)
		{
			int f = (int)frameStyle;
			var r = destRect;
			r = Bevel(g, r, outerWidth, (f & 0x10) != 0 ? outerColor1 : outerColor2, (f & 0x10) != 0 ? outerColor2 : outerColor1);
			if (frameWidth > 0)
			{
				using (var b = new SolidBrush(frameColor))
				{
					g.FillRectangle(b, r.X, r.Y, r.Width, frameWidth); g.FillRectangle(b, r.X, r.Bottom - frameWidth, r.Width, frameWidth);
					g.FillRectangle(b, r.X, r.Y, frameWidth, r.Height); g.FillRectangle(b, r.Right - frameWidth, r.Y, frameWidth, r.Height);
				}
				r.Inflate(-frameWidth, -frameWidth);
			}
			r = Bevel(g, r, innerWidth, (f & 0x1) != 0 ? innerColor1 : innerColor2, (f & 0x1) != 0 ? innerColor2 : innerColor1);
			return (f & 0x100) != 0 ? r : destRect;
		}
		private static Rectangle Bevel(Graphics g, Rectangle r, int width, Color topLeft, Color bottomRight)
		{
			for (int i = 0; i < width; i++)
			{
				using (var tl = new SolidBrush(topLeft)) using (var br = new SolidBrush(bottomRight))
				{
					g.FillRectangle(tl, r.X, r.Y, r.Width, 1); g.FillRectangle(tl, r.X, r.Y, 1, r.Height);
					g.FillRectangle(br, r.X, r.Bottom - 1, r.Width, 1); g.FillRectangle(br, r.Right - 1, r.Y, 1, r.Height);
				}
				r.Inflate(-1, -1);
			}
			return r;
		}

		public void Draw3dShape(IntPtr hdc, SpecialEffectsShape shape, Rectangle destRect, Color backColor, IntPtr backImageHdc, Rectangle backRect, SpecialEffectsBackStyle backStyle, Color fillColor, SpecialEffectsFillStyle fillStyle, Color borderColor, SpecialEffectsBorderStyle borderStyle, int borderWidth, Color innerHiliteColor, Color innerShadowColor, SpecialEffectsInnerStyle innerStyle, int innerWidth, Color outerHiliteColor, Color outerShadowColor, SpecialEffectsOuterStyle outerStyle, int outerWidth, int shadowX, int shadowY, Color shadowColor, IntPtr shapeHrgn)
		{
			// backImageHdc is ignored and null is passed on, so a back style that needs an image
			// paints no background. The toolkit fills the background from that device context's
			// image.
			OnHdc(hdc, g => Draw3dShape(g, shape, destRect, backColor, null, backRect, backStyle, fillColor, fillStyle, borderColor, borderStyle, borderWidth, innerHiliteColor, innerShadowColor, innerStyle, innerWidth,
				outerHiliteColor, outerShadowColor, outerStyle, outerWidth, shadowX, shadowY, shadowColor, shapeHrgn == IntPtr.Zero ? null : Region.FromHrgn(shapeHrgn)));
		}
		/// <summary>
		/// backRect and the inner and outer bevel arguments take no part in the drawing here. The
		/// shadow, fill and border are drawn on destRect, shrunk by the shadow offset on the side
		/// the shadow falls.
		/// </summary>
		public void Draw3dShape(Graphics g, SpecialEffectsShape shape, Rectangle destRect, Color backColor, Image backImage, Rectangle backRect, SpecialEffectsBackStyle backStyle, Color fillColor, SpecialEffectsFillStyle fillStyle, Color borderColor, SpecialEffectsBorderStyle borderStyle, int borderWidth, Color innerHiliteColor, Color innerShadowColor, SpecialEffectsInnerStyle innerStyle, int innerWidth, Color outerHiliteColor, Color outerShadowColor, SpecialEffectsOuterStyle outerStyle, int outerWidth, int shadowX, int shadowY, Color shadowColor, Region shapeRegion)
		{
			if (backStyle == SpecialEffectsBackStyle.Opaque) using (var b = new SolidBrush(backColor)) g.FillRectangle(b, destRect);
			else if (backStyle == SpecialEffectsBackStyle.Translucent) using (var b = new SolidBrush(Color.FromArgb(128, backColor))) g.FillRectangle(b, destRect);
			else if (backImage != null && backStyle != SpecialEffectsBackStyle.Transparent) using (var b = new TextureBrush(backImage)) g.FillRectangle(b, destRect);
			var inner = destRect;
			inner.Width -= Math.Abs(shadowX); inner.Height -= Math.Abs(shadowY);
			if (shadowX < 0) inner.X -= shadowX;
			if (shadowY < 0) inner.Y -= shadowY;
			using (var path = Outline(shape, inner, shapeRegion))
			{
				if (shadowX != 0 || shadowY != 0)
				{
					var m = new Matrix(); m.Translate(shadowX, shadowY);
					using (var shadow = (GraphicsPath)path.Clone()) using (var b = new SolidBrush(shadowColor)) { shadow.Transform(m); g.FillPath(b, shadow); }
				}
				if (fillStyle != SpecialEffectsFillStyle.Transparent)
					using (var b = Pattern(fillStyle == SpecialEffectsFillStyle.Solid ? 0 : (int)fillStyle, backColor, fillColor)) g.FillPath(b, path);
				if (borderStyle != SpecialEffectsBorderStyle.Transparent && borderWidth > 0)
					using (var pen = new Pen(borderColor, borderWidth) { DashStyle = (DashStyle)((int)borderStyle - 1) }) g.DrawPath(pen, path);
			}
		}
		private static GraphicsPath Outline(SpecialEffectsShape shape, Rectangle r, Region region)
		{
			var path = new GraphicsPath();
			int kind = (int)shape / 1000;
			if (kind == 7 || kind == 8) path.AddEllipse(r);
			else if (shape == SpecialEffectsShape.Diamond) path.AddPolygon(new[] { new Point(r.X + r.Width / 2, r.Y), new Point(r.Right, r.Y + r.Height / 2), new Point(r.X + r.Width / 2, r.Bottom), new Point(r.X, r.Y + r.Height / 2) });
			else if (shape == SpecialEffectsShape.Region && region != null) { using (var g = Graphics.FromImage(new Bitmap(1, 1))) path.AddRectangle(region.GetBounds(g)); }
			else path.AddRectangle(r);
			return path;
		}

		public void DrawEffect(IntPtr srcHdc, Point srcPoint, IntPtr destHdc, Rectangle destRect, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles, int pass, int maxPass, bool transparency, Color transparentColor, int wandWidth, Color wandColor, int rasterOperation, SpecialEffectsProgress progress)
		{
			Done(progress);
		}

		public void PaintTransition(IntPtr hdc, SpecialEffectsTransitionStyle transitionStyle, Color backColor, Color foreColor, int steps, Rectangle destRect, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles, int pass, int maxPass, bool transparency, Color transparentColor, int wandWidth, Color wandColor, int rasterOperation, SpecialEffectsProgress progress)
		{
			OnHdc(hdc, g =>
			{
				int style = (int)transitionStyle;
				if (style < 1000) GradientPatternFillRectangle(g, destRect, (SpecialEffectsPatternStyle)style, backColor, foreColor);
				else GradientFillRectangle(g, destRect, (SpecialEffectsGradientStyle)style, backColor, foreColor, steps);
			});
			Done(progress);
		}

		public void PaintImage(Graphics g, RasterImage image, Rectangle src, Rectangle srcClip, Rectangle dest, Rectangle destClip, SpecialEffectsType effectType, int grain, int delay, int speed, int cycles, int pass, int maxPass, bool transparency, Color transparentColor, int wandWidth, Color wandColor, RasterPaintProperties paintProperties, SpecialEffectsProgress progress)
		{
			image.Paint(g, src, srcClip, dest, destClip, paintProperties);
			Done(progress);
		}
		public void PaintImageEffect(IntPtr hdc, RasterImage image, Rectangle src, Rectangle srcClip, Rectangle dest, Rectangle destClip, RasterPaintProperties paintProperties, SpecialEffectsType effectType, SpecialEffectsProgress progress)
		{
			image.Paint(hdc, src, srcClip, dest, destClip, paintProperties);
			Done(progress);
		}
		public void PaintImageRegionEffect(IntPtr hdc, RasterImage image, Rectangle src, Rectangle srcClip, Rectangle dest, Rectangle destClip, RasterPaintProperties paintProperties, SpecialEffectsType effectType, SpecialEffectsProgress progress)
		{
			image.PaintRegion(hdc, src, srcClip, dest, destClip, paintProperties);
			Done(progress);
		}
	}
}
