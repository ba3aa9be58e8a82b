// Tests of 019_RalteRex through its COM-visible classes (image object, basic commands, processor batch, licence check)
// and of slips mended in it.
using System;
using System.Drawing;
using FendeNo;
using RalteRex;
using Xunit;
using Rectangle = RalteRex.Rectangle;
using RasterCommand = FendeNo.RasterCommand;

public class RalteRexTests
{
	/// <summary>A 24-bit image: left half red, right half blue, a green pixel at the top left.</summary>
	private static IRasterImage MakeImage(int width = 8, int height = 4)
	{
		using (var bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.Red); g.FillRectangle(Brushes.Blue, width / 2, 0, width / 2, height); }
			bmp.SetPixel(0, 0, Color.Lime);
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return image;
		}
	}

	private static int Rgb(IRasterImage image, int row, int column)
	{
		var c = (IRasterColor)image.GetPixelColor(row, column);
		return (c.R << 16) | (c.G << 8) | c.B;
	}

	private static void Run(object command, IRasterImage image)
	{
		((IRasterCommand)new RasterCommand()).Run(command, (RalteRex.RasterImage)image);
	}

	[Fact]
	public void ImageObject_HoldsPixelsAndConvertsToGdiPlus()
	{
		var image = MakeImage();
		Assert.Equal(8, image.Width);
		Assert.Equal(4, image.Height);
		Assert.Equal(24, image.BitsPerPixel);
		Assert.Equal(0x00FF00, Rgb(image, 0, 0));
		Assert.Equal(0x0000FF, Rgb(image, 3, 7));
		IRasterColor white = new RasterColor();
		white.Ctor(255, 255, 255);
		image.SetPixelColor(2, 1, (RasterColor)white);
		using (var bmp = (Bitmap)image.ConvertToGdiPlusImage())
		{
			Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), bmp.GetPixel(1, 2).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(2, 2).ToArgb());
		}
	}

	[Fact]
	public void GeometryCommands_FlipRotateSizeCrop()
	{
		var image = MakeImage();
		IFlipCommand flip = new FlipCommand();
		flip.Horizontal = true;
		Run(flip, image);
		Assert.Equal(0x00FF00, Rgb(image, 0, 7));
		Assert.Equal(0x0000FF, Rgb(image, 0, 0));

		IRotateCommand rotate = new RotateCommand();
		rotate.Angle = 9000;
		Run(rotate, image);
		Assert.Equal(4, image.Width);
		Assert.Equal(8, image.Height);
		Assert.Equal(0x00FF00, Rgb(image, 7, 3));

		ISizeCommand size = new SizeCommand();
		size.Width = 8; size.Height = 16;
		Run(size, image);
		Assert.Equal(16, image.Height);
		Assert.Equal(0x00FF00, Rgb(image, 15, 7));

		ICropCommand crop = new CropCommand();
		crop.Rectangle = new Rectangle(new System.Drawing.Rectangle(0, 0, 8, 8));
		Run(crop, image);
		Assert.Equal(8, image.Height);
		Assert.Equal(0x0000FF, Rgb(image, 7, 7));
	}

	[Fact]
	public void ColourCommands_FillGrayscaleColorResolution()
	{
		var image = MakeImage();
		IGrayscaleCommand gray = new GrayscaleCommand();
		gray.BitsPerPixel = 8;
		Run(gray, image);
		Assert.Equal(8, image.BitsPerPixel);
		var c = (IRasterColor)image.GetPixelColor(3, 0);
		Assert.True(c.R == c.G && c.G == c.B && c.R > 0);

		var colour = MakeImage();
		IColorResolutionCommand res = new ColorResolutionCommand();
		res.Ctor(ColorResolutionCommandMode.InPlace, 8, RalteRex.RasterByteOrder.Bgr, RalteRex.RasterDitheringMethod.None, ColorResolutionCommandPaletteFlags.Optimized);
		Run(res, colour);
		Assert.Equal(8, colour.BitsPerPixel);
		Assert.Equal(0xFF0000, Rgb(colour, 3, 0));

		IRasterColor yellow = new RasterColor();
		yellow.Ctor(255, 255, 0);
		IFillCommand fill = new FillCommand();
		fill.Ctor((RasterColor)yellow);
		var plain = MakeImage();
		Run(fill, plain);
		Assert.Equal(0xFFFF00, Rgb(plain, 3, 7));
	}

	[Fact]
	public void CopyCommands_CloneCopyRectangleClear()
	{
		var image = MakeImage();
		ICloneCommand clone = new CloneCommand();
		Run(clone, image);
		ICopyRectangleCommand copy = new CopyRectangleCommand();
		copy.Ctor(new Rectangle(new System.Drawing.Rectangle(4, 0, 4, 2)), RalteRex.RasterMemoryFlags.Conventional);
		Run(copy, image);
		Run(new ClearCommand(), image);

		Assert.Equal(0, Rgb(image, 0, 0));
		Assert.Equal(0x00FF00, Rgb(clone.DestinationImage, 0, 0));
		Assert.Equal(4, ((IRasterImage)copy.DestinationImage).Width);
		Assert.Equal(0x0000FF, Rgb(copy.DestinationImage, 1, 3));
	}

	[Fact]
	public void Processor_RunsEveryCommandOnEveryImage()
	{
		var processor = new RasterCommandProcessor();
		var batch = (Leadtools.ImageProcessing.RasterCommandProcessor)processor.TheObject;
		var first = MakeImage();
		var second = MakeImage(6, 6);
		batch.Images.Add((Leadtools.RasterImage)((RalteRex.RasterImage)first).TheObject);
		batch.Images.Add((Leadtools.RasterImage)((RalteRex.RasterImage)second).TheObject);
		batch.Commands.Add((Leadtools.ImageProcessing.IRasterCommand)new FlipCommand().TheObject);
		IGrayscaleCommand gray = new GrayscaleCommand();
		gray.BitsPerPixel = 8;
		batch.Commands.Add((Leadtools.ImageProcessing.IRasterCommand)((GrayscaleCommand)gray).TheObject);

		((IRasterCommandProcessor)processor).Run();

		Assert.Equal(8, first.BitsPerPixel);
		Assert.Equal(8, second.BitsPerPixel);
		// The green pixel (luminance 149) is at the bottom left after the vertical flip.
		Assert.Equal(149, ((IRasterColor)first.GetPixelColor(3, 0)).R);
		Assert.Equal(149, ((IRasterColor)second.GetPixelColor(5, 0)).R);
	}

	[Fact]
	public void RasterSupport_KeepsFeaturesLocked()
	{
		IRasterSupport support = new RalteRex.RasterSupport();
		support.Unlock(RasterSupportType.Document, "ANY-KEY");
		Assert.True(support.IsLocked(RasterSupportType.Document));
		Assert.True(support.IsLocked(RasterSupportType.Medical));
	}

	// Slip: ImagesCount and CommandsCount were never assigned and always returned 0.
	[Fact]
	public void Slip_ProcessorCountsReportTheCollections()
	{
		var processor = new RasterCommandProcessor();
		var batch = (Leadtools.ImageProcessing.RasterCommandProcessor)processor.TheObject;
		batch.Images.Add((Leadtools.RasterImage)((RalteRex.RasterImage)MakeImage()).TheObject);
		batch.Images.Add((Leadtools.RasterImage)((RalteRex.RasterImage)MakeImage()).TheObject);
		batch.Commands.Add((Leadtools.ImageProcessing.IRasterCommand)new FlipCommand().TheObject);
		Assert.Equal(2, ((IRasterCommandProcessor)processor).ImagesCount);
		Assert.Equal(1, ((IRasterCommandProcessor)processor).CommandsCount);
	}

	// Slip: a command without TheObject ran the previously run command again.
	[Fact]
	public void Slip_CommandWithoutTheObjectDoesNotRepeatThePreviousOne()
	{
		var image = MakeImage();
		IRasterCommand runner = new RasterCommand();
		IFlipCommand flip = new FlipCommand();
		flip.Horizontal = true;
		runner.Run(flip, (RalteRex.RasterImage)image);
		Assert.Equal(0x00FF00, Rgb(image, 0, 7));
		Assert.ThrowsAny<Exception>(() => runner.Run(new object(), (RalteRex.RasterImage)image));
		Assert.Equal(0x00FF00, Rgb(image, 0, 7));
	}

	// Slip: setting CurvePointsCount ignored the value and only cleared the points.
	[Fact]
	public void Slip_CurvePointsCountSetsTheNumberOfPoints()
	{
		IRasterCurve curve = new RasterCurve();
		curve.CurvePointsCount = 3;
		Assert.Equal(3, curve.CurvePointsCount);
	}

	// Catches this fault: setting CurvePointsCount dropped the points already set instead of keeping them.
	[Fact]
	public void CurvePointsCountKeepsTheExistingPoints()
	{
		IRasterCurve curve = new RasterCurve();
		curve.CurvePointsCount = 2;
		curve.CurvePoints[0].X = 5;
		curve.CurvePointsCount = 3;
		Assert.Equal(5, curve.CurvePoints[0].X);
		curve.CurvePointsCount = 1;
		Assert.Equal(1, curve.CurvePointsCount);
		Assert.Equal(5, curve.CurvePoints[0].X);
	}

	// Catches this fault: Ticks was an Int32, so reading it on any real date overflowed, and no real tick count could be passed in.
	[Fact]
	public void DateTimeTicksHoldARealDate()
	{
		IDateTime date = new RalteRex.DateTime();
		date.Ctor(2024, 5, 17);
		Assert.Equal(new System.DateTime(2024, 5, 17).Ticks, date.Ticks);
		IDateTime copy = new RalteRex.DateTime();
		copy.Ctor(date.Ticks);
		Assert.Equal(17, copy.Day);
	}

	// Catches this fault: Ctor copied a byte array that was never set into a zero pointer, so it always threw.
	[Fact]
	public void NativeBufferCtorCreatesABuffer()
	{
		IRasterNativeBuffer buffer = new RalteRex.RasterNativeBuffer();
		buffer.Ctor();
		Assert.Equal(0, buffer.Length);
	}

	// Catches this fault: every wrapper reported and accepted being safe for untrusted callers and data, so any page's script could drive it.
	[Fact]
	public void WrapperIsNotMarkedSafeForScripting()
	{
		var safety = (RalteRex.IObjectSafety)new RalteRex.RasterImage();
		Guid iid = typeof(IRasterImage).GUID;
		int supported, enabled;
		Assert.Equal(0, safety.GetInterfaceSafetyOptions(ref iid, out supported, out enabled));
		Assert.Equal(0, supported | enabled);
		Assert.NotEqual(0, safety.SetInterfaceSafetyOptions(ref iid, 3, 3));
		Assert.Equal(0, safety.SetInterfaceSafetyOptions(ref iid, 3, 0));
	}

	// Catches this fault: the resize object never attached its handler to the toolkit's Resize event, and the row count stayed 0.
	[Fact]
	public void ImageResizeRaisesOnResizeWithTheRow()
	{
		var image = MakeImage();
		var resize = new RalteRex.RasterImageResize();
		int calls = 0, rowBytes = 0;
		resize.OnResize += (ref bool cancel, int bytes, int column, int row, RalteRex.RasterImage source) => { calls++; rowBytes = bytes; };
		IRasterImageResize r = resize;
		r.Start((RalteRex.RasterImage)image, 4, 2, 24, RalteRex.RasterByteOrder.Bgr, RalteRex.RasterDitheringMethod.None, RasterSizeFlags.None);
		r.ResizeBufferCount = 12;
		r.ResizeBuffer(1, 0, 0, 12);
		r.Stop();
		Assert.Equal(1, calls);
		Assert.Equal(24, rowBytes);
		Assert.Equal(24, r.ResizeEventRowBufferCount);
		Assert.Equal(255, r.ResizeBufferProperty[2]);
		Assert.Equal(255, r.ResizeBufferProperty[9]);
	}

	// Catches this fault: CompressRow wrote the runs into a temporary array, so CompressRowOutputBuffer stayed empty.
	[Fact]
	public void RleCompressRowFillsTheOutputBuffer()
	{
		IRasterRleCompressor rle = new RalteRex.RasterRleCompressor();
		rle.CompressRowInputBufferCount = 1;
		rle.CompressRowInputBuffer[0] = 0x0F;
		rle.CompressRowOutputBufferCount = 4;
		rle.CompressRow(0, 0, 8);
		Assert.Equal(4, rle.CompressRowOutputBuffer[0]);
		Assert.Equal(4, rle.CompressRowOutputBuffer[1]);
	}

	// Catches this fault: over a ushort or long array, CopyFrom and CopyTo copied into or out of the unset Int32 array.
	[Fact]
	public void Int32IndexPropertyCopiesOverUShortAndLongArrays()
	{
		var shorts = new ushort[3];
		var longs = new long[3];
		foreach (IInt32IndexProperty p in new[] { new Int32IndexProperty(shorts), new Int32IndexProperty(longs) })
		{
			var source = new[] { 5, 6, 7 };
			p.CopyFrom(ref source, 1, 0, 2);
			var back = new int[3];
			p.CopyTo(ref back, 0, 1, 2);
			Assert.Equal(new[] { 0, 6, 7 }, back);
		}
		Assert.Equal(new ushort[] { 6, 7, 0 }, shorts);
		Assert.Equal(new long[] { 6, 7, 0 }, longs);
	}

	// Catches this fault: Clone shared the toolkit marker, and GetData left DataCount at its old value.
	[Fact]
	public void MarkerCloneIsACopyAndGetDataSetsTheCount()
	{
		IRasterMarkerMetadata marker = new RalteRex.RasterMarkerMetadata();
		marker.DataCount = 3;
		marker.Data[2] = 7;
		marker.Ctor(marker.App1);
		IRasterMarkerMetadata clone = marker.Clone();
		clone.Id = marker.Com;
		Assert.Equal(marker.App1, marker.Id);
		clone.GetData();
		Assert.Equal(3, clone.DataCount);
		Assert.Equal(7, clone.Data[2]);
	}

	// Catches this fault: the user data were copied to a null pointer, so Ctor with the User flag and SetUserData always failed.
	[Fact]
	public void UserDataBuildAndFillTheImage()
	{
		IRasterImage image = new RalteRex.RasterImage();
		image.UserDataBufferCount = 12;
		image.UserDataBuffer[2] = 255;
		image.Ctor(RalteRex.RasterMemoryFlags.User, 4, 1, 24, RalteRex.RasterByteOrder.Bgr, RasterViewPerspective.TopLeft);
		Assert.Equal(0xFF0000, Rgb(image, 0, 0));
		image.UserDataBuffer[3] = 255;
		image.SetUserData();
		Assert.Equal(0x0000FF, Rgb(image, 0, 1));
	}
}
