// Tests of 015_AlvoRia (colour command wrappers) as a COM client uses them: create the wrapper, set its properties and run it
// through FendeNo.RasterCommand.Run on a RalteRex.RasterImage.
using System.Drawing;
using AlvoRia;
using RalteRex;
using Xunit;

public class AlvoRiaTests
{
	/// <summary>A 24-bit image: left half red (200, 0, 0), right half gray (100, 100, 100).</summary>
	private static IRasterImage MakeImage()
	{
		using (var bmp = new Bitmap(8, 4, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.FromArgb(200, 0, 0)); g.FillRectangle(new SolidBrush(Color.FromArgb(100, 100, 100)), 4, 0, 4, 4); }
			IRasterImage image = new RalteRex.RasterImage();
			image.Ctor(bmp);
			return image;
		}
	}

	private static int[] Rgb(IRasterImage image, int row, int column)
	{
		var c = (IRasterColor)image.GetPixelColor(row, column);
		return new[] { (int)c.R, (int)c.G, (int)c.B };
	}

	private static void Run(object command, IRasterImage image)
	{
		((FendeNo.IRasterCommand)new FendeNo.RasterCommand()).Run(command, (RalteRex.RasterImage)image);
	}

	[Fact]
	public void ColourCommands_InvertPosterizeGamma_ChangePixels()
	{
		var image = MakeImage();
		Run(new InvertCommand(), image);
		Assert.Equal(new[] { 55, 255, 255 }, Rgb(image, 0, 0));
		Assert.Equal(new[] { 155, 155, 155 }, Rgb(image, 0, 7));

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
}
