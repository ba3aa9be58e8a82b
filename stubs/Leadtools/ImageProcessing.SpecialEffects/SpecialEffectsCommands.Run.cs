// Stands in for the work of the imaging toolkit's special-effects commands (Leadtools.ImageProcessing.SpecialEffects), on the helpers
// of Remap.cs and PixelOps. Angles and phases are in hundredths of a degree (positive turns clockwise), amounts in percent; where
// the options give no seed, random places come from a generator with a fixed seed, so the same image and options give the same
// result. Outside the image, a remap whose flags name Color, Repeat or NoChange shows FillColor, the image repeated or the pixel as
// it was; one without such flags takes the nearest edge pixel. The radial lenses (Bend without a direction, Punch, Sphere,
// FreeRadialBend) also turn each pixel by its shift unless WithoutRotate is set. A command whose options move or mix nothing
// reports no change.
// Change the pixels:
// - coordinate remaps: Bend, Cylinder, FreeHandShear, FreeHandWave, FreePlaneBend, FreeRadialBend, Perspective, Plane, PlaneBend,
//   Polar, Punch, RadialBlur, RadialWave, Ripple, Sphere, Swirl, Tunnel, Wave, Wind, ZigZag, ZoomBlur, ZoomWave, and Vignnet
//   (a fade to a colour outside a shape); each says at its Run what it does with its options;
// - artistic filters: Aging, Dry, Fragment, Impressionist, Pointillist, MosaicTiles, DiceEffect, ColoredPencil, Shadow, Glow,
//   DiffuseGlow;
// - Pixelate: cells from the top-left corner (Rectangle) or rings and sectors about CenterPoint (Radial), each filled with the
//   Average, Minimum or Maximum of its values, blended with the image by Opacity in percent.
// Leave the image as it is: the commands that render a scene or texture from nothing but their options (BricksTexture, BumpMap,
// Canvas, Clouds, ColoredBalls, DrawStar, FunctionalLight, GlassEffect, LensFlare, Light, Ocean, Perlin, Plasma, PuzzleEffect,
// RevEffect, RingEffect, RomanMosaic): this stand-in is no renderer.
using System;
using System.Collections.Generic;
using System.Drawing;
using Leadtools.ImageProcessing.Color;

namespace Leadtools.ImageProcessing.SpecialEffects
{
	public partial class PixelateCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (CellWidth < 1 || CellHeight < 1) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var m = new Remap(image); var kind = (PixelateCommandFlags)((int)Flags & 3); double o = Math.Max(0, Math.Min(100, Opacity)) / 100.0;
			bool radial = (Flags & PixelateCommandFlags.Radial) != 0; Point c = CenterPoint;
			// Radial: rings CellWidth pixels deep (WidthFrequency: CellWidth rings to the farthest corner), sectors CellHeight degrees wide
			// (HeightFrequency: CellHeight sectors round the circle).
			double ring = (Flags & PixelateCommandFlags.WidthFrequency) != 0 ? Remap.Reach(image, c) / CellWidth : CellWidth;
			double sector = (Flags & PixelateCommandFlags.HeightFrequency) != 0 ? 360.0 / CellHeight : CellHeight;
			Func<int, int, int> cellOf = (x, y) => radial
				? (int)(Math.Sqrt((x - c.X) * (x - c.X) + (y - c.Y) * (y - c.Y)) / ring) * 100000 + (int)(Remap.Mod(Math.Atan2(y - c.Y, x - c.X) * 180 / Math.PI, 360) / sector)
				: y / CellHeight * 100000 + x / CellWidth;
			var cells = new Dictionary<int, int[]>();
			for (int y = 0; y < m.Height; y++)
				for (int x = 0; x < m.Width; x++)
				{
					int[] s; var p = m.At(x, y); int[] v = { p.R, p.G, p.B };
					if (!cells.TryGetValue(cellOf(x, y), out s)) cells[cellOf(x, y)] = s = new[] { 0, 0, 0, 255, 255, 255, 0, 0, 0, 0 };
					for (int k = 0; k < 3; k++) { s[k] += v[k]; s[3 + k] = Math.Min(s[3 + k], v[k]); s[6 + k] = Math.Max(s[6 + k], v[k]); }
					s[9]++;
				}
			return m.Write((x, y) =>
			{
				var s = cells[cellOf(x, y)];
				Func<int, int> cell = k => kind == PixelateCommandFlags.Average ? s[k] / s[9] : kind == PixelateCommandFlags.Minimum ? s[3 + k] : s[6 + k];
				return Remap.Mix(m.At(x, y), new RasterColor(cell(0), cell(1), cell(2)), o);
			});
		}
	}

	public partial class SwirlCommand
	{
		/// <summary>Turns the image about CenterPoint by Angle at the centre, less with distance, not at all at the farthest corner.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double reach = Remap.Reach(image, CenterPoint), a = Remap.Radians(Angle);
			return Remap.Radial(image, CenterPoint, 3, null, r => r, r => -a * (1 - r / reach));
		}
	}

	public partial class BendCommand
	{
		/// <summary>Bends the image about CenterPoint by Value (-100..100): Horizontal bends the rows into arcs (each column moves
		/// up to half the height, most at the centre), Vertical the columns; with neither, the bend is radial (radius r of the
		/// farthest corner's R shows R (r/R)^(2^(Value/100))).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double s = Value / 100.0, w = image.Width / 2.0, h = image.Height / 2.0; var c = CenterPoint; int f = (int)Flags;
			if ((f & 0x300) == 0) return Remap.Lens(image, c, f, FillColor, Remap.Reach(image, c), t => Math.Pow(t, Math.Pow(2, s)));
			return Remap.Run(image, f & 3, FillColor, (x, y) => new PointF(
				(float)(x - ((f & 512) != 0 ? s * w * (1 - Math.Pow((y - c.Y) / h, 2)) : 0)),
				(float)(y - ((f & 256) != 0 ? s * h * (1 - Math.Pow((x - c.X) / w, 2)) : 0))));
		}
	}

	public partial class PunchCommand
	{
		/// <summary>Punches the image in about CenterPoint within half its smaller side: Value (-100..100) pulls the centre in
		/// (negative: pushes it out), Stress (percent) deepens it; radius r of R shows R (r/R)^(2^(-Value/100 (1 + Stress/100))).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double e = Math.Pow(2, -Value / 100.0 * (1 + Stress / 100.0));
			return Remap.Lens(image, CenterPoint, (int)Flags, FillColor, Math.Min(image.Width, image.Height) / 2.0, t => Math.Pow(t, e));
		}
	}

	public partial class SphereCommand
	{
		/// <summary>Wraps the image round a sphere about CenterPoint of half the smaller side: radius t (of the sphere's) shows
		/// t + Value/100 (asin(t) 2/pi - t), so a positive Value swells the middle and a negative one shrinks it.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double s = Value / 100.0;
			return Remap.Lens(image, CenterPoint, (int)Flags, FillColor, Math.Min(image.Width, image.Height) / 2.0, t => t + s * (Math.Asin(t) * 2 / Math.PI - t));
		}
	}

	public partial class FreeRadialBendCommand
	{
		/// <summary>Moves each pixel outwards from CenterPoint by Curve / Scale of the distance to the farthest corner, the curve
		/// running from the centre (first point) to that corner (last point).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Scale <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			return Remap.Lens(image, CenterPoint, (int)Flags, FillColor, Remap.Reach(image, CenterPoint), t => t - Remap.Curve(Curve, t) / Scale);
		}
	}

	public partial class CylinderCommand
	{
		/// <summary>Wraps the image round a cylinder by Value (-100..100): Horizontal round a standing one (the columns move),
		/// Vertical round a lying one (the rows move); position u (-1..1 from the middle) shows u + Value/100 (asin(u) 2/pi - u).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double s = Value / 100.0;
			Func<double, int, double> wrap = (v, n) =>
			{
				double half = (n - 1) / 2.0, u = half > 0 ? (v - half) / half : 0;
				return half + half * (u + s * (Math.Asin(Math.Max(-1, Math.Min(1, u))) * 2 / Math.PI - u));
			};
			return Remap.Run(image, 3, null, (x, y) => Type == CylinderCommandType.Vertical ? new PointF(x, (float)wrap(y, image.Height)) : new PointF((float)wrap(x, image.Width), y));
		}
	}

	public partial class FreeHandShearCommand
	{
		/// <summary>Shifts each row sideways (Vertical: each column up or down) by Amplitudes / Scale of the image's width (height),
		/// the amplitudes running from the top row (left column) to the bottom (right).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Scale <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			int w = image.Width, h = image.Height; bool vertical = (Flags & FreeHandShearCommandFlags.Vertical) != 0;
			return Remap.Run(image, (int)Flags & 3, FillColor, (x, y) => vertical
				? new PointF(x, (float)(y - Remap.Curve(Amplitudes, x / Math.Max(1.0, w - 1)) * h / Scale))
				: new PointF((float)(x - Remap.Curve(Amplitudes, y / Math.Max(1.0, h - 1)) * w / Scale), y));
		}
	}

	public partial class FreeHandWaveCommand
	{
		/// <summary>A sine wave running towards Angle, WaveLength pixels long (Frequency: WaveLength waves over the longer side),
		/// moving the pixels across its run by Amplitudes / Scale of the smaller side, the amplitudes spread along the run.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Scale <= 0 || WaveLength <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			double a = Remap.Radians(Angle), cos = Math.Cos(a), sin = Math.Sin(a), w = image.Width - 1, h = image.Height - 1;
			double start = Math.Min(0, w * cos) + Math.Min(0, h * sin), run = Math.Abs(w * cos) + Math.Abs(h * sin), size = Math.Min(w, h) + 1;
			double wave = (Flags & FreeHandWaveCommandFlags.Frequency) != 0 ? (Math.Max(w, h) + 1) / WaveLength : WaveLength;
			return Remap.Run(image, (int)Flags & 3, FillColor, (x, y) =>
			{
				double u = x * cos + y * sin, d = Remap.Curve(Amplitudes, run > 0 ? (u - start) / run : 0) * size / Scale * Math.Sin(2 * Math.PI * u / wave);
				return new PointF((float)(x + d * sin), (float)(y - d * cos));
			});
		}
	}

	public partial class FreePlaneBendCommand
	{
		/// <summary>Bends the image plane towards the viewer by Curve / Scale: Horizontal stretches each column about the middle row
		/// by 1 + Curve / Scale (the curve running from the left column to the right), Vertical each row about the middle column.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Scale <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			int f = (int)Flags; double cx = (image.Width - 1) / 2.0, cy = (image.Height - 1) / 2.0;
			Func<int, double, double> zoom = (bit, t) => (f & bit) != 0 ? Math.Max(0.01, 1 + Remap.Curve(Curve, t) / Scale) : 1;
			return Remap.Run(image, f & 3, FillColor, (x, y) => new PointF(
				(float)(cx + (x - cx) / zoom(0x20, y / Math.Max(1.0, 2 * cy))),
				(float)(cy + (y - cy) / zoom(0x10, x / Math.Max(1.0, 2 * cx)))));
		}
	}

	public partial class PerspectiveCommand
	{
		/// <summary>Draws the image into the four CornerPoints (top-left, top-right, bottom-right, bottom-left) through the projective
		/// map of its rectangle onto them; outside them FillColor (Type Color) or the image as it was (Type Image).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var p = CornerPoints;
			if (p == null || p.Length < 4) throw new RasterException(RasterExceptionCode.InvalidParameter);
			// The map (u, v) -> ((a u + b v + c) / q, (d u + e v + f) / q), q = g u + h v + 1, of the unit square onto the corners, inverted.
			double dx1 = p[1].X - p[2].X, dx2 = p[3].X - p[2].X, dx3 = p[0].X - p[1].X + p[2].X - p[3].X;
			double dy1 = p[1].Y - p[2].Y, dy2 = p[3].Y - p[2].Y, dy3 = p[0].Y - p[1].Y + p[2].Y - p[3].Y, det = dx1 * dy2 - dx2 * dy1;
			double g = det == 0 ? 0 : (dx3 * dy2 - dx2 * dy3) / det, h = det == 0 ? 0 : (dx1 * dy3 - dx3 * dy1) / det;
			double a = p[1].X - p[0].X + g * p[1].X, b = p[3].X - p[0].X + h * p[3].X, c = p[0].X;
			double d = p[1].Y - p[0].Y + g * p[1].Y, e = p[3].Y - p[0].Y + h * p[3].Y, f = p[0].Y;
			int w = image.Width - 1, ht = image.Height - 1;
			return Remap.Run(image, Type == PerspectiveCommandType.Color ? 0 : 2, FillColor, (x, y) =>
			{
				double q = (d * h - e * g) * x + (b * g - a * h) * y + a * e - b * d;
				return new PointF((float)(((e - f * h) * x + (c * h - b) * y + b * f - c * e) / q * w), (float)(((f * g - d) * x + (a - c * g) * y + c * d - a * f) / q * ht));
			});
		}
	}

	public partial class PlaneCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image) { return Render(image, 0); }

		/// <summary>Lays the image, tiled, on a floor (Down), ceiling (Up) and walls (Left, Right) seen from CenterPoint, their vanishing
		/// point: a pixel d pixels past the horizon lies at depth z = ZValue Distance / d (ZValue the eye's distance from the plane,
		/// Distance the focal length) and shows the image at (across, along) = (offset ZValue / d, z (100 + Stretch) / 100 + PlaneOffset)
		/// turned by PyramidAngle, for Repeat tiles along the depth (0: no end). BrightColor mixes in from StartBright to EndBright percent
		/// over BrightLength of depth. Where no plane is seen: FillColor with the Color flag, else the image; no side, no change. bend (percent, PlaneBend)
		/// curves the horizon.</summary>
		internal RasterImageChangedFlags Render(RasterImage image, int bend)
		{
			if (ZValue <= 0 || Distance <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			if (((int)Flags & 0xF0) == 0) return RasterImageChangedFlags.None;
			int f = (int)Flags, w = image.Width, h = image.Height; double cx = CenterPoint.X, cy = CenterPoint.Y, a = Remap.Radians(PyramidAngle);
			var m = new Remap(image);
			return m.Write((x, y) =>
			{
				double d = 0, across = 0;
				foreach (var side in new[] { 16, 32, 64, 128 })
				{
					double l = side <= 32 ? y - cy : x - cx, past = (side == 16 ? cx - x : side == 32 ? x - cx : side == 64 ? cy - y : y - cy) - bend / 100.0 * l * l / (side <= 32 ? h : w);
					if ((f & side) != 0 && past > d) { d = past; across = l; }
				}
				double z = d > 0 ? ZValue * Distance / d : 0, u = d > 0 ? across * ZValue / d : 0, v = z * (100 + Stretch) / 100.0 + PlaneOffset;
				if (d <= 0 || (Repeat > 0 && v >= Repeat * h)) return (f & 1) != 0 ? Remap.OrBlack(FillColor) : m.At(x, y);
				var c = m.Sample(w / 2.0 + u * Math.Cos(a) - v * Math.Sin(a), u * Math.Sin(a) + v * Math.Cos(a), 1, null, x, y);
				return Remap.Mix(c, BrightColor, Remap.Fade(z, StartBright, EndBright, BrightLength));
			});
		}
	}

	public partial class PlaneBendCommand
	{
		/// <summary>As PlaneCommand, the horizon bent by BendFactor (percent): at the image's edge it lies BendFactor percent of
		/// a quarter of the image further on.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			return new PlaneCommand(CenterPoint, ZValue, Distance, PlaneOffset, Repeat, PyramidAngle, Stretch, StartBright, EndBright, BrightLength, BrightColor, FillColor, Flags).Render(image, BendFactor);
		}
	}

	public partial class TunnelCommand
	{
		/// <summary>Lays the image round the inside of a tunnel of Radius seen along its axis from CenterPoint: a pixel r from the
		/// centre sees the wall at depth z = Radius Distance / r, the image's width (HeightAxis: its height) running Repeat times round
		/// the tunnel from RotationOffset, and along it at (z + ZValue) (100 + Stretch) / 100, tiled; BrightColor mixes in as for
		/// PlaneCommand. The centre pixel gets FillColor with the Color flag, else stays.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Radius <= 0 || Distance <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			int w = image.Width, h = image.Height; bool height = (Flags & TunnelCommandFlags.HeightAxis) != 0; var m = new Remap(image);
			return m.Write((x, y) =>
			{
				double dx = x - CenterPoint.X, dy = y - CenterPoint.Y, r = Math.Sqrt(dx * dx + dy * dy);
				if (r < 1) return (Flags & TunnelCommandFlags.Color) != 0 ? Remap.OrBlack(FillColor) : m.At(x, y);
				double z = Radius * Distance / r, along = (z + ZValue) * (100 + Stretch) / 100.0;
				double round = (Math.Atan2(dy, dx) + Remap.Radians(RotationOffset)) / (2 * Math.PI) * Math.Max(1, Repeat);
				var c = height ? m.Sample(along, round * h, 1, null, x, y) : m.Sample(round * w, along, 1, null, x, y);
				return Remap.Mix(c, BrightColor, Remap.Fade(z, StartBright, EndBright, BrightLength));
			});
		}
	}

	public partial class PolarCommand
	{
		/// <summary>CartToPolar bends the rows into circles about the image's centre (the top row at the centre, the bottom one at half
		/// the smaller side), the columns running clockwise from the top; PolarToCart unrolls them again.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int w = image.Width, h = image.Height; double cx = (w - 1) / 2.0, cy = (h - 1) / 2.0, reach = Math.Min(cx, cy);
			if ((Flags & PolarCommandFlags.PolarToCart) != 0)
				return Remap.Run(image, (int)Flags & 3, FillColor, (x, y) =>
				{
					double a = 2 * Math.PI * x / w, r = reach * y / Math.Max(1, h - 1);
					return new PointF((float)(cx + r * Math.Sin(a)), (float)(cy - r * Math.Cos(a)));
				});
			return Remap.Run(image, (int)Flags & 3, FillColor, (x, y) =>
			{
				double a = Remap.Mod(Math.Atan2(x - cx, cy - y), 2 * Math.PI);
				return new PointF((float)Math.Min(w - 1, a / (2 * Math.PI) * w), (float)(Math.Sqrt((x - cx) * (x - cx) + (y - cy) * (y - cy)) / reach * (h - 1)));
			});
		}
	}

	public partial class RadialWaveCommand
	{
		/// <summary>Waves running out from CenterPoint, WaveLength pixels long (Frequency: WaveLength waves to the farthest corner),
		/// moving each pixel Amplitude pixels along its radius, shifted by Phase.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (WaveLength <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			double wave = (Flags & RadialWaveCommandFlags.Frequency) != 0 ? Remap.Reach(image, CenterPoint) / WaveLength : WaveLength, p = Remap.Radians(Phase);
			return Remap.Radial(image, CenterPoint, (int)Flags & 3, FillColor, r => r - Amplitude * Math.Sin(2 * Math.PI * r / wave + p), r => 0);
		}
	}

	public partial class RippleCommand
	{
		/// <summary>Frequency ripples from CenterPoint to the farthest corner, moving each pixel Amplitude pixels along its radius,
		/// shifted by Phase, the amplitude dying away as (1 - r/R)^(Attenuation/100).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double reach = Remap.Reach(image, CenterPoint), p = Remap.Radians(Phase);
			return Remap.Radial(image, CenterPoint, (int)Type, FillColor, r => r - Amplitude * Math.Pow(Math.Max(0, 1 - r / reach), Attenuation / 100.0) * Math.Sin(2 * Math.PI * Frequency * r / reach + p), r => 0);
		}
	}

	public partial class ZigZagCommand
	{
		/// <summary>As RippleCommand with a zig-zag (triangle) wave: RadialWave moves the pixels along their radius, PondRippleWave
		/// round the centre.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			double reach = Remap.Reach(image, CenterPoint), p = Remap.Radians(Phase); bool pond = (Flags & ZigZagCommandFlags.PondRippleWave) != 0;
			Func<double, double> shift = r => Amplitude * Math.Pow(Math.Max(0, 1 - r / reach), Attenuation / 100.0) * Math.Asin(Math.Sin(2 * Math.PI * Frequency * r / reach + p)) * 2 / Math.PI;
			return Remap.Radial(image, CenterPoint, (int)Flags & 3, FillColor, r => pond ? r : r - shift(r), r => pond ? shift(r) / Math.Max(1, r) : 0);
		}
	}

	public partial class ZoomWaveCommand
	{
		/// <summary>Zooms the image about CenterPoint by ZoomFactor percent and runs Frequency waves of Amplitude pixels, shifted by
		/// Phase, out to the farthest corner.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (ZoomFactor <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			double reach = Remap.Reach(image, CenterPoint), p = Remap.Radians(Phase);
			return Remap.Radial(image, CenterPoint, (int)Type, FillColor, r => r * 100 / ZoomFactor - Amplitude * Math.Sin(2 * Math.PI * Frequency * r / reach + p), r => 0);
		}
	}

	public partial class WaveCommand
	{
		/// <summary>A wave (sine, cosine, square or triangle) running towards Angle, WaveLength pixels long (Frequency: WaveLength waves
		/// over the longer side), moving each pixel Amplitude pixels, HorizontalFactor percent of it sideways and VerticalFactor percent
		/// up and down.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (WaveLength <= 0) throw new RasterException(RasterExceptionCode.InvalidParameter);
			double a = Remap.Radians(Angle), cos = Math.Cos(a), sin = Math.Sin(a), wave = (Flags & WaveCommandFlags.Frequency) != 0 ? (double)Math.Max(image.Width, image.Height) / WaveLength : WaveLength;
			int shape = (int)Flags & 0x300;
			Func<double, double> form = t => shape == 0x100 ? Math.Cos(t) : shape == 0x200 ? Math.Sign(Math.Sin(t)) : shape == 0x300 ? Math.Asin(Math.Sin(t)) * 2 / Math.PI : Math.Sin(t);
			return Remap.Run(image, (int)Flags & 3, FillColor, (x, y) =>
			{
				double d = Amplitude * form(2 * Math.PI * (x * cos + y * sin) / wave);
				return new PointF((float)(x - d * HorizontalFactor / 100.0), (float)(y - d * VerticalFactor / 100.0));
			});
		}
	}

	public partial class RadialBlurCommand
	{
		/// <summary>Blurs round CenterPoint: each pixel is the mean of Dimension samples one pixel apart along its circle; Stress
		/// (percent) shortens the arc towards the centre (100: no blur there).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); Point c = CenterPoint; double reach = Remap.Reach(image, c), s = Stress / 100.0;
			return m.Write((x, y) =>
			{
				double dx = x - c.X, dy = y - c.Y, r = Math.Sqrt(dx * dx + dy * dy), a = Math.Atan2(dy, dx); int n = Math.Max(1, (int)Math.Round(Dimension * (1 - s + s * r / reach)));
				return m.Mean(n, k => { double t = a + (k - (n - 1) / 2.0) / Math.Max(1, r); return new PointF((float)(c.X + r * Math.Cos(t)), (float)(c.Y + r * Math.Sin(t))); });
			});
		}
	}

	public partial class ZoomBlurCommand
	{
		/// <summary>Blurs towards CenterPoint: each pixel is the mean of Dimension samples one pixel apart on the way to the centre;
		/// Stress (percent) shortens the way near the centre (100: no blur there).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); Point c = CenterPoint; double reach = Remap.Reach(image, c), s = Stress / 100.0;
			return m.Write((x, y) =>
			{
				double dx = x - c.X, dy = y - c.Y, r = Math.Max(1, Math.Sqrt(dx * dx + dy * dy)); int n = Math.Max(1, (int)Math.Round(Dimension * (1 - s + s * r / reach)));
				return m.Mean(n, k => new PointF((float)(x - k * dx / r), (float)(y - k * dy / r)));
			});
		}
	}

	public partial class WindCommand
	{
		/// <summary>Wind blowing towards Angle (0: to the right): each pixel mixes, by Opacity percent, with the mean of the Dimension
		/// pixels upwind of it, itself included.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); double a = Remap.Radians(Angle), cos = Math.Cos(a), sin = Math.Sin(a);
			return m.Write((x, y) => Remap.Mix(m.At(x, y), m.Mean(Math.Max(1, Dimension), k => new PointF((float)(x - k * cos), (float)(y - k * sin))), Opacity / 100.0));
		}
	}

	public partial class VignnetCommand
	{
		/// <summary>Fades the image into VignetteColor outside a shape centred on Origin (Square, Circle: Width across; Rectangle,
		/// Ellipse: Width x Height): d pixels past its edge the colour comes in as (d / Fading)^(FadingRate / 100), fully from Fading
		/// on; FillOut fades the inside instead.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			int shape = (int)Flags & 3; double rx = Width / 2.0, ry = (shape == 1 || shape == 3 ? Height : Width) / 2.0; var m = new Remap(image);
			return m.Write((x, y) =>
			{
				double dx = Math.Abs(x - Origin.X), dy = Math.Abs(y - Origin.Y);
				double d = shape >= 2 ? (Math.Sqrt(dx * dx / (rx * rx) + dy * dy / (ry * ry)) - 1) * Math.Min(rx, ry) : Math.Max(dx - rx, dy - ry);
				if ((Flags & VignnetCommandFlags.FillOut) != 0) d = -d;
				return Remap.Mix(m.At(x, y), VignetteColor, d <= 0 ? 0 : Fading <= 0 || d >= Fading ? 1 : Math.Pow(d / Fading, FadingRate / 100.0));
			});
		}
	}

	public partial class AgingCommand
	{
		/// <summary>Scratches (HorizontalScratchCount and VerticalScratchCount lines of up to MaximumScratchLength pixels), dust
		/// (DustDensity pixels a thousand) and pits (PitsDensity squares a thousand pixels, up to MaximumPitSize wide) at random
		/// places, each in its colour where its colour flag is set, else the inverse of the image there.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); var o = m.Pixels(null); var random = new Random(1); int w = m.Width, h = m.Height, f = (int)Flags;
			Action<int, int, RasterColor, bool> mark = (across, down, color, use) =>
			{
				int x0 = random.Next(w), y0 = random.Next(h);
				for (int y = y0; y < Math.Min(h, y0 + down); y++)
					for (int x = x0; x < Math.Min(w, x0 + across); x++) { var c = m.At(x, y); o[y * w + x] = use ? Remap.OrBlack(color) : new RasterColor(255 - c.R, 255 - c.G, 255 - c.B); }
			};
			for (int i = 0; (f & 1) != 0 && i < VerticalScratchCount; i++) mark(1, 1 + random.Next(Math.Max(1, MaximumScratchLength)), ScratchColor, (f & 16) != 0);
			for (int i = 0; (f & 2) != 0 && i < HorizontalScratchCount; i++) mark(1 + random.Next(Math.Max(1, MaximumScratchLength)), 1, ScratchColor, (f & 16) != 0);
			for (int i = 0; (f & 4) != 0 && i < DustDensity * w * h / 1000; i++) mark(1, 1, DustColor, (f & 32) != 0);
			for (int i = 0, s; (f & 8) != 0 && i < PitsDensity * w * h / 1000; i++) { s = 1 + random.Next(Math.Max(1, MaximumPitSize)); mark(s, s, PitsColor, (f & 64) != 0); }
			return m.Write((x, y) => o[y * w + x]);
		}
	}

	public partial class DryCommand
	{
		/// <summary>Dry paint: each pixel takes the colour of a random pixel of its Dimension x Dimension neighbourhood.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); var random = new Random(1); int r = Math.Max(0, Dimension / 2);
			return m.Write((x, y) => m.At(x + random.Next(-r, r + 1), y + random.Next(-r, r + 1)));
		}
	}

	public partial class FragmentCommand
	{
		/// <summary>Four copies of the image moved Offset pixels left, right, up and down, averaged and laid over it with Opacity
		/// percent.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); int d = Offset;
			return m.Write((x, y) => Remap.Mix(m.At(x, y), m.Mean(4, k => new PointF(x + (k == 0 ? d : k == 1 ? -d : 0), y + (k == 2 ? d : k == 3 ? -d : 0))), Opacity / 100.0));
		}
	}

	public partial class ImpressionistCommand
	{
		/// <summary>Brush dabs: ellipses HorizontalDimension x VerticalDimension, each in the colour of the image at its centre, at
		/// random places, enough to cover the image about four times.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); var o = m.Pixels(null); var random = new Random(1);
			double rx = Math.Max(1, HorizontalDimension) / 2.0, ry = Math.Max(1, VerticalDimension) / 2.0;
			for (int n = (int)(4 * m.Width * m.Height / (Math.PI * rx * ry)); n > 0; n--)
			{
				int x = random.Next(m.Width), y = random.Next(m.Height);
				m.Dab(o, x, y, rx, ry, m.At(x, y));
			}
			return m.Write((x, y) => o[y * m.Width + x]);
		}
	}

	public partial class PointillistCommand
	{
		/// <summary>Dots Size pixels wide, one at a random place in each Size x Size cell, each in the colour of the image at its
		/// centre, over FillColor (BackGroundColor) or the image; Sticker dots get a rim of half their colour.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); var random = new Random(1); int s = Math.Max(1, Size); double r = s / 2.0;
			var o = m.Pixels((Flags & PointillistCommandFlags.BackGroundColor) != 0 ? Remap.OrBlack(FillColor) : null);
			for (int y0 = 0; y0 < m.Height; y0 += s)
				for (int x0 = 0; x0 < m.Width; x0 += s)
				{
					int x = x0 + random.Next(s), y = y0 + random.Next(s); var c = m.At(x, y);
					if ((Flags & PointillistCommandFlags.Sticker) != 0 && r > 1) { m.Dab(o, x, y, r, r, new RasterColor(c.R / 2, c.G / 2, c.B / 2)); m.Dab(o, x, y, r - 1, r - 1, c); }
					else m.Dab(o, x, y, r, r, c);
				}
			return m.Write((x, y) => o[y * m.Width + x]);
		}
	}

	public partial class MosaicTilesCommand
	{
		/// <summary>Tiles TileWidth x TileHeight from Origin (Polar: rings TileHeight deep about Origin, cut into arcs TileWidth long),
		/// outlined PenWidth wide in BorderColor and tinted with TilesColor by Opacity percent; ShadowRGB and ShadowGray darken a band of
		/// PenWidth on the side of each tile facing ShadowAngle by ShadowThreshold (0..255), in its colour or as gray.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (TileWidth < 1 || TileHeight < 1) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var m = new Remap(image); var toward = Remap.Toward(ShadowAngle); int f = (int)Flags, pen = Math.Max(0, PenWidth), band = Math.Max(1, pen);
			return m.Write((x, y) =>
			{
				double u = x - Origin.X, v = y - Origin.Y;
				if ((f & 1) != 0) { double r = Math.Sqrt(u * u + v * v); u = (Math.Atan2(v, u) + Math.PI) * r; v = r; }
				int px = (int)Remap.Mod(u, TileWidth), py = (int)Remap.Mod(v, TileHeight);
				if (px < pen || py < pen) return Remap.OrBlack(BorderColor);
				var c = Remap.Mix(m.At(x, y), TilesColor, Opacity / 100.0);
				bool shade = toward.X > 0 && px >= TileWidth - band || toward.X < 0 && px < pen + band || toward.Y > 0 && py >= TileHeight - band || toward.Y < 0 && py < pen + band;
				if (!shade || (f & 0x30) == 0) return c;
				double k = (255 - Math.Max(0, Math.Min(255, ShadowThreshold))) / 255.0; int g = PixelOps.Gray(c);
				return (f & 0x20) != 0 ? new RasterColor(PixelOps.Clamp(g * k), PixelOps.Clamp(g * k), PixelOps.Clamp(g * k)) : new RasterColor(PixelOps.Clamp(c.R * k), PixelOps.Clamp(c.G * k), PixelOps.Clamp(c.B * k));
			});
		}
	}

	public partial class DiceEffectCommand
	{
		/// <summary>Cuts the image into blocks (Size: XBlock x YBlock pixels; Count: XBlock x YBlock blocks) and turns Randomize percent
		/// of them, drawn at random, by one to three quarter turns (half a turn where a block is not square); Border outlines each block
		/// in BorderColor. ResizeImage is not applied: blocks at the right and bottom edges may be smaller.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (XBlock < 1 || YBlock < 1) throw new RasterException(RasterExceptionCode.InvalidParameter);
			int w = image.Width, h = image.Height; bool count = (Flags & DiceEffectCommandFlags.Count) != 0;
			int bw = count ? (w + XBlock - 1) / XBlock : XBlock, bh = count ? (h + YBlock - 1) / YBlock : YBlock, cols = (w + bw - 1) / bw;
			var turns = new int[cols * ((h + bh - 1) / bh)]; var random = new Random(1);
			for (int i = 0; i < turns.Length; i++)
				turns[i] = random.Next(100) >= Randomize ? 0 : Math.Min(bw, w - i % cols * bw) == Math.Min(bh, h - i / cols * bh) ? 1 + random.Next(3) : 2;
			var m = new Remap(image);
			return m.Write((x, y) =>
			{
				int x0 = x / bw * bw, y0 = y / bh * bh, lx = x - x0, ly = y - y0, nx = Math.Min(bw, w - x0) - 1, ny = Math.Min(bh, h - y0) - 1, k = turns[y / bh * cols + x / bw];
				if ((Flags & DiceEffectCommandFlags.Border) != 0 && (lx == 0 || ly == 0)) return Remap.OrBlack(BorderColor);
				return k == 1 ? m.At(x0 + ly, y0 + nx - lx) : k == 2 ? m.At(x0 + nx - lx, y0 + ny - ly) : k == 3 ? m.At(x0 + ny - ly, y0 + lx) : m.At(x, y);
			});
		}
	}

	public partial class ColoredPencilCommand
	{
		/// <summary>Coloured pencil on white paper, laid over the image with Ratio percent: each value becomes 255 less its distance
		/// below the maximum of its Dimension x Dimension neighbourhood. Dimension 0 draws nothing.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Dimension < 1) return RasterImageChangedFlags.None;
			var m = new Remap(image); var max = Remap.Filtered(image, Dimension, PixelOps.Max, null);
			return m.Write((x, y) =>
			{
				RasterColor c = m.At(x, y), t = max.At(x, y);
				return Remap.Mix(c, new RasterColor(255 - t.R + c.R, 255 - t.G + c.G, 255 - t.B + c.B), Ratio / 100.0);
			});
		}
	}

	public partial class ShadowCommand
	{
		/// <summary>Shadows falling towards Angle: a pixel whose neighbour on the other side is brighter by more than Threshold lies
		/// in its shadow, at half its colour (ColoredShadow) or half its intensity as gray (GrayShadow).</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); var d = Remap.Toward(Angle);
			return m.Write((x, y) =>
			{
				var c = m.At(x, y); int g = PixelOps.Gray(c);
				if (PixelOps.Gray(m.At(x - d.X, y - d.Y)) - g <= Threshold) return c;
				return Type == ShadowCommandType.GrayShadow ? new RasterColor(g / 2, g / 2, g / 2) : new RasterColor(c.R / 2, c.G / 2, c.B / 2);
			});
		}
	}

	public partial class GlowCommand
	{
		/// <summary>The colours brighter than Threshold (intensity) spread over Dimension x Dimension (their mean) and are added to the
		/// image with Brightness percent. Dimension 0 spreads nothing.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if (Dimension < 1) return RasterImageChangedFlags.None;
			var m = new Remap(image); var glow = Remap.Filtered(image, Dimension, PixelOps.Mean, c => PixelOps.Gray(c) > Threshold ? c : new RasterColor(0, 0, 0)); double k = Brightness / 100.0;
			return m.Write((x, y) =>
			{
				RasterColor c = m.At(x, y), g = glow.At(x, y);
				return new RasterColor(PixelOps.Clamp(c.R + g.R * k), PixelOps.Clamp(c.G + g.G * k), PixelOps.Clamp(c.B + g.B * k));
			});
		}
	}

	public partial class DiffuseGlowCommand
	{
		/// <summary>Light above ClearAmount percent of full intensity glows in GlowColor: its weight (GlowAmount percent at full light)
		/// is spread over SpreadAmount pixels round each place, mixes GlowColor in and carries random grain of up to WhiteNoiseRange
		/// levels.</summary>
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			var m = new Remap(image); int w = m.Width, h = m.Height, s = Math.Max(0, SpreadAmount), noise = Math.Abs(WhiteNoiseRange); double clear = ClearAmount * 255 / 100.0;
			var weight = new double[w * h]; var random = new Random(1);
			for (int i = 0; i < weight.Length; i++) weight[i] = clear >= 255 ? 0 : GlowAmount / 100.0 * Math.Max(0, PixelOps.Gray(m.At(i % w, i / w)) - clear) / (255 - clear);
			return m.Write((x, y) =>
			{
				double sum = 0; int n = 0;
				for (int yy = Math.Max(0, y - s); yy <= Math.Min(h - 1, y + s); yy++)
					for (int xx = Math.Max(0, x - s); xx <= Math.Min(w - 1, x + s); xx++, n++) sum += weight[yy * w + xx];
				double t = sum / n; int grain = random.Next(-noise, noise + 1); var c = Remap.Mix(m.At(x, y), GlowColor, t);
				return new RasterColor(PixelOps.Clamp(c.R + grain * t), PixelOps.Clamp(c.G + grain * t), PixelOps.Clamp(c.B + grain * t));
			});
		}
	}
}
