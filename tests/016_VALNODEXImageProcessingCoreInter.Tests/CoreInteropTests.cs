// Tests of 016_VALNODEXImageProcessingCoreInter (core and document-cleanup command wrappers) as a COM client uses them:
// create the wrapper, set its properties and run it through FendeNo.RasterCommand.Run on a RalteRex.RasterImage; the
// document-cleanup command is refused while the toolkit's Document support is locked. Values are worked out by hand.
using System;
using System.Drawing;
using RalteRex;
using VALNODEXImageProcessingCoreInterop;
using Xunit;

/// <summary>
/// MakeImage images feed the rank, correlation and cleanup commands and are read with Gray. Gray16
/// builds one-row 16-bit images that are read back raw with Raw, so the lookup and measure results
/// are exact integers.
/// </summary>
public class CoreInteropTests
{
	/// <summary>A white 24-bit image with a black 2 x 2 speck at (3, 3) and a black 6 x 6 block at (10, 2).</summary>
	private static IRasterImage MakeImage()
	{
		using (var bmp = new Bitmap(20, 10, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			// Gray takes (row, column), so (3, 3) falls in the speck at x 3 to 4, y 3 to 4, and
			// (4, 12) falls inside the block at x 10 to 15, y 2 to 7.
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 3, 3, 2, 2); g.FillRectangle(Brushes.Black, 10, 2, 6, 6); }
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return image;
		}
	}

	/// <summary>A 16-bit gray image of one row holding the values.</summary>
	private static IRasterImage Gray16(params int[] values)
	{
		IRasterImage image = new RalteRex.RasterImage();
		image.Ctor(RasterMemoryFlags.Conventional, values.Length, 1, 16, RalteRex.RasterByteOrder.Gray, RasterViewPerspective.TopLeft);
		image.GetPixelData(0, 0);
		// Each value is written little-endian, low byte first and then high byte: 300 goes in as
		// 44 and 1.
		for (int x = 0; x < values.Length; x++) { image.PixelDataBuffer[0] = (byte)values[x]; image.PixelDataBuffer[1] = (byte)(values[x] >> 8); image.SetPixelData(0, x); }
		return image;
	}

	private static int[] Raw(IRasterImage image)
	{
		var v = new int[image.Width];
		// Reassembles the two bytes and, when the image is signed, reads them as a short, so 65486
		// comes back as -50.
		for (int x = 0; x < v.Length; x++) { image.GetPixelData(0, x); int w = image.PixelDataBuffer[0] | image.PixelDataBuffer[1] << 8; v[x] = image.Signed ? (short)w : w; }
		return v;
	}

	private static IRasterImage FromBitmap(Bitmap bmp) { IRasterImage image = new RalteRex.RasterImage(); image.Ctor(bmp); bmp.Dispose(); return image; }

	/// <summary>
	/// On black and white images all channels are equal, so green alone stands for the gray level.
	/// </summary>
	private static int Gray(IRasterImage image, int row, int column) { return ((IRasterColor)image.GetPixelColor(row, column)).G; }

	private static RalteRex.RasterImageChangedFlags Run(object command, IRasterImage image)
	{
		return ((FendeNo.IRasterCommand)new FendeNo.RasterCommand()).Run(command, (RalteRex.RasterImage)image);
	}

	private static RalteRex.RasterColor Rgb(int r, int g, int b) { IRasterColor c = new RalteRex.RasterColor(); c.Ctor(r, g, b); return (RalteRex.RasterColor)c; }

	[Fact]
	public void LookupCommands_MapTheRaw16BitValues()
	{
		var image = Gray16(100, 200, 300, 400);
		IApplyLinearModalityLookupTableCommand modality = new ApplyLinearModalityLookupTableCommand();
		// Each value becomes value * 2 - 250, so 100 gives -50 and 400 gives 550. The negative
		// result leaves the image signed, and UpdateMinMax sets MinValue and MaxValue.
		modality.Ctor(-250, 2, ModalityLookupTableCommandFlags.UpdateMinMax);
		Run(modality, image);
		Assert.True(image.Signed);
		Assert.Equal(new[] { -50, 150, 350, 550 }, Raw(image));
		Assert.Equal(-50, image.MinValue);
		Assert.Equal(550, image.MaxValue);

		IMinimumToZeroCommand toZero = new MinimumToZeroCommand();
		// The minimum, -50, is lifted to 0 by adding 50 to every value, after which the image is
		// unsigned.
		Run(toZero, image);
		Assert.Equal(50, toZero.ShiftAmount);
		Assert.False(image.Signed);
		Assert.Equal(new[] { 0, 200, 400, 600 }, Raw(image));

		// Window 100..500: ((v - 300) / 400 + 0.5) * 65535.
		IApplyLinearVoiLookupTableCommand voi = new ApplyLinearVoiLookupTableCommand();
		voi.Ctor(300.5, 401, VoiLookupTableCommandFlags.None);
		// With that formula, 0 clamps to 0, 200 gives 0.25 * 65535 = 16383.75, 400 gives 49151.25
		// and 600 clamps to 65535.
		Run(voi, image);
		Assert.Equal(new[] { 0, 16384, 49151, 65535 }, Raw(image));

		IColorizeGrayCommand colorize = new ColorizeGrayCommand();
		colorize.GrayColorsCount = 2;
		IColorizeGrayCommandData black = new ColorizeGrayCommandData(), blue = new ColorizeGrayCommandData();
		black.Ctor(Rgb(0, 0, 0), 0);
		blue.Ctor(Rgb(0, 0, 200), 65535);
		colorize.GrayColors[0] = (ColorizeGrayCommandData)black;
		colorize.GrayColors[1] = (ColorizeGrayCommandData)blue;
		Run(colorize, image);
		IRasterImage colours = colorize.DestinationImage;
		// Between black at 0 and blue 200 at 65535, the blue channel is 200 * 16384 / 65535 = 50
		// and 200 * 49151 / 65535 = 150.
		Assert.Equal(50, ((IRasterColor)colours.GetPixelColor(0, 1)).B);
		Assert.Equal(150, ((IRasterColor)colours.GetPixelColor(0, 2)).B);
		Assert.Equal(new[] { 0, 16384, 49151, 65535 }, Raw(image));
	}

	[Fact]
	public void Measures_ComeFromTheImage()
	{
		var image = Gray16(100, 200, 300, 400);
		IMinMaxBitsCommand bits = new MinMaxBitsCommand();
		Run(bits, image);
		// Of 100, 200, 300 and 400 in binary, the lowest set bit is bit 2 (in 100 and 300) and the
		// highest is bit 8 (in 300 and 400).
		Assert.Equal(2, bits.MinimumBit);
		Assert.Equal(8, bits.MaximumBit);

		IFourierTransformInformation info = new FourierTransformInformation();
		// The information object is built on the image and holds the transform that the test reads
		// after Run.
		info.Ctor((RalteRex.RasterImage)image);
		IFastFourierTransformCommand fft = new FastFourierTransformCommand();
		fft.Ctor((FourierTransformInformation)info, FastFourierTransformCommandFlags.FastFourierTransform | FastFourierTransformCommandFlags.Gray);
		Run(fft, image);
		// The transform of 100, 200, 300, 400 is 1000 at frequency 0 and -200 at frequency 2. The
		// results sit shifted by half the width, so frequency 0 is read at 2 and frequency 2 at 0.
		Assert.Equal(1000, ((IComplex)info.GetDataOf(2, 0)).R, 6);
		Assert.Equal(-200, ((IComplex)info.GetDataOf(0, 0)).R, 6);

		// A 4 x 4 template of the 2 x 2 speck with its white border matches only at (2, 2).
		var speck = new Bitmap(4, 4);
		using (var g = Graphics.FromImage(speck)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 1, 1, 2, 2); }
		IRasterImage template = FromBitmap(speck);
		ICorrelationCommand correlation = new CorrelationCommand();
		// PointsCount is set before Ctor; NumberOfPoints, not PointsCount, tells how many matches
		// were found.
		correlation.PointsCount = 4;
		correlation.Ctor((RalteRex.RasterImage)template, 1, 1, 90);
		Run(correlation, MakeImage());
		Assert.Equal(1, correlation.NumberOfPoints);
		// Placed at (2, 2), the template's black 2 x 2 covers the speck at (3, 3); the 6 x 6 block
		// never fits inside its white border.
		Assert.Equal(2, correlation.Points[0].X);
		Assert.Equal(2, correlation.Points[0].Y);

		// A T (bar x 3..9, y 4..5; stem x 6, y 6..11) beside a block: centre of mass (6, 114 / 20 = 5.7).
		var marks = new Bitmap(24, 16);
		using (var g = Graphics.FromImage(marks)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 3, 4, 7, 2); g.FillRectangle(Brushes.Black, 6, 6, 1, 6); g.FillRectangle(Brushes.Black, 14, 4, 7, 8); }
		ISearchRegistrationMarksCommandData mark = new SearchRegistrationMarksCommandData();
		mark.Ctor(7, 8, 50, 200, RalteRex.Rectangle.FromRectangle(new System.Drawing.Rectangle(0, 0, 24, 16)), 2, RegistrationMarkCommandType.TShape);
		ISearchRegistrationMarksCommand search = new SearchRegistrationMarksCommand();
		search.SearchMarksCount = 1;
		search.SearchMarks[0] = (SearchRegistrationMarksCommandData)mark;
		search.Ctor();
		Run(search, FromBitmap(marks));
		var found = (ISearchRegistrationMarksCommandData)search.SearchMarks[0];
		Assert.Equal(1, found.MarkDetectedCount);
		Assert.Equal(6, found.MarkDetectedPoints[0].X);
		// The centre's y of 5.7 rounds to 6, and the 7 x 8 block is not counted as a mark.
		Assert.Equal(6, found.MarkDetectedPoints[0].Y);

		// Two 3-pixel lines, 180 pixels long, rising 5 degrees clockwise.
		var skewed = new Bitmap(200, 40);
		using (var g = Graphics.FromImage(skewed)) g.Clear(Color.White);
		// At x = 100 the two lines sit at y 12 and 26, each about three pixels thick.
		for (int line = 0; line < 2; line++)
			for (int x = 10; x < 190; x++)
				for (int y = 0; y < 40; y++)
					if (Math.Abs(y - (12 + 14 * line + (x - 100) * Math.Tan(5 * Math.PI / 180))) < 1.5) skewed.SetPixel(x, y, Color.Black);
		IDeskewCheckCommand deskew = new DeskewCheckCommand();
		deskew.Ctor(Rgb(255, 255, 255), DeskewCheckCommandFlags.ReturnAngleOnly);
		Assert.Equal(RalteRex.RasterImageChangedFlags.None, Run(deskew, FromBitmap(skewed)));
		// The angle is in hundredths of a degree, so 480 to 520 brackets the 5 degrees drawn; with
		// ReturnAngleOnly the image is not changed.
		Assert.InRange(deskew.Angle, 480, 520);
	}

	[Fact]
	public void RankFilters_OfDimensionZero_ChangeNothingAndSaySo()
	{
		IMedianCommand median = new MedianCommand();
		median.Ctor(0);
		IMinimumCommand minimum = new MinimumCommand();
		minimum.Ctor(0);
		IMaximumCommand maximum = new MaximumCommand();
		maximum.Ctor(0);
		foreach (object command in new object[] { median, minimum, maximum })
		{
			var image = MakeImage();
			Assert.Equal(RalteRex.RasterImageChangedFlags.None, Run(command, image));
			Assert.Equal(0, Gray(image, 3, 3));
			Assert.Equal(255, Gray(image, 2, 3));
		}
	}

	[Fact]
	public void RankFilters_MedianRemovesTheSpeck_MaximumErodesTheBlock()
	{
		var image = MakeImage();
		IMedianCommand median = new MedianCommand();
		median.Dimension = 5;
		Run(median, image);
		// A 5 x 5 window over the 2 x 2 speck holds 4 black pixels of 25, so the median is white.
		// At (5, 13) the window covers rows 3 to 7 and columns 11 to 15, which lie wholly inside
		// the block.
		Assert.Equal(255, Gray(image, 3, 3));
		Assert.Equal(0, Gray(image, 5, 13));

		IMaximumCommand maximum = new MaximumCommand();
		// The maximum of each 3 x 3 window is white wherever any neighbour is white, so the block
		// shrinks; (4, 12) has only black neighbours.
		maximum.Ctor(3);
		Run(maximum, image);
		Assert.Equal(255, Gray(image, 2, 10));
		Assert.Equal(0, Gray(image, 4, 12));
	}

	[Fact]
	public void DotRemove_IsRefusedWhileDocumentIsLocked_NoEventAndPixelsUnchanged()
	{
		var image = MakeImage();
		IDotRemoveCommand command = new DotRemoveCommand();
		command.Ctor(DotRemoveCommandFlags.None, 1, 1, 8, 8);
		int events = 0;
		((DotRemoveCommand)command).OnDotRemove += (ref RemoveStatus status, int black, int white, RalteRex.Rectangle box, int region, RalteRex.RasterImage img) => events++;
		// The event is enabled, so a count of 0 shows the handler was never called.
		command.EnableEvent(DotRemoveCommandEventsIDs.OnDotRemove);

		var e = Assert.Throws<Leadtools.RasterException>(() => Run(command, image));
		Assert.Equal(Leadtools.RasterExceptionCode.DocumentNotEnabled, e.Code);
		Assert.Equal(0, events);
		Assert.Equal(0, Gray(image, 3, 3));
		Assert.Equal(0, Gray(image, 4, 12));
		Assert.Equal(255, Gray(image, 0, 0));
	}
}
