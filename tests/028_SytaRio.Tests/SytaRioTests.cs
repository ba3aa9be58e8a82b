// Tests of 028_SytaRio through its COM interfaces: the viewer shows an image loaded through 012, the image list and the
// thumbnail browser fill from a folder, the printer prints a page, the clipboard copies and pastes, and the mended
// BackColor reads (they cast a GDI+ colour to the toolkit colour and threw).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using SytaRio;
using Xunit;

public class SytaRioTests
{
	/// <summary>
	/// Builds a fresh temp folder holding two 40x30 red images, one PNG and one BMP, plus a text
	/// file, so each test gets its own files and the folder has exactly two images for the browser
	/// to find.
	/// </summary>
	private static string Folder()
	{
		string dir = Path.Combine(Path.GetTempPath(), "sytario_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		foreach (var name in new[] { "a.png", "b.bmp" })
			using (var bmp = new Bitmap(40, 30))
			{
				using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
				bmp.Save(Path.Combine(dir, name), name.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Bmp);
			}
		File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");
		return dir;
	}

	/// <summary>
	/// Each call makes and starts its own codecs object before loading, so the tests share no codec
	/// state.
	/// </summary>
	private static RalteRex.RasterImage Load(string file)
	{
		PelbeTix.IRasterCodecs codecs = new PelbeTix.RasterCodecs();
		codecs.Startup();
		return codecs.Load(file);
	}

	[Fact]
	public void Viewer_PaintsTheImageItShows()
	{
		IRasterImageViewer viewer = new RasterImageViewer();
		var control = viewer.ToControl();
		// The control is sized before the image is set and painted; the red pixel checked below,
		// at (20,15), falls inside the 40x30 image drawn from the origin.
		control.Size = new Size(100, 80);
		// With no border, the image starts at the control's top-left corner, which the view
		// rectangle check below relies on.
		viewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
		viewer.Image = Load(Path.Combine(Folder(), "a.png"));
		Assert.Equal(40, viewer.ImageSize.Width);
		// The physical view rectangle equals the image's own size at the origin, so the image is
		// shown at 1:1 without offset or scaling.
		Assert.Equal(new Rectangle(0, 0, 40, 30), viewer.PhysicalViewRectangle.ToRectangle());
		using (var bmp = new Bitmap(100, 80))
		{
			control.DrawToBitmap(bmp, new Rectangle(0, 0, 100, 80));
			Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(20, 15).ToArgb());
		}
	}

	[Fact]
	public void ImageListAndThumbnailBrowser_FillFromAFolder()
	{
		string dir = Folder();
		IRasterImageList list = new RasterImageList();
		IRasterImageListItem item = new RasterImageListItem();
		item.Ctor(Load(Path.Combine(dir, "a.png")), 1, "a");
		((IRasterImageListItemCollection)list.Items).Add((RasterImageListItem)item);
		Assert.Equal(1, ((IRasterImageListItemCollection)list.Items).Count);

		IRasterThumbnailBrowser browser = new RasterThumbnailBrowser();
		// The "*.*" pattern matches all three files; the flag must drop the text file, which gives
		// the count of 2.
		browser.LoadThumbnails(dir, "*.*", RasterThumbnailBrowserLoadFlags.OnlyValidImageFiles);
		Assert.Equal(2, ((IRasterImageListItemCollection)browser.Items).Count);
	}

	[Fact]
	public void Printer_PrintsTheImageOntoThePage()
	{
		IRasterImagePrinter printer = new RasterImagePrinter();
		try { printer.PrintImage("", Load(Path.Combine(Folder(), "a.png")), 1); } catch (InvalidPrinterException) { } // no printer here: the page is printed below
		using (var page = new Bitmap(850, 1100))
		{
			using (var g = Graphics.FromImage(page))
			{
				// PrintPage is called directly with a Graphics on a letter-sized bitmap, with
				// margins of 100 on each side (650x900 starting at (100,100)).
				g.Clear(Color.White);
				((RasterImagePrinter)printer).PrintPage(null, new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
			}
			// (425,550) is the centre of the margin rectangle and must be red, while (50,50) lies
			// outside the margins and must stay white.
			Assert.Equal(Color.Red.ToArgb(), page.GetPixel(425, 550).ToArgb());
			Assert.Equal(Color.White.ToArgb(), page.GetPixel(50, 50).ToArgb());
		}
	}

	[Fact]
	public void Clipboard_CopyThenPaste_GivesTheImageBack()
	{
		IRasterClipboard clipboard = new RasterClipboard();
		// Copy sets the clipboard's content from the BMP image, which IsReady and Paste then read
		// back at its 40x30 size.
		clipboard.Copy(0, Load(Path.Combine(Folder(), "b.bmp")), RasterClipboardCopyFlags.Empty | RasterClipboardCopyFlags.Dib);
		Assert.True(clipboard.IsReady);
		RalteRex.IRasterImage pasted = clipboard.Paste(0);
		Assert.Equal(40, pasted.Width);
		Assert.Equal(30, pasted.Height);
	}

	[Fact]
	public void BackColor_ReadsTheControlColour()
	{
		IRasterImageList list = new RasterImageList();
		((System.Windows.Forms.Control)list).BackColor = Color.Navy;
		Assert.Equal(Color.Navy.ToArgb(), ((RalteRex.IRasterColor)list.BackColor).ToArgb());
	}

	[Fact]
	public void Printer_NullName_TakesTheDefaultPrinter()
	{
		IRasterImagePrinter printer = new RasterImagePrinter();
		// The test passes as long as nothing other than InvalidPrinterException is thrown.
		try { printer.PrintImage(null, Load(Path.Combine(Folder(), "a.png")), 1); } catch (InvalidPrinterException) { } // no printer here; a null name threw NullReferenceException
	}

	[Fact]
	public void ItemImageList_GivesTheOwningListAndDoesNotThrowForABrowserItem()
	{
		string dir = Folder();
		IRasterImageList list = new RasterImageList();
		IRasterImageListItem item = new RasterImageListItem();
		item.Ctor(Load(Path.Combine(dir, "a.png")), 1, "a");
		((IRasterImageListItemCollection)list.Items).Add((RasterImageListItem)item);
		// Assert.Same requires the item to report the list object itself, not a copy or wrapper.
		Assert.Same(list, ((IRasterImageListItem)((IRasterImageListItemCollection)list.Items).GetAt(0)).ImageList);

		IRasterThumbnailBrowser browser = new RasterThumbnailBrowser();
		browser.LoadThumbnails(dir, "*.*", RasterThumbnailBrowserLoadFlags.OnlyValidImageFiles);
		Assert.Null(((IRasterImageListItem)((IRasterImageListItemCollection)browser.Items).GetAt(0)).ImageList); // threw InvalidCastException
	}

	[Fact]
	public void Controls_AreNotSafeForUntrustedCallersOrData()
	{
		// All four controls must refuse the safe-for-scripting options in the same way.
		foreach (RalteRex.IObjectSafety control in new RalteRex.IObjectSafety[] { new RasterThumbnailBrowser(), new RasterImageList(), new RasterImageViewer(), new RasterImagePanViewer() })
		{
			Guid iid = typeof(IRasterImageList).GUID;
			int supported, enabled;
			Assert.Equal(0, control.GetInterfaceSafetyOptions(ref iid, out supported, out enabled));
			Assert.Equal(0, enabled & 3); // 1 untrusted caller, 2 untrusted data: they reported both enabled
			Assert.Equal(unchecked((int)0x80004005), control.SetInterfaceSafetyOptions(ref iid, 3, 3)); // they said S_OK
			// Clearing both options (mask 3, enabled 0) is accepted with S_OK, whereas enabling
			// them is refused with E_FAIL.
			Assert.Equal(0, control.SetInterfaceSafetyOptions(ref iid, 3, 0));
		}
	}
}
