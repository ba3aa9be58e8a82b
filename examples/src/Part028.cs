// Example for the viewer controls 028_SytaRio, the window-level dialog 026, the raster file dialogs 027_VelviBex and the
// annotation wrappers 010_LorraVan: plays a COM client (classes created by ProgId, called through their COM interfaces).
// It writes three pictures into a folder, loads one through the codecs wrapper (012) into a RasterImageViewer on a form,
// fills a RasterImageList and a RasterThumbnailBrowser from the folder, prints a page with RasterImagePrinter into a
// PrintDocument (preview controller, no printer needed), copies the image to the clipboard and pastes it back, answers the
// open, save and window-level dialogs programmatically (a timer presses their OK button), and draws an annotation container
// with a rectangle, a line and a text object over the image, saves it with AnnCodecs and loads it back.
// The COM paint members take 32-bit device-context handles, which cannot carry a 64-bit handle under Mono, so the container
// is drawn through Graphics on the toolkit object the COM class holds (TheObject). Run under Xvfb; the first argument, if
// given, is the folder to work in.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Examples
{
	public static class Part028
	{
		public static int Run(string[] args)
		{
			// Load the COM server assemblies, as registration would.
			GC.KeepAlive(typeof(PelbeTix.RasterCodecs)); GC.KeepAlive(typeof(SytaRio.RasterImageViewer)); GC.KeepAlive(typeof(LorraVan.AnnContainer));
			GC.KeepAlive(typeof(VelviBex.RasterOpenDialog)); GC.KeepAlive(typeof(VALNODEXWinFormsCommonDialogsColorInterop.RasterWindowLevelDialog));
			string dir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "part028");
			Directory.CreateDirectory(dir);
			string[] names = { "red.png", "green.png", "blue.bmp" };
			Color[] colors = { Color.Firebrick, Color.SeaGreen, Color.RoyalBlue };
			for (int i = 0; i < names.Length; i++)
				using (var picture = new Bitmap(160, 120))
				{
					using (var g = Graphics.FromImage(picture)) { g.Clear(Color.White); g.FillEllipse(new SolidBrush(colors[i]), 20, 10, 120, 100); }
					picture.Save(Path.Combine(dir, names[i]), names[i].EndsWith(".bmp") ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
				}

			var codecs = (PelbeTix.IRasterCodecs)Interaction.CreateObject("VALNODEXCodecs.RasCodecs");
			codecs.Startup();
			var image = codecs.Load(Path.Combine(dir, names[0]));

			// 027 and 026: the dialogs, answered by pressing their OK button (before the form's controls exist: Mono's file dialog
			// can hang on closing when other controls were made first). The file dialogs show a folder without pictures, and the
			// open dialog's picture is typed in by its full path: Mono's file dialog builds thumbnails of the pictures it lists on
			// a worker thread, and closing it while that thread waits for the dialog hangs.
			string shown = Directory.CreateDirectory(Path.Combine(dir, "dialogs")).FullName;
			// an earlier run's saved.jpg would make Mono's save dialog ask whether to overwrite it, and that question hangs here
			File.Delete(Path.Combine(shown, "saved.jpg"));
			var open = (VelviBex.IRasterOpenDialog)Interaction.CreateObject("VALNODEXWinFrmsCmnDlgsFl.RasOpenDlg");
			open.Ctor((PelbeTix.RasterCodecs)codecs);
			open.InitialDirectory = shown;
			Console.WriteLine("027 open dialog: {0}", Answer(() => open.ShowDialog(0), Path.Combine(dir, names[1])));
			Console.WriteLine("027 opened {0} file(s): {1}", open.OpenedFileDataCount, open.OpenedFileDataCount > 0 ? Path.GetFileName(((VelviBex.IRasterDialogFileData)open.OpenedFileData[0]).Name) : "");
			var save = (VelviBex.IRasterSaveDialog)Interaction.CreateObject("VALNODEXWinFrmsCmnDlgsFl.RasSvDlg");
			save.Ctor((PelbeTix.RasterCodecs)codecs);
			save.InitialDirectory = shown; save.FileName = "saved.jpg"; save.Image = image; save.AutoProcess = true;
			Console.WriteLine("027 save dialog: {0}, {1} as {2}, {3} bpp; written: {4}", Answer(() => save.ShowDialog(0)), Path.GetFileName(save.FileName), save.Format, save.BitsPerPixel, File.Exists(Path.Combine(shown, "saved.jpg")));
			var level = (VALNODEXWinFormsCommonDialogsColorInterop.IRasterWindowLevelDialog)Interaction.CreateObject("VALNODEXWinFrmsCmnDlgsClr.RasWndLevelDlg");
			level.Image = image; level.Low = 64; level.High = 192; level.AutoProcess = false;
			Console.WriteLine("026 window-level dialog: {0}, lookup table of {1} entries", Answer(() => level.ShowDialog(0)), level.LookupTableCount);

			var form = new Form { Text = "Part 028", ClientSize = new Size(800, 520) };
			var viewer = (SytaRio.IRasterImageViewer)Interaction.CreateObject("VALNODEXWinFrms.RasImgViewer");
			var list = (SytaRio.IRasterImageList)Interaction.CreateObject("VALNODEXWinFrms.RasImgLst");
			var browser = (SytaRio.IRasterThumbnailBrowser)Interaction.CreateObject("VALNODEXWinFrms.RasThumbnailBrowser");
			var viewerControl = viewer.ToControl();
			viewerControl.SetBounds(0, 0, 400, 320);
			((Control)list).SetBounds(400, 0, 400, 320);
			((Control)browser).SetBounds(0, 320, 800, 200);
			form.Controls.AddRange(new[] { viewerControl, (Control)list, (Control)browser });
			viewer.SizeMode = RalteRex.RasterPaintSizeMode.Fit;
			viewer.HorizontalAlignMode = RalteRex.RasterPaintAlignMode.Center;
			viewer.VerticalAlignMode = RalteRex.RasterPaintAlignMode.Center;
			viewer.Image = image;
			Console.WriteLine("028 viewer shows {0} x {1}, scale {2:0.00}", viewer.ImageSize.Width, viewer.ImageSize.Height, viewer.CurrentXScaleFactor);

			foreach (var name in names)
			{
				var item = (SytaRio.IRasterImageListItem)Interaction.CreateObject("VALNODEXWinFrms.RasImgLstItem");
				item.Ctor(codecs.Load(Path.Combine(dir, name)), 1, name);
				((SytaRio.IRasterImageListItemCollection)list.Items).Add((SytaRio.RasterImageListItem)item);
			}
			Console.WriteLine("028 image list holds {0} items", ((SytaRio.IRasterImageListItemCollection)list.Items).Count);
			browser.LoadThumbnails(dir, "*.png;*.bmp", SytaRio.RasterThumbnailBrowserLoadFlags.Block);
			Console.WriteLine("028 thumbnail browser loaded {0} thumbnails", ((SytaRio.IRasterImageListItemCollection)browser.Items).Count);

			// 010: an annotation container with a rectangle, a line and a text object, laid over the image.
			var container = (LorraVan.IAnnContainer)Interaction.CreateObject("JalraVia.AnnContainer");
			var rect = (LorraVan.IAnnRectangleObject)Interaction.CreateObject("JalraVia.AnnRectObj");
			var bounds = (LorraVan.IAnnRectangle)Interaction.CreateObject("JalraVia.AnnRect");
			bounds.Ctor(20, 15, 100, 60);
			rect.Bounds = (LorraVan.AnnRectangle)bounds;
			var line = (LorraVan.IAnnLineObject)Interaction.CreateObject("JalraVia.AnnLineObj");
			line.StartPoint = Point(10, 110); line.EndPoint = Point(150, 10);
			var text = (LorraVan.IAnnTextObject)Interaction.CreateObject("JalraVia.AnnTxtObj");
			var textBounds = (LorraVan.IAnnRectangle)Interaction.CreateObject("JalraVia.AnnRect");
			textBounds.Ctor(30, 80, 120, 30);
			text.AnnRectangleObject.Bounds = (LorraVan.AnnRectangle)textBounds;
			text.Text = "Befund";
			container.ObjectsCount = 3;
			container.Objects[0] = (LorraVan.AnnObject)rect.AnnObject; container.Objects[1] = (LorraVan.AnnObject)line.AnnObject; container.Objects[2] = (LorraVan.AnnObject)text.AnnRectangleObject.AnnObject;
			var annFile = Path.Combine(dir, "annotations.xml");
			var annCodecs = (LorraVan.IAnnCodecs)Interaction.CreateObject("JalraVia.AnnCodecs");
			annCodecs.Save(annFile, (LorraVan.AnnContainer)container, LorraVan.AnnCodecsFormat.Xml, 1, LorraVan.AnnCodecsSavePageMode.Overwrite);
			var loaded = (LorraVan.IAnnContainer)Interaction.CreateObject("JalraVia.AnnContainer");
			annCodecs.Load(annFile, (LorraVan.AnnContainer)loaded, 1);
			Console.WriteLine("010 saved {0} objects to {1} and loaded back {2}: {3}", container.ObjectsCount, Path.GetFileName(annFile), loaded.ObjectsCount,
				string.Join(", ", Enumerable.Range(0, loaded.ObjectsCount).Select(i => ((Leadtools.Annotations.AnnObject)loaded.Objects[i].TheObject).GetType().Name)));
			var toolkitViewer = (Leadtools.WinForms.RasterImageViewer)viewerControl;
			var drawn = (Leadtools.Annotations.AnnContainer)((LorraVan.AnnContainer)loaded).TheObject;
			toolkitViewer.PostImagePaint += (s, e) => { drawn.Transform = toolkitViewer.Transform; drawn.Draw(e.Graphics); };

			// 028: print the image page into a PrintDocument (the preview controller renders it to a bitmap).
			var printer = (SytaRio.IRasterImagePrinter)Interaction.CreateObject("VALNODEXWinFrms.RasImgPrner");
			printer.SizeMode = RalteRex.RasterPaintSizeMode.Fit;
			try { printer.PrintImage("", image, 1); } catch (Exception e) { Console.WriteLine("028 PrintImage: no printer on this machine ({0})", e.GetType().Name); }
			// Mono's PrintDocument refuses to start without an installed printer, so the page event it would raise is raised here
			// with a page-sized bitmap as the printer's Graphics (8.5 x 11 inch at 100 units an inch, 1 inch margins).
			using (var page = new Bitmap(850, 1100))
			{
				using (var g = Graphics.FromImage(page))
				{
					g.Clear(Color.White);
					((SytaRio.RasterImagePrinter)printer).PrintPage(new PrintDocument(), new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
				}
				Console.WriteLine("028 printed page {0} x {1}, pixel at the image centre: {2}", page.Width, page.Height, page.GetPixel(425, 550));
			}

			// 028: clipboard copy and paste.
			var clipboard = (SytaRio.IRasterClipboard)Interaction.CreateObject("VALNODEXWinFrms.RasClipboard");
			clipboard.Copy(0, image, SytaRio.RasterClipboardCopyFlags.Empty | SytaRio.RasterClipboardCopyFlags.Dib);
			var pasted = clipboard.IsReady ? (RalteRex.IRasterImage)clipboard.Paste(0) : null;
			Console.WriteLine("028 clipboard ready: {0}, pasted {1}", clipboard.IsReady, pasted == null ? "nothing" : pasted.Width + " x " + pasted.Height);

			// Show the form for a few seconds (long enough for a screenshot of the display), then close it.
			form.Shown += (s, e) =>
			{
				var timer = new Timer { Interval = 4000 };
				timer.Tick += (s2, e2) => { timer.Stop(); form.Close(); };
				timer.Start();
			};
			Application.Run(form);
			return 0;
		}

		private static LorraVan.AnnPoint Point(float x, float y)
		{
			var p = (LorraVan.IAnnPoint)Interaction.CreateObject("JalraVia.AnnPt");
			p.Ctor(x, y);
			return (LorraVan.AnnPoint)p;
		}

		/// <summary>Shows a modal dialog and presses its accept button (Open/Save/OK) once it is up, after typing
		/// <paramref name="typed"/> into a file dialog's file name box if given.</summary>
		private static DialogResult Answer(Func<DialogResult> show, string typed = null)
		{
			var timer = new Timer { Interval = 1500 };
			timer.Tick += (s, e) =>
			{
				var dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
				var button = dialog == null ? null : dialog.AcceptButton;
				if (button == null) return;
				timer.Stop();
				if (typed != null) FileNameBox(dialog).Text = typed;
				button.PerformClick();
			};
			timer.Start();
			try { return show(); } finally { timer.Stop(); }
		}

		private static ComboBox FileNameBox(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				var box = c as ComboBox;
				if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown) return box;
				box = FileNameBox(c);
				if (box != null) return box;
			}
			return null;
		}
	}
}
