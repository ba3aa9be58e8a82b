// Tests of 017_VALNODEXImageProcessingEffectsIn (effects command wrappers) as a COM client uses them: create the wrapper,
// set its properties and run it through FendeNo.RasterCommand.Run on a RalteRex.RasterImage.
using System;
using System.Drawing;
using RalteRex;
using VALNODEXImageProcessingEffectsInterop;
using Xunit;

public class EffectsInteropTests
{
	/// <summary>A 24-bit image: left half black, right half white.</summary>
	private static IRasterImage MakeImage()
	{
		using (var bmp = new Bitmap(8, 4, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.Black); g.FillRectangle(Brushes.White, 4, 0, 4, 4); }
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return image;
		}
	}

	private static IRasterColor Pixel(IRasterImage image, int row, int column) { return (IRasterColor)image.GetPixelColor(row, column); }

	private static void Run(object command, IRasterImage image)
	{
		((FendeNo.IRasterCommand)new FendeNo.RasterCommand()).Run(command, (RalteRex.RasterImage)image);
	}

	[Fact]
	public void Effects_AverageBlursTheEdge_AddNoiseStaysInItsRangeOnItsChannel()
	{
		var image = MakeImage();
		IAverageCommand average = new AverageCommand();
		average.Dimension = 3;
		Run(average, image);
		Assert.Equal(85, Pixel(image, 1, 3).R);   // one white column of three
		Assert.Equal(170, Pixel(image, 1, 4).R);
		Assert.Equal(0, Pixel(image, 1, 0).R);

		image = MakeImage();
		IAddNoiseCommand noise = new AddNoiseCommand();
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
}
