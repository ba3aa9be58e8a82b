// Tests of 017_VALNODEXImageProcessingEffectsIn (effects command wrappers) as a COM client uses them: create the wrapper,
// set its properties and run it through FendeNo.RasterCommand.Run on a RalteRex.RasterImage.
using System;
using System.Drawing;
using RalteRex;
using VALNODEXImageProcessingEffectsInterop;
using Xunit;

/// <summary>
/// Most checks use the default image, black in columns 0 to 3 and white in 4 to 7, so each expected
/// value is worked by hand from the pixels on either side of that edge.
/// </summary>
public class EffectsInteropTests
{
	/// <summary>A 24-bit image: left half black, right half white.</summary>
	private static IRasterImage MakeImage() { return MakeImage(8, 4, Color.White, new System.Drawing.Rectangle(0, 0, 4, 4)); }

	/// <summary>A 24-bit image of one colour, or white with a black rectangle.</summary>
	private static IRasterImage MakeImage(int width, int height, Color colour, System.Drawing.Rectangle black = default(System.Drawing.Rectangle))
	{
		using (var bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(colour); g.FillRectangle(Brushes.Black, black); }
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return image;
		}
	}

	/// <summary>
	/// Takes row before column, as GetPixelColor does.
	/// </summary>
	private static IRasterColor Pixel(IRasterImage image, int row, int column) { return (IRasterColor)image.GetPixelColor(row, column); }

	private static RalteRex.RasterImageChangedFlags Run(object command, IRasterImage image)
	{
		return ((FendeNo.IRasterCommand)new FendeNo.RasterCommand()).Run(command, (RalteRex.RasterImage)image);
	}

	private static RalteRex.Rectangle Rect(int x, int y, int width, int height) { return new RalteRex.Rectangle(new System.Drawing.Rectangle(x, y, width, height)); }

	[Fact]
	public void Effects_AverageBlursTheEdge_AddNoiseStaysInItsRangeOnItsChannel()
	{
		var image = MakeImage();
		IAverageCommand average = new AverageCommand();
		average.Dimension = 3;
		Run(average, image);
		Assert.Equal(85, Pixel(image, 1, 3).R);   // one white column of three
		// Column 4 sees two white columns of three: 510 / 3 = 170.
		Assert.Equal(170, Pixel(image, 1, 4).R);
		Assert.Equal(0, Pixel(image, 1, 0).R);

		image = MakeImage();
		IAddNoiseCommand noise = new AddNoiseCommand();
		// Only red may move, and on the black half it can only rise; the test bounds it at 51 and
		// requires green and blue to stay 0.
		noise.Ctor(200, FendeNo.RasterColorChannel.Red);
		Run(noise, image);
		int changed = 0;
		for (int x = 0; x < 4; x++)
		{
			var c = Pixel(image, 2, x);
			Assert.InRange((int)c.R, 0, 51);
			Assert.Equal(0, c.G + c.B);
			if (c.R != 0) changed++;
		}
		Assert.True(changed > 0, "some red values moved");
	}

	[Fact]
	public void Filters_EmbossEdgeSpatialBinaryAndMotion_GiveTheHandWorkedValues()
	{
		var image = MakeImage();
		IEmbossCommand emboss = new EmbossCommand();
		emboss.Ctor(EmbossCommandDirection.West, 100);
		Run(emboss, image);
		Assert.Equal(128, Pixel(image, 1, 2).G);   // 128 + right gray - left gray
		// Column 3 gets 128 + 255 - 0 = 383, clamped to 255; column 4 likewise has black on its
		// left and white on its right.
		Assert.Equal(255, Pixel(image, 1, 3).G);
		Assert.Equal(255, Pixel(image, 1, 4).B);
		Assert.Equal(128, Pixel(image, 1, 6).R);

		image = MakeImage();
		IEdgeDetectorCommand edges = new EdgeDetectorCommand();
		// A vertical Sobel kernel responds to change across columns: columns 3 and 4, which
		// straddle the edge, go to 255 and the flat columns to 0.
		edges.Ctor(0, EdgeDetectorCommandType.SobelVertical);
		Run(edges, image);
		Assert.Equal(0, Pixel(image, 1, 2).R);
		Assert.Equal(255, Pixel(image, 1, 3).R);
		Assert.Equal(255, Pixel(image, 1, 4).R);
		Assert.Equal(0, Pixel(image, 1, 6).R);

		image = MakeImage();
		ISpatialFilterCommand spatial = new SpatialFilterCommand();
		spatial.MatrixCount = 9;
		spatial.Matrix[3] = 1; spatial.Matrix[4] = 2; spatial.Matrix[5] = 1;
		// Divisor 4 and bias 10; the nine matrix items give a dimension of 3.
		spatial.Ctor(4, 10);
		Assert.Equal(3, spatial.Dimension);
		Run(spatial, image);
		Assert.Equal(74, Pixel(image, 1, 3).R);    // (0 + 0 + 255) / 4 + 10
		Assert.Equal(201, Pixel(image, 1, 4).R);   // (0 + 510 + 255) / 4 + 10
		// Column 0 sees only black: 0 / 4 + 10 = 10.
		Assert.Equal(10, Pixel(image, 1, 0).R);

		image = MakeImage();
		IBinaryFilterCommand binary = new BinaryFilterCommand();
		binary.Ctor(BinaryFilterCommandPredefined.ErosionHorizontal);
		Assert.Equal(3, binary.Dimension);
		Run(binary, image);
		// This erosion spreads black along the row: column 4 has black column 3 in its window of
		// three, while column 5's window, columns 4 to 6, is all white.
		Assert.Equal(0, Pixel(image, 1, 4).R);
		Assert.Equal(255, Pixel(image, 1, 5).R);

		image = MakeImage();
		IMotionBlurCommand motion = new MotionBlurCommand();
		motion.Ctor(3, 0, true);
		Run(motion, image);
		Assert.Equal(85, Pixel(image, 1, 2).R);    // itself and the two to its right
		Assert.Equal(170, Pixel(image, 1, 3).R);
		// Column 7 sits at the right edge inside the white half and stays 255.
		Assert.Equal(255, Pixel(image, 1, 7).R);
	}

	[Fact]
	public void Blends_AlphaFeatherTextureAndCombine_MixTheSourceIn()
	{
		var source = (RalteRex.RasterImage)MakeImage(8, 4, Color.FromArgb(200, 100, 50));
		var image = MakeImage();
		IAlphaBlendCommand alpha = new AlphaBlendCommand();
		alpha.Ctor(source, new RalteRex.Point(), Rect(2, 0, 4, 4), 51);
		Run(alpha, image);
		Assert.Equal(40, Pixel(image, 1, 2).R);    // 20 % of the source on black
		Assert.Equal(20, Pixel(image, 1, 2).G);
		Assert.Equal(244, Pixel(image, 1, 5).R);   // 255 - 20 % of (255 - 200)
		// Columns 1 and 6 lie outside the rectangle at x 2 to 5, so they keep their black and
		// white.
		Assert.Equal(0, Pixel(image, 1, 1).R);
		Assert.Equal(255, Pixel(image, 1, 6).R);

		image = MakeImage();
		IFeatherAlphaBlendCommand feather = new FeatherAlphaBlendCommand();
		// The mask is another default image, so the blend switches from destination to source at
		// column 4.
		feather.Ctor(source, new RalteRex.Point(), Rect(0, 0, 8, 4), (RalteRex.RasterImage)MakeImage());
		Run(feather, image);
		Assert.Equal(0, Pixel(image, 1, 1).R);     // black mask: destination stays
		Assert.Equal(100, Pixel(image, 1, 5).G);   // white mask: source

		image = MakeImage();
		ITextureAlphaBlendCommand texture = new TextureAlphaBlendCommand();
		texture.Ctor(source, new RalteRex.Point(), Rect(0, 0, 8, 4), 255, null, (RalteRex.RasterImage)MakeImage(), new RalteRex.Point(new System.Drawing.Point(4, 0)));
		Run(texture, image);
		Assert.Equal(200, Pixel(image, 1, 1).R);   // the underlay, taken 4 further on, is white here
		Assert.Equal(255, Pixel(image, 1, 5).R);   // and, tiled, black here

		image = MakeImage();
		ICombineCommand combine = new CombineCommand();
		combine.Ctor(source, Rect(0, 0, 8, 4), new RalteRex.Point(), CombineCommandFlags.OperationSubtractDestination | CombineCommandFlags.ResultGreen);
		Run(combine, image);
		Assert.Equal(155, Pixel(image, 1, 5).G);   // destination - source, into green only
		Assert.Equal(255, Pixel(image, 1, 5).R);
		// Green at column 1 would be 0 - 100, which clamps to 0.
		Assert.Equal(0, Pixel(image, 1, 1).G);
	}

	[Fact]
	public void Measures_ObjectInformationAndRegionContourPoints_ComeFromTheImage()
	{
		// A black bar 3 wide and 7 tall, at x 4 to 6 and y 1 to 7, on white.
		var image = MakeImage(12, 9, Color.White, new System.Drawing.Rectangle(4, 1, 3, 7));
		IObjectInformationCommand info = new ObjectInformationCommand();
		info.Ctor(false);
		// The command only measures, so Run reports None.
		Assert.Equal(RalteRex.RasterImageChangedFlags.None, Run(info, image));
		// The bar's centre is the mean of x 4 to 6 and of y 1 to 7.
		Assert.Equal(5, info.CenterOfMass.X);
		Assert.Equal(4, info.CenterOfMass.Y);
		Assert.Equal(9000, info.Angle);            // upright bar
		Assert.Equal(41, info.Roundness);          // 100 x sqrt(variance 8/12 across / 48/12 along)

		image = MakeImage(8, 6, Color.White);
		image.AddRectangleToRegion(null, Rect(1, 1, 6, 4), RasterRegionCombineMode.Set);
		// Xor with the 2 x 1 rectangle at (3, 2) cuts a hole out of the 6 x 4 region.
		image.AddRectangleToRegion(null, Rect(3, 2, 2, 1), RasterRegionCombineMode.Xor);
		IRegionContourPointsCommand contour = new RegionContourPointsCommand();
		contour.Ctor(null);
		Run(contour, image);
		Assert.Equal(20, contour.PointsCount);     // 16 on the outer edge, 4 more beside the hole
		Assert.Equal(1, contour.Points[0].X);
		// With Outside, only the outer edge counts: 2 * 6 + 2 * 2 = 16 points.
		contour.Flags = RegionContourPointsCommandFlags.Outside;
		Run(contour, image);
		Assert.Equal(16, contour.PointsCount);
	}

	[Fact]
	public void AverageAndOilify_WithDimensionZero_ReportNoChange()
	{
		var image = MakeImage();
		IAverageCommand average = new AverageCommand();
		average.Ctor(0);
		Assert.Equal(RalteRex.RasterImageChangedFlags.None, Run(average, image));
		IOilifyCommand oilify = new OilifyCommand();
		oilify.Ctor(0);
		Assert.Equal(RalteRex.RasterImageChangedFlags.None, Run(oilify, image));
		// Neither command touched the edge: column 3 is still black and column 4 still white.
		Assert.Equal(0, Pixel(image, 1, 3).R);
		Assert.Equal(255, Pixel(image, 1, 4).R);
	}
}
