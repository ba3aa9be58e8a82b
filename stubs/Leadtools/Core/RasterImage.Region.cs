// Stands in for the region part of the imaging toolkit's image object (Leadtools.RasterImage): the region is a
// System.Drawing.Region in image pixel coordinates, combined by the RasterRegionCombineMode of each call.
// Real: rectangles, ellipses, round rectangles, polygons, curves, Béziers, GDI+ regions, masks, exact colours and RGB colour
// ranges, bounds, area, contains, offset, flip, reverse, mask image, frame and fill.
// Left as they are (no effect): GDI HRGN input, HSV ranges, magic wand, border regions, raw region data.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools
{
	public partial class RasterImage
	{
		public bool HasRegion { get { return _region != null && !_region.IsEmpty(GdiGraphics); } }
		private static readonly Graphics GdiGraphics = Graphics.FromImage(new Bitmap(1, 1));

		private void Combine(Region add, RasterRegionXForm xform, RasterRegionCombineMode mode)
		{
			if (xform != null) add.Transform(xform.ToMatrix());
			var all = new Region(new Rectangle(0, 0, Width, Height));
			var cur = _region ?? new Region(Rectangle.Empty);
			switch (mode)
			{
				case RasterRegionCombineMode.Set: cur = add; break;
				case RasterRegionCombineMode.SetNot: all.Exclude(add); cur = all; break;
				case RasterRegionCombineMode.And: cur.Intersect(add); break;
				case RasterRegionCombineMode.AndNotImage: all.Exclude(add); cur.Intersect(all); break;
				case RasterRegionCombineMode.AndNotRegion: add.Exclude(cur); cur = add; break;
				case RasterRegionCombineMode.Or: cur.Union(add); break;
				case RasterRegionCombineMode.Xor: cur.Xor(add); break;
			}
			cur.Intersect(new Rectangle(0, 0, Width, Height));
			_region = cur;
			OnChanged(RasterImageChangedFlags.Region);
		}
		private void CombinePath(GraphicsPath path, RasterRegionXForm xform, RasterRegionCombineMode mode) { Combine(new Region(path), xform, mode); }

		public void AddRectangleToRegion(RasterRegionXForm xform, Rectangle rc, RasterRegionCombineMode combineMode) { Combine(new Region(rc), xform, combineMode); }
		public void AddEllipseToRegion(RasterRegionXForm xform, Rectangle rc, RasterRegionCombineMode combineMode) { var p = new GraphicsPath(); p.AddEllipse(rc); CombinePath(p, xform, combineMode); }
		public void AddRoundRectangleToRegion(RasterRegionXForm xform, Rectangle rc, Size ellipse, RasterRegionCombineMode combineMode)
		{
			var p = new GraphicsPath(); int w = Math.Max(1, ellipse.Width), h = Math.Max(1, ellipse.Height);
			p.AddArc(rc.X, rc.Y, w, h, 180, 90); p.AddArc(rc.Right - w, rc.Y, w, h, 270, 90);
			p.AddArc(rc.Right - w, rc.Bottom - h, w, h, 0, 90); p.AddArc(rc.X, rc.Bottom - h, w, h, 90, 90); p.CloseFigure();
			CombinePath(p, xform, combineMode);
		}
		public void AddPolygonToRegion(RasterRegionXForm xform, Point[] points, FillMode fillMode, RasterRegionCombineMode combineMode) { var p = new GraphicsPath(fillMode); p.AddPolygon(points); CombinePath(p, xform, combineMode); }
		public void AddCurveToRegion(RasterRegionXForm xform, Point[] points, float tension, FillMode fillMode, RasterRegionCombineMode combineMode) { var p = new GraphicsPath(fillMode); p.AddClosedCurve(points, tension); CombinePath(p, xform, combineMode); }
		public void AddCurveToRegion(RasterRegionXForm xform, RasterCurve curve, RasterRegionCombineMode combineMode) { var p = new GraphicsPath(curve.FillMode); p.AddBeziers(curve.ToBezierPoints()); p.CloseFigure(); CombinePath(p, xform, combineMode); }
		public void AddBeziersToRegion(RasterRegionXForm xform, Point[] points, FillMode fillMode, RasterRegionCombineMode combineMode) { var p = new GraphicsPath(fillMode); p.AddBeziers(points); p.CloseFigure(); CombinePath(p, xform, combineMode); }
		public void AddGdiPlusRegionToRegion(RasterRegionXForm xform, Region region, RasterRegionCombineMode combineMode) { Combine(region.Clone(), xform, combineMode); }
		public void AddGdiRegionToRegion(RasterRegionXForm xform, IntPtr hrgn, RasterRegionCombineMode combineMode) { }
		public void AddDataToRegion(RasterRegionXForm xform, byte[] data, int dataOffset, RasterRegionCombineMode combineMode) { }
		public byte[] GetRegionData(RasterRegionXForm xform) { return new byte[0]; }
		public void AddMaskToRegion(RasterRegionXForm xform, RasterImage maskImage, RasterRegionCombineMode combineMode) { Combine(PixelRegion(maskImage, c => c.R != 0 || c.G != 0 || c.B != 0), xform, combineMode); }
		public void AddColorToRegion(RasterColor color, RasterRegionCombineMode combineMode) { Combine(PixelRegion(this, c => c.R == color.R && c.G == color.G && c.B == color.B), null, combineMode); }
		public void AddColorRgbRangeToRegion(RasterColor lowerColor, RasterColor upperColor, RasterRegionCombineMode combineMode)
		{
			Combine(PixelRegion(this, c => c.R >= lowerColor.R && c.R <= upperColor.R && c.G >= lowerColor.G && c.G <= upperColor.G && c.B >= lowerColor.B && c.B <= upperColor.B), null, combineMode);
		}
		public void AddColorHsvRangeToRegion(RasterHsvColor lowerColor, RasterHsvColor upperColor, RasterRegionCombineMode combineMode) { }
		public void AddMagicWandToRegion(int left, int top, RasterColor lowerToleranceColor, RasterColor upperToleranceColor, RasterRegionCombineMode combineMode) { }
		public void AddBorderToRegion(int left, int top, RasterColor borderColor, RasterColor lowerToleranceColor, RasterColor upperToleranceColor, RasterRegionCombineMode combineMode) { }

		/// <summary>The pixels that match, as runs of one row each.</summary>
		private static Region PixelRegion(RasterImage image, Func<RasterColor, bool> match)
		{
			var r = new Region(Rectangle.Empty);
			for (int y = 0; y < image.Height; y++)
				for (int x = 0; x < image.Width; x++)
				{
					if (!match(image.GetPixelColor(y, x))) continue;
					int start = x; while (x + 1 < image.Width && match(image.GetPixelColor(y, x + 1))) x++;
					r.Union(new Rectangle(start, y, x - start + 1, 1));
				}
			return r;
		}

		public void MakeRegionEmpty() { _region = null; OnChanged(RasterImageChangedFlags.Region); }
		public int CalculateRegionArea()
		{
			if (!HasRegion) return 0;
			int area = 0; foreach (var rc in _region.GetRegionScans(new Matrix())) area += (int)(rc.Width * rc.Height);
			return area;
		}
		public int CalculateRegionMaximumClipSegments() { return Width + 1; }
		public int GetRegionClipSegments(int row, int[] segmentsBuffer, int segmentsBufferOffset)
		{
			int n = 0;
			for (int x = 0; x < Width; x++)
			{
				if (!RegionContains(x, row)) continue;
				int start = x; while (x + 1 < Width && RegionContains(x + 1, row)) x++;
				segmentsBuffer[segmentsBufferOffset + n++] = start; segmentsBuffer[segmentsBufferOffset + n++] = x + 1;
			}
			return n / 2;
		}
		public Rectangle GetRegionBounds(RasterRegionXForm xform)
		{
			if (!HasRegion) return Rectangle.Empty;
			var r = _region.Clone(); if (xform != null) { var m = xform.ToMatrix(); m.Invert(); r.Transform(m); }
			return Rectangle.Round(r.GetBounds(GdiGraphics));
		}
		public Rectangle GetRegionBoundsClipped(RasterRegionXForm xform) { var rc = GetRegionBounds(xform); rc.Intersect(new Rectangle(0, 0, Width, Height)); return rc; }
		public bool RegionContains(int x, int y) { return _region != null && _region.IsVisible(x, y); }
		public void OffsetRegion(int rowOffset, int colOffset) { if (_region != null) { _region.Translate(colOffset, rowOffset); OnChanged(RasterImageChangedFlags.Region); } }
		public void FlipRegion() { if (_region != null) { var m = new Matrix(1, 0, 0, -1, 0, Height); _region.Transform(m); OnChanged(RasterImageChangedFlags.Region); } }
		public void ReverseRegion() { var all = new Region(new Rectangle(0, 0, Width, Height)); if (_region != null) all.Exclude(_region); _region = all; OnChanged(RasterImageChangedFlags.Region); }
		public Region RegionToGdiPlusRegion(RasterRegionXForm xform)
		{
			if (_region == null) return null;
			var r = _region.Clone(); if (xform != null) { var m = xform.ToMatrix(); m.Invert(); r.Transform(m); }
			return r;
		}
		/// <summary>A 1-bit image: 1 inside the region, 0 outside.</summary>
		public RasterImage CreateMaskFromRegion()
		{
			var f = new Frame(Width, Height, 1, RasterByteOrder.Bgr, new[] { new RasterColor(0, 0, 0), new RasterColor(255, 255, 255) });
			for (int y = 0; y < Height; y++) for (int x = 0; x < Width; x++) if (RegionContains(x, y)) WriteIndex(f, x, y, 1);
			return new RasterImage(f);
		}
		/// <summary>
		/// Each horizontal scan rectangle of the region is outlined with a dashed pen, black for
		/// even frameIndex and white for odd, so edges between stacked scans are drawn too; the
		/// toolkit frames only the outline of the region and uses frameIndex to step its animated
		/// dashes.
		/// </summary>
		public void FrameRegion(Graphics graphics, RasterRegionXForm xform, int frameIndex)
		{
			if (_region == null) return;
			var r = RegionToGdiPlusRegion(xform);
			using (var pen = new Pen(frameIndex % 2 == 0 ? Color.Black : Color.White) { DashStyle = DashStyle.Dash, DashOffset = frameIndex })
				foreach (var rc in r.GetRegionScans(new Matrix())) graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
		}
		public void FillRegion(IntPtr hdc, RasterRegionXForm xform, RasterColor color)
		{
			if (_region == null) return;
			using (var g = Graphics.FromHdc(hdc)) using (var b = new SolidBrush(color.ToGdiPlusColor())) g.FillRegion(b, RegionToGdiPlusRegion(xform));
		}
	}
}
