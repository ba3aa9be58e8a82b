// Test of 026 through its COM interface: the window-level dialog, answered with OK, fills the lookup table with the ramp
// between the low and high levels.
using System.Linq;
using System.Windows.Forms;
using VALNODEXWinFormsCommonDialogsColorInterop;
using Xunit;

public class WindowLevelDialogTests
{
	[Fact]
	public void ShowDialog_Ok_FillsTheLookupTable()
	{
		IRasterWindowLevelDialog dialog = new RasterWindowLevelDialog();
		dialog.Low = 64;
		dialog.High = 192;
		dialog.AutoProcess = false;
		var timer = new Timer { Interval = 200 };
		timer.Tick += (s, e) =>
		{
			var form = Application.OpenForms.Cast<Form>().LastOrDefault();
			if (form == null || form.AcceptButton == null) return;
			timer.Stop();
			((Button)form.AcceptButton).PerformClick();
		};
		timer.Start();
		Assert.Equal(DialogResult.OK, dialog.ShowDialog(0));
		Assert.Equal(256, dialog.LookupTableCount);
		Assert.Equal(0, ((RalteRex.IRasterColor)dialog.LookupTable[64]).R);
		Assert.Equal(127, ((RalteRex.IRasterColor)dialog.LookupTable[128]).R);
		Assert.Equal(255, ((RalteRex.IRasterColor)dialog.LookupTable[200]).R);
	}
}
