// Tests of 027_VelviBex through its COM interfaces: the open dialog returns the chosen file loaded, the save dialog returns
// the chosen file, format and bits per pixel and writes the image there. A timer presses the dialog's Open/Save button.
// The dialogs show an empty folder, and the open dialog's file is typed in by its full path: Mono's file dialog builds
// thumbnails of the images it lists on a worker thread, and closing it while that thread waits for the dialog deadlocks.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelviBex;
using Xunit;

public class VelviBexTests
{
	private static DialogResult Answer(Func<DialogResult> show, string typed = null)
	{
		var timer = new Timer { Interval = 1500 };
		timer.Tick += (s, e) =>
		{
			var form = Application.OpenForms.Cast<Form>().LastOrDefault();
			var button = form == null ? null : Controls<Button>(form).FirstOrDefault(b => b.Text == "Open" || b.Text == "Save" || b.Text == "&Open" || b.Text == "&Save");
			if (button == null) return;
			timer.Stop();
			if (typed != null) Controls<ComboBox>(form).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = typed;
			button.PerformClick();
		};
		timer.Start();
		try { return show(); } finally { timer.Stop(); }
	}
	private static System.Collections.Generic.IEnumerable<T> Controls<T>(Control parent) where T : Control
	{
		foreach (Control c in parent.Controls)
		{
			if (c is T) yield return (T)c;
			foreach (var b in Controls<T>(c)) yield return b;
		}
	}
	private static string Folder(out PelbeTix.IRasterCodecs codecs)
	{
		string dir = Path.Combine(Path.GetTempPath(), "velvibex_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		using (var bmp = new Bitmap(40, 30)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Blue); bmp.Save(Path.Combine(dir, "in.png"), ImageFormat.Png); }
		codecs = new PelbeTix.RasterCodecs();
		codecs.Startup();
		return dir;
	}

	[Fact]
	public void OpenDialog_ReturnsTheChosenFileLoaded()
	{
		PelbeTix.IRasterCodecs codecs;
		string dir = Folder(out codecs);
		IRasterOpenDialog dialog = new RasterOpenDialog();
		dialog.Ctor((PelbeTix.RasterCodecs)codecs);
		dialog.InitialDirectory = Directory.CreateDirectory(Path.Combine(dir, "view")).FullName;
		Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(0), Path.Combine(dir, "in.png")));
		Assert.Equal(1, dialog.OpenedFileDataCount);
		var data = (IRasterDialogFileData)dialog.OpenedFileData[0];
		Assert.Equal(Path.Combine(dir, "in.png"), data.Name);
		Assert.Equal(40, ((RalteRex.IRasterImage)data.Image).Width);
	}

	[Fact]
	public void SaveDialog_ReturnsTheChosenFileAndWritesTheImage()
	{
		PelbeTix.IRasterCodecs codecs;
		string dir = Folder(out codecs);
		IRasterSaveDialog dialog = new RasterSaveDialog();
		dialog.Ctor((PelbeTix.RasterCodecs)codecs);
		dialog.InitialDirectory = Directory.CreateDirectory(Path.Combine(dir, "view")).FullName;
		dialog.FileName = "out.bmp";
		dialog.Image = codecs.Load(Path.Combine(dir, "in.png"));
		dialog.AutoProcess = true;
		Assert.Equal(DialogResult.OK, Answer(() => dialog.ShowDialog(0)));
		Assert.Equal(Path.Combine(dir, "view", "out.bmp"), dialog.FileName);
		Assert.Equal(RalteRex.RasterImageFormat.Bmp, dialog.Format);
		Assert.Equal(30, ((RalteRex.IRasterImage)codecs.Load(dialog.FileName)).Height);
	}

	[Fact]
	public void BitsPerPixelItems_CopyTo_CopiesLengthItemsFromSourceIndex()
	{
		IRasterSaveDialogBitsPerPixelList list = new RasterSaveDialogBitsPerPixelList();
		list.Ctor(RasterDialogFileTypesIndex.WindowsBitmap, RasterDialogBitsPerPixelDataContent.User);
		foreach (int bpp in new[] { 1, 8, 24 }) list.Add(RasterDialogFileTypesIndex.WindowsBitmap, bpp, RasterDialogFileSubTypeDataContent.Default);
		var copied = new IRasterSaveDialogBitsPerPixel[2];
		list.Items.CopyTo(ref copied, 1, 0, 2);
		Assert.Equal(8, copied[0].BitsPerPixel);
		Assert.NotNull(copied[1]); // entries 1 and 2, not only entry 1
		Assert.Equal(24, copied[1].BitsPerPixel);
	}
}
