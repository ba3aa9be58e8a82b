// Tests of 018_VALNODEXImageProcessingSpecialEf (special-effects command wrappers) as a COM client uses them: create the
// wrapper, set its properties and run it through FendeNo.RasterCommand.Run on a RalteRex.RasterImage.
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
}
