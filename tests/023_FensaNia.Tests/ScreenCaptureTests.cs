// Test of 023_FensaNia (screen capture wrapper) as a COM client uses it, under Xvfb: a green window is shown, the full screen
// is captured through the wrapper, the capture is reported through the COM event and holds the window's pixels.
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using FensaNia;
using RalteRex;
using Xunit;

public class ScreenCaptureTests
{
	[Fact]
	public void CaptureFullScreen_HoldsTheScreensPixels_AndRaisesOnCaptureInformation()
	{
		using (var form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(40, 40), Size = new System.Drawing.Size(120, 80), BackColor = Color.FromArgb(20, 200, 40) })
		{
			form.Show();
			for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(50); }

			IScreenCaptureEngine engine = new ScreenCaptureEngine();
			engine.Startup();
			System.Drawing.Rectangle reported = System.Drawing.Rectangle.Empty;
			((ScreenCaptureEngine)engine).OnCaptureInformation += (ref bool cancel, FensaNia.ScreenCaptureInformation info, RalteRex.RasterImage img) => reported = ((IScreenCaptureInformation)info).Area.ToRectangle();
			engine.EnableEvent(ScreenCaptureEngineEventsIDs.OnCaptureInformation);
			IRasterImage image = engine.CaptureFullScreen(new FensaNia.ScreenCaptureInformation());
			engine.Shutdown();

			Assert.Equal(Screen.PrimaryScreen.Bounds, reported);
			Assert.Equal(Screen.PrimaryScreen.Bounds.Width, image.Width);
			var color = (IRasterColor)image.GetPixelColor(80, 100);
			Assert.Equal(200, color.G);
			Assert.Equal(20, color.R);
		}
	}
}
