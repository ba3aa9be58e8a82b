// Tests of 018_VALNODEXImageProcessingSpecialEf (special-effects command wrappers) as a COM client uses them: create the
// wrapper, set its properties and run it through FendeNo.RasterCommand.Run on a RalteRex.RasterImage.
using System;
using System.Drawing;
using RalteRex;
using VALNODEXImageProcessingSpecialEffectsInterop;
using Xunit;

public class SpecialEffectsInteropTests
{
	[Fact]
	public void Pixelate_FillsEachCellWithItsAverage()
	{
		IRasterImage image = new RalteRex.RasterImage();
		using (var bmp = new Bitmap(8, 4, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.Black); g.FillRectangle(Brushes.White, 0, 0, 2, 4); }
			image.Ctor(bmp);
		}
		IPixelateCommand pixelate = new PixelateCommand();
		pixelate.CellWidth = 4;
		pixelate.CellHeight = 4;
		pixelate.Opacity = 100;
		pixelate.Flags = PixelateCommandFlags.Average | PixelateCommandFlags.Rectangle;
		((FendeNo.IRasterCommand)new FendeNo.RasterCommand()).Run(pixelate, (RalteRex.RasterImage)image);

		Assert.Equal(127, ((IRasterColor)image.GetPixelColor(0, 0)).R);
		Assert.Equal(127, ((IRasterColor)image.GetPixelColor(3, 3)).G);
		Assert.Equal(0, ((IRasterColor)image.GetPixelColor(1, 5)).B);
	}

	/// <summary>A 24-bit image whose pixel (x, y) is color(x, y).</summary>
	private static IRasterImage MakeImage(int width, int height, Func<int, int, Color> color)
	{
		using (var bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			for (int y = 0; y < height; y++) for (int x = 0; x < width; x++) bmp.SetPixel(x, y, color(x, y));
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return image;
		}
	}

	private static int[] Rgb(IRasterImage image, int x, int y)
	{
		var c = (IRasterColor)image.GetPixelColor(y, x);
		return new[] { (int)c.R, (int)c.G, (int)c.B };
	}

	private static RalteRex.RasterColor Rgb(int r, int g, int b)
	{
		IRasterColor c = new RalteRex.RasterColor();
		c.Ctor(r, g, b);
		return (RalteRex.RasterColor)c;
	}

	private static RalteRex.Point At(int x, int y) { return RalteRex.Point.FromPoint(new System.Drawing.Point(x, y)); }

	private static RasterImageChangedFlags Run(object command, IRasterImage image)
	{
		return ((FendeNo.IRasterCommand)new FendeNo.RasterCommand()).Run(command, (RalteRex.RasterImage)image);
	}

	[Fact]
	public void CoordinateRemaps_ShowEachPixelFromWhereTheirOptionsSay()
	{
		// Pixel (x, y) is (30 x, 60 y, 0), so each value tells where it came from.
		Func<IRasterImage> ramp = () => MakeImage(9, 5, (x, y) => Color.FromArgb(30 * x, 60 * y, 0));

		// A swirl of 0 degrees moves nothing; one of 360 about (4, 2) turns the pixels halfway to the farthest corner, such as
		// (5, 4), half a turn, and leaves the centre.
		var image = ramp();
		ISwirlCommand swirl = new SwirlCommand();
		swirl.Ctor(0, At(4, 2));
		Assert.Equal(RasterImageChangedFlags.None, Run(swirl, image));
		swirl.Angle = 36000;
		Assert.Equal(RasterImageChangedFlags.Data, Run(swirl, image));
		Assert.Equal(new[] { 90, 0, 0 }, Rgb(image, 5, 4));
		Assert.Equal(new[] { 120, 120, 0 }, Rgb(image, 4, 2));

		// The image drawn into a trapezoid: the bottom row's corners and middle show the image's; outside it, the fill colour.
		image = ramp();
		IPerspectiveCommand perspective = new PerspectiveCommand();
		perspective.CornerPointsCount = 4;
		perspective.CornerPoints[0] = At(0, 0);
		perspective.CornerPoints[1] = At(8, 0);
		perspective.CornerPoints[2] = At(6, 4);
		perspective.CornerPoints[3] = At(2, 4);
		perspective.Ctor(Rgb(0, 0, 255), PerspectiveCommandType.Color);
		Run(perspective, image);
		Assert.Equal(new[] { 0, 240, 0 }, Rgb(image, 2, 4));
		Assert.Equal(new[] { 120, 240, 0 }, Rgb(image, 4, 4));
		Assert.Equal(new[] { 240, 240, 0 }, Rgb(image, 6, 4));
		Assert.Equal(new[] { 0, 0, 255 }, Rgb(image, 0, 4));

		// Every row shifted right by 2 / 9 of the width: the gap takes the fill colour, or with Repeat the other side's pixels.
		image = ramp();
		IFreeHandShearCommand shear = new FreeHandShearCommand();
		shear.AmplitudesCount = 2;
		shear.Amplitudes[0] = 2;
		shear.Amplitudes[1] = 2;
		shear.Ctor(9, Rgb(0, 0, 255), FreeHandShearCommandFlags.Color);
		Run(shear, image);
		Assert.Equal(new[] { 60, 60, 0 }, Rgb(image, 4, 1));
		Assert.Equal(new[] { 0, 0, 255 }, Rgb(image, 1, 1));
		image = ramp();
		shear.Flags = FreeHandShearCommandFlags.Repeat;
		Run(shear, image);
		Assert.Equal(new[] { 210, 60, 0 }, Rgb(image, 0, 1));

		// A vignette circle 4 wide about (4, 2), not faded: the image inside and on its edge, the colour outside.
		image = ramp();
		IVignnetCommand vignette = new VignnetCommand();
		vignette.Ctor(At(4, 2), 0, 100, 4, Rgb(0, 0, 255), VignnetCommandFlags.Circle);
		Run(vignette, image);
		Assert.Equal(new[] { 120, 120, 0 }, Rgb(image, 4, 2));
		Assert.Equal(new[] { 120, 240, 0 }, Rgb(image, 4, 4));
		Assert.Equal(new[] { 0, 0, 255 }, Rgb(image, 7, 2));
	}

	[Fact]
	public void ArtisticFilters_WorkFromEachPixelsNeighbours()
	{
		// Columns 0 and 1 light (200), columns 2 to 4 dark (100).
		Func<IRasterImage> step = () => MakeImage(5, 3, (x, y) => x < 2 ? Color.FromArgb(200, 200, 200) : Color.FromArgb(100, 100, 100));

		// The light side casts a shadow eastwards onto the first dark column, which drops to half.
		var image = step();
		IShadowCommand shadow = new ShadowCommand();
		shadow.Ctor(ShadowCommandAngle.East, 50, ShadowCommandType.ColoredShadow);
		Run(shadow, image);
		Assert.Equal(new[] { 200, 200, 200 }, Rgb(image, 1, 1));
		Assert.Equal(new[] { 50, 50, 50 }, Rgb(image, 2, 1));
		Assert.Equal(new[] { 100, 100, 100 }, Rgb(image, 3, 1));

		// Light above 150 spread over 3 x 3 and added at 20 %: 200 + 40 on the light side; beside it 3 of 9 neighbours glow,
		// 100 + 67 / 5; far from it nothing. Dimension 0 spreads nothing and reports no change.
		image = step();
		IGlowCommand glow = new GlowCommand();
		glow.Ctor(0, 20, 150);
		Assert.Equal(RasterImageChangedFlags.None, Run(glow, image));
		glow.Dimension = 3;
		Run(glow, image);
		Assert.Equal(new[] { 240, 240, 240 }, Rgb(image, 0, 1));
		Assert.Equal(new[] { 113, 113, 113 }, Rgb(image, 2, 1));
		Assert.Equal(new[] { 100, 100, 100 }, Rgb(image, 4, 1));

		// Four copies moved one pixel each way, averaged: a white column on black keeps 2 of 4, its neighbour 1 of 4.
		image = MakeImage(5, 3, (x, y) => x == 2 ? Color.White : Color.Black);
		IFragmentCommand fragment = new FragmentCommand();
		fragment.Ctor(1, 100);
		Run(fragment, image);
		Assert.Equal(new[] { 128, 128, 128 }, Rgb(image, 2, 1));
		Assert.Equal(new[] { 64, 64, 64 }, Rgb(image, 1, 1));
		Assert.Equal(new[] { 0, 0, 0 }, Rgb(image, 0, 1));

		// Tiles of 2 x 2 outlined one pixel wide in blue on their top and left, untinted, without shadow.
		image = step();
		IMosaicTilesCommand tiles = new MosaicTilesCommand();
		tiles.Ctor(0, 1, 2, 2, ShadowCommandAngle.East, 0, Rgb(0, 0, 255), Rgb(255, 255, 255), MosaicTilesCommandFlags.ShadowFlat);
		Run(tiles, image);
		Assert.Equal(new[] { 0, 0, 255 }, Rgb(image, 0, 1));
		Assert.Equal(new[] { 0, 0, 255 }, Rgb(image, 1, 0));
		Assert.Equal(new[] { 200, 200, 200 }, Rgb(image, 1, 1));
		Assert.Equal(new[] { 100, 100, 100 }, Rgb(image, 3, 1));
	}
}
