// Tests of 015_AlvoRia (colour command wrappers) as a COM client uses them: create the wrapper, set its properties and run it
// through FendeNo.RasterCommand.Run on a RalteRex.RasterImage.
using System.Drawing;
using AlvoRia;
using RalteRex;
using Xunit;

/// <summary>
/// Each test builds fresh images with MakeImage, runs command wrappers through Run and reads pixels
/// back with Rgb. Every expected value is worked out from the two half colours.
/// </summary>
public class AlvoRiaTests
{
	/// <summary>A 24-bit image: left half red (200, 0, 0), right half gray (100, 100, 100).</summary>
	private static IRasterImage MakeImage()
	{
		// At 8 x 4, the fill below at x = 4 with width 4 splits the image evenly: columns 0 to 3
		// are red and 4 to 7 are gray.
		using (var bmp = new Bitmap(8, 4, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.FromArgb(200, 0, 0)); g.FillRectangle(new SolidBrush(Color.FromArgb(100, 100, 100)), 4, 0, 4, 4); }
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return image;
		}
	}

	/// <summary>
	/// Row comes before column, as in GetPixelColor; returning plain ints lets Assert.Equal compare
	/// the channels element by element.
	/// </summary>
	private static int[] Rgb(IRasterImage image, int row, int column)
	{
		var c = (IRasterColor)image.GetPixelColor(row, column);
		return new[] { (int)c.R, (int)c.G, (int)c.B };
	}

	private static RasterImageChangedFlags Run(object command, IRasterImage image)
	{
		return ((FendeNo.IRasterCommand)new FendeNo.RasterCommand()).Run(command, (RalteRex.RasterImage)image);
	}

	private static RalteRex.RasterColor NewColor(int r, int g, int b)
	{
		IRasterColor c = new RalteRex.RasterColor();
		c.Ctor(r, g, b);
		return (RalteRex.RasterColor)c;
	}

	/// <summary>Runs the command on a new image and checks one pixel of each half: the red (200, 0, 0) and the gray (100, 100, 100).</summary>
	private static void Expect(object command, int[] red, int[] gray)
	{
		var image = MakeImage();
		Run(command, image);
		Assert.Equal(red, Rgb(image, 0, 0));
		Assert.Equal(gray, Rgb(image, 0, 7));
	}

	[Fact]
	public void ColourCommands_InvertPosterizeGamma_ChangePixels()
	{
		var image = MakeImage();
		Run(new InvertCommand(), image);
		// Inverting gives 255 minus each channel: 200 becomes 55, 0 becomes 255 and 100 becomes
		// 155.
		Assert.Equal(new[] { 55, 255, 255 }, Rgb(image, 0, 0));
		Assert.Equal(new[] { 155, 155, 155 }, Rgb(image, 0, 7));

		// Runs on the already inverted image: with two levels, 55 falls to 0 while 155 and 255 go
		// to 255.
		IPosterizeCommand posterize = new PosterizeCommand();
		posterize.Levels = 2;
		Run(posterize, image);
		Assert.Equal(new[] { 0, 255, 255 }, Rgb(image, 0, 0));
		Assert.Equal(new[] { 255, 255, 255 }, Rgb(image, 3, 7));

		image = MakeImage();
		IGammaCorrectCommand gamma = new GammaCorrectCommand();
		gamma.Ctor(200);
		Run(gamma, image);
		Assert.True(Rgb(image, 0, 7)[0] > 100, "gamma 2.0 brightens the mid-tones");
	}

	[Fact]
	public void PixelAndTableCommands_ChangePixels_AndReportNoneWithoutEffect()
	{
		IApplyMathematicalLogicCommand logic = new ApplyMathematicalLogicCommand();
		// Adds 40 to red only: 200 + 40 = 240 and 100 + 40 = 140, while green and blue are
		// untouched.
		logic.Ctor(40, ApplyMathematicalLogicCommandFlags.Red | ApplyMathematicalLogicCommandFlags.OperationAdd);
		Expect(logic, new[] { 240, 0, 0 }, new[] { 140, 100, 100 });

		IColorLevelCommandData master = new ColorLevelCommandData();
		// Input 0 to 200 is stretched over output 0 to 255, so 200 reaches 255 and 100 reaches
		// 127.5, read back as 128; red 0 stays 0.
		master.Ctor(0, 200, 0, 255, 100);
		IColorLevelCommand level = new ColorLevelCommand();
		level.Ctor((ColorLevelCommandData)master, null, null, null, ColorLevelCommandFlags.Master);
		Expect(level, new[] { 255, 0, 0 }, new[] { 128, 128, 128 });

		IBalanceColorCommandFactor red = new BalanceColorCommandFactor(), green = new BalanceColorCommandFactor();
		// Each factor spreads one input channel over red, green and blue: red goes half to red and
		// half to green, green goes wholly to green, and blue, passed as null, is kept. Gray 100
		// gives red 50, green 50 + 100 = 150 and blue 100.
		red.Ctor(0.5, 0.5, 0);
		green.Ctor(0, 1, 0);
		IBalanceColorsCommand balance = new BalanceColorsCommand();
		balance.Ctor((BalanceColorCommandFactor)red, (BalanceColorCommandFactor)green, null);
		Expect(balance, new[] { 100, 100, 0 }, new[] { 50, 150, 100 });

		IChangeHueSaturationIntensityCommand hsi = new ChangeHueSaturationIntensityCommand();
		// A hue turn of 120 moves pure red to pure green at the same strength; gray has no
		// saturation, so it stays as it is.
		hsi.Ctor(120, 0, 0);
		Expect(hsi, new[] { 0, 200, 0 }, new[] { 100, 100, 100 });

		ISampleTargetCommand sample = new SampleTargetCommand();
		// The gray half equals the sample colour, so it becomes the target colour exactly.
		sample.Ctor(NewColor(100, 100, 100), NewColor(150, 100, 50), SampleTargetCommandFlags.Rgb | SampleTargetCommandFlags.Mid);
		Expect(sample, new[] { 218, 0, 0 }, new[] { 150, 100, 50 });

		IRemoveRedEyeCommand redEye = new RemoveRedEyeCommand();
		redEye.Ctor(NewColor(0, 0, 80), 100, 50);
		Expect(redEye, new[] { 0, 0, 40 }, new[] { 100, 100, 100 });

		IMathematicalFunctionCommand none = new MathematicalFunctionCommand();
		none.Ctor(MathematicalFunctionCommandType.SquareRoot, 0);
		Assert.Equal(RasterImageChangedFlags.None, Run(none, MakeImage()));
	}

	[Fact]
	public void NeighbourhoodCommands_WorkOnTheEdgeBetweenTheHalves()
	{
		var image = MakeImage();
		IAdaptiveContrastCommand contrast = new AdaptiveContrastCommand();
		// Each pixel moves away from its 3 x 3 mean by the full amount. Column 3's red mean is
		// (200 + 200 + 100) / 3 = 166.7, which lifts 200 to 233, and its green mean of 33.3 pushes
		// 0 below zero, clamped to 0. Column 4 goes to 100 - 33.3 = 67 red and 100 + 33.3 = 133
		// green.
		contrast.Ctor(3, 100, AdaptiveContrastCommandType.Linear);
		Run(contrast, image);
		Assert.Equal(new[] { 200, 0, 0 }, Rgb(image, 0, 0));
		Assert.Equal(new[] { 233, 0, 0 }, Rgb(image, 0, 3));
		Assert.Equal(new[] { 67, 133, 133 }, Rgb(image, 0, 4));

		image = MakeImage();
		IDynamicBinaryCommand binary = new DynamicBinaryCommand();
		binary.Ctor(3, 20);
		Run(binary, image);
		for (int column = 0; column < 8; column++)
			Assert.Equal(column == 4 ? new[] { 255, 255, 255 } : new[] { 0, 0, 0 }, Rgb(image, 2, column));

		ILocalHistogramEqualizeCommand equalize = new LocalHistogramEqualizeCommand();
		equalize.Ctor(4, 4, 1, 1, 0, HistogramEqualizeType.Gray);
		Expect(equalize, new[] { 141, 0, 0 }, new[] { 255, 255, 255 });

		// The same wrapper, set up again with amount 0, changes nothing and reports None.
		contrast.Ctor(3, 0, AdaptiveContrastCommandType.Linear);
		Assert.Equal(RasterImageChangedFlags.None, Run(contrast, MakeImage()));
	}

	[Fact]
	public void PageCommands_FillTheDestinationImage()
	{
		// The inverted copy, (55, 255, 255) and (155, 155, 155), becomes the first image's second
		// page.
		IRasterImage image = MakeImage(), second = MakeImage();
		Run(new InvertCommand(), second);
		image.AddPage((RalteRex.RasterImage)second);
		image.Page = 1;
		IAddWeightedCommand weighted = new AddWeightedCommand();
		weighted.FactorCount = 2;
		weighted.Factor[0] = 100;
		weighted.Factor[1] = 300;
		weighted.Ctor(AddWeightedCommandType.AverageWeighted);
		Run(weighted, image);
		// With weights 100 and 300, red is (200 * 100 + 55 * 300) / 400 = 91.25, green is 255 *
		// 300 / 400 = 191.25, and gray is (100 * 100 + 155 * 300) / 400 = 141.25.
		Assert.Equal(new[] { 91, 191, 191 }, Rgb(weighted.DestinationImage, 0, 0));
		Assert.Equal(new[] { 141, 141, 141 }, Rgb(weighted.DestinationImage, 0, 7));
		Assert.Equal(new[] { 200, 0, 0 }, Rgb(image, 0, 0));

		IColorSeparateCommand separate = new ColorSeparateCommand();
		separate.Ctor(ColorSeparateCommandType.Cmyk);
		Run(separate, MakeImage());
		IRasterImage planes = separate.DestinationImage;
		Assert.Equal(4, planes.PageCount);
		// Page 4 of the four is the black plane; for red (200, 0, 0) it holds 255 - 200 = 55.
		planes.Page = 4;
		Assert.Equal(new[] { 55, 55, 55 }, Rgb(planes, 0, 0));
		IColorMergeCommand merge = new ColorMergeCommand();
		merge.Ctor(ColorMergeCommandType.Cmyk);
		Run(merge, planes);
		Assert.Equal(new[] { 200, 0, 0 }, Rgb(merge.DestinationImage, 0, 0));
		Assert.Equal(new[] { 100, 100, 100 }, Rgb(merge.DestinationImage, 0, 7));
	}

	[Fact]
	public void ColorReplace_ColorsCopyTo_CopiesLengthItemsFromSourceIndex()
	{
		IColorReplaceCommand command = new ColorReplaceCommand();
		command.ColorsCount = 3;
		var copied = new IColorReplaceCommandColor[2];
		// Copies two items from Colors, starting at index 1, into copied starting at index 0.
		command.Colors.CopyTo(ref copied, 1, 0, 2);
		Assert.NotNull(copied[1]); // colours 1 and 2, not only colour 1
	}
}
