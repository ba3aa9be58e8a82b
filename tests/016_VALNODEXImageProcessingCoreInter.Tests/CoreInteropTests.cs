// Tests of 016_VALNODEXImageProcessingCoreInter (core and document-cleanup command wrappers) as a COM client uses them:
// create the wrapper, set its properties and run it through FendeNo.RasterCommand.Run on a RalteRex.RasterImage; the
// document-cleanup command is refused while the toolkit's Document support is locked.
using System.Drawing;
using RalteRex;
using VALNODEXImageProcessingCoreInterop;
using Xunit;

public class CoreInteropTests
{
	/// <summary>A white 24-bit image with a black 2 x 2 speck at (3, 3) and a black 6 x 6 block at (10, 2).</summary>
	private static IRasterImage MakeImage()
	{
		using (var bmp = new Bitmap(20, 10, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 3, 3, 2, 2); g.FillRectangle(Brushes.Black, 10, 2, 6, 6); }
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return image;
		}
	}

	private static int Gray(IRasterImage image, int row, int column) { return ((IRasterColor)image.GetPixelColor(row, column)).G; }

	private static void Run(object command, IRasterImage image)
	{
		((FendeNo.IRasterCommand)new FendeNo.RasterCommand()).Run(command, (RalteRex.RasterImage)image);
	}

	[Fact]
	public void RankFilters_MedianRemovesTheSpeck_MaximumErodesTheBlock()
	{
		var image = MakeImage();
		IMedianCommand median = new MedianCommand();
		median.Dimension = 5;
		Run(median, image);
		Assert.Equal(255, Gray(image, 3, 3));
		Assert.Equal(0, Gray(image, 5, 13));

		IMaximumCommand maximum = new MaximumCommand();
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
		command.EnableEvent(DotRemoveCommandEventsIDs.OnDotRemove);

		var e = Assert.Throws<Leadtools.RasterException>(() => Run(command, image));
		Assert.Equal(Leadtools.RasterExceptionCode.DocumentNotEnabled, e.Code);
		Assert.Equal(0, events);
		Assert.Equal(0, Gray(image, 3, 3));
		Assert.Equal(0, Gray(image, 4, 12));
		Assert.Equal(255, Gray(image, 0, 0));
	}
}
