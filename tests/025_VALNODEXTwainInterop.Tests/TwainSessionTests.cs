// Test of 025_VALNODEXTwainInterop (TWAIN wrapper) as a COM client uses it: the session starts, selects the stand-in source and
// acquires a page, which arrives through the OnAcquirePage event.
using System.Collections.Generic;
using System.Windows.Forms;
using RalteRex;
using VALNODEXTwainInterop;
using Xunit;

public class TwainSessionTests
{
	[Fact]
	public void Acquire_DeliversThePageThroughOnAcquirePage()
	{
		IRasterImage page = null;
		var session = new TwainSession();
		ITwainSession twain = session;
		twain.Startup(0, "syriRia", "Tests", "1.0", "TwainSessionTests", TwainStartupFlags.None);
		Assert.Equal(DialogResult.OK, twain.SelectSource(null));
		session.OnAcquirePage += (ref bool cancel, RalteRex.RasterImage image) => page = image;
		twain.EnableEvent(TwainSessionEventsIDs.OnAcquirePage);
		Assert.Equal(DialogResult.OK, twain.Acquire(TwainUserInterfaceFlags.None));
		twain.Shutdown();

		Assert.NotNull(page);
		Assert.Equal(637, page.Width);                                        // 8.5 inches at 75 dpi
		Assert.Equal(255, ((IRasterColor)page.GetPixelColor(10, 10)).R);      // the white sheet
		Assert.Equal(0, ((IRasterColor)page.GetPixelColor(825 / 20, 320)).R);  // its frame
	}

	[Fact]
	public void TestedCount_AndNewEffectsProperties_ReadWithoutAnEarlierStep()
	{
		ITwainSession twain = new TwainSession();
		twain.Startup(0, "syriRia", "Tests", "1.0", "TwainSessionTests", TwainStartupFlags.None);
		Assert.Equal(DialogResult.OK, twain.SelectSource(null));
		ITwainFindFastConfigurationResult result = twain.FindFastConfiguration(System.IO.Path.GetTempPath(), Leadtools.Twain.TwainFastUserInterfaceFlags.None, 24, 1);
		Assert.True(result.TestedCount > 0); // threw until Tested had been read
		twain.Shutdown();

		ITwainImageEffectsProperties effects = new TwainImageEffectsProperties(); // wrapped nothing, so every property threw
		effects.Brightness = 10;
		Assert.Equal(10, effects.Brightness);
	}
}
