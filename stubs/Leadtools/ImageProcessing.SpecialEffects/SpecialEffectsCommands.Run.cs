// Stands in for the work of the imaging toolkit's special-effects commands (Leadtools.ImageProcessing.SpecialEffects).
// Change the pixels: Pixelate with the Rectangle flag (CellWidth x CellHeight cells from the top-left corner, each filled with
// the Average, Minimum or Maximum of its values, blended with the image by Opacity in percent).
// Leave the image as it is: Pixelate with Radial cells, and every other special-effects command (aging, bend, bricks texture,
// bump map, canvas, clouds, coloured balls and pencil, cylinder, dice, diffuse glow, star, dry, fragment, free-hand and free
// bends, functional light, glass, glow, impressionist, lens flare, light, mosaic tiles, ocean, perlin, perspective, plane and
// plane bend, plasma, pointillist, polar, punch, puzzle, radial blur and wave, rev, ring, ripple, roman mosaic, shadow, sphere,
// swirl, tunnel, vignette, wave, wind, zig-zag, zoom blur and zoom wave).
using System;
using Leadtools.ImageProcessing.Color;

namespace Leadtools.ImageProcessing.SpecialEffects
{
	public partial class PixelateCommand
	{
		protected override RasterImageChangedFlags RunCommand(RasterImage image)
		{
			if ((Flags & PixelateCommandFlags.Radial) != 0) return RasterImageChangedFlags.None;
			if (CellWidth < 1 || CellHeight < 1) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var f = image.Current; var kind = (PixelateCommandFlags)((int)Flags & 3); double o = Math.Max(0, Math.Min(100, Opacity)) / 100.0;
			for (int cy = 0; cy < f.Height; cy += CellHeight)
				for (int cx = 0; cx < f.Width; cx += CellWidth)
				{
					int ey = Math.Min(f.Height, cy + CellHeight), ex = Math.Min(f.Width, cx + CellWidth), n = 0;
					int[] sum = new int[3], min = { 255, 255, 255 }, max = new int[3];
					for (int y = cy; y < ey; y++)
						for (int x = cx; x < ex; x++, n++)
						{
							var c = RasterImage.ReadColor(f, x, y); int[] v = { c.R, c.G, c.B };
							for (int k = 0; k < 3; k++) { sum[k] += v[k]; min[k] = Math.Min(min[k], v[k]); max[k] = Math.Max(max[k], v[k]); }
						}
					var cell = new int[3];
					for (int k = 0; k < 3; k++) cell[k] = kind == PixelateCommandFlags.Average ? sum[k] / n : kind == PixelateCommandFlags.Minimum ? min[k] : max[k];
					for (int y = cy; y < ey; y++)
						for (int x = cx; x < ex; x++)
						{
							var c = RasterImage.ReadColor(f, x, y);
							RasterImage.WriteColor(f, x, y, new RasterColor(c.A, PixelOps.Clamp(c.R + (cell[0] - c.R) * o), PixelOps.Clamp(c.G + (cell[1] - c.G) * o), PixelOps.Clamp(c.B + (cell[2] - c.B) * o)));
						}
				}
			return RasterImageChangedFlags.Data;
		}
	}
}
