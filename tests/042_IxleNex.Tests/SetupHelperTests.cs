/*
 * Checks SetupHelper on a live Windows desktop: the local system account name it reports, and that
 * a cancelled file open dialog yields an empty string rather than null.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using IxleNex;
using Xunit;

public class SetupHelperTests
{
	[Fact]
	public void LocalSystemAccountNameIsTranslatedFromItsSid()
	{
		Assert.Equal(@"NT AUTHORITY\SYSTEM", new SetupHelper().GetLocalSystemAccountName());
	}

	[Fact]
	public void FileOpenDialogReturnsTheChosenFileOrEmpty()
	{
		string chosen = null;
		var t = new Thread(() =>
		{
			// The script's user cancels the dialog: the timer closes every open form.
			var close = new System.Windows.Forms.Timer { Interval = 500 };
			close.Tick += (s, e) => { foreach (Form f in Application.OpenForms) { f.DialogResult = DialogResult.Cancel; f.Close(); } };
			close.Start();
			chosen = new SetupHelper().GetFileOpenDialog("Choose", "Text|*.txt", false, true);
			close.Stop();
		});
		// WinForms dialogs need a single-threaded apartment. The 20-second Join keeps a dialog
		// that the timer fails to close from hanging the test run.
		t.SetApartmentState(ApartmentState.STA);
		t.Start();
		Assert.True(t.Join(20000));
		Assert.Equal("", chosen);
	}
}
