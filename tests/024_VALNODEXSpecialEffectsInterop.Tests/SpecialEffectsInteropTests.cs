// Tests of 024_VALNODEXSpecialEffectsInterop: the COM class SpecialEffectsProcessor paints a gradient, a frame and 3D text
// into a bitmap. Its COM methods take 32-bit device-context handles, which cannot carry a 64-bit GDI+ handle under Mono, so
// the painting goes through Graphics on the toolkit object the wrapper holds (TheObject), with the wrapper's style enums
// handed over by number as the wrapper does.
using System.Drawing;
using Xunit;
using Fx = Leadtools.SpecialEffects;
using W = VALNODEXSpecialEffectsInterop;

public class SpecialEffectsInteropTests
{
	private static Fx.SpecialEffectsProcessor Painter()
	{
		return (Fx.SpecialEffectsProcessor)new W.SpecialEffectsProcessor().TheObject;
	}

	[Fact]
	public void GradientFill_RunsFromStartToEndColour()
	{
		using (var bmp = new Bitmap(100, 20))
		using (var g = Graphics.FromImage(bmp))
		{
			Painter().GradientFillRectangle(g, new Rectangle(0, 0, 100, 20), (Fx.SpecialEffectsGradientStyle)W.SpecialEffectsGradientStyle.LineLToR, Color.Black, Color.White, 256);
			Assert.True(bmp.GetPixel(1, 10).R < 10);
			Assert.True(bmp.GetPixel(98, 10).R > 245);
			Assert.InRange(bmp.GetPixel(50, 10).R, 100, 155);
		}
	}

	[Fact]
	public void DrawFrame_PaintsBevelAndBandAndReturnsInnerRectangle()
	{
		using (var bmp = new Bitmap(100, 40))
		using (var g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			var style = (Fx.SpecialEffectsFrameStyleFlags)(W.SpecialEffectsFrameStyleFlags.OuterRaised | W.SpecialEffectsFrameStyleFlags.InnerRaised | W.SpecialEffectsFrameStyleFlags.AdjustRectangle);
			Rectangle inner = Painter().DrawFrame(g, new Rectangle(0, 0, 100, 40), style, 3, Color.Blue, 1, Color.White, Color.Gray, 1, Color.Yellow, Color.Black);
			Assert.Equal(new Rectangle(5, 5, 90, 30), inner);
			Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(0, 20).ToArgb());
			Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(99, 20).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(2, 20).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(50, 20).ToArgb());
		}
	}

	[Fact]
	public void Draw3dText_PaintsTextAndShadow()
	{
		using (var bmp = new Bitmap(120, 50))
		using (var g = Graphics.FromImage(bmp))
		using (var font = new Font(FontFamily.GenericSansSerif, 24, FontStyle.Bold, GraphicsUnit.Pixel))
		{
			g.Clear(Color.White);
			Painter().Draw3dText(g, "Hi", new Rectangle(0, 0, 120, 50), (Fx.SpecialEffectsTextStyle)W.SpecialEffectsTextStyle.DropShadow,
				(Fx.SpecialEffectsTextAlignmentFlags)(W.SpecialEffectsTextAlignmentFlags.HorizontalCenter | W.SpecialEffectsTextAlignmentFlags.VerticalCenter),
				4, 4, Color.Red, Color.Black, Color.White, font, null);
			int red = 0, dark = 0;
			for (int y = 0; y < bmp.Height; y++)
				for (int x = 0; x < bmp.Width; x++)
				{
					var c = bmp.GetPixel(x, y);
					if (c.R > 200 && c.G < 60) red++;
					if (c.R < 60 && c.G < 60 && c.B < 60) dark++;
				}
			Assert.True(red > 20, "text pixels: " + red);
			Assert.True(dark > 5, "shadow pixels: " + dark);
		}
	}
}
