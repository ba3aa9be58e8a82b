// Example for the seven toolkit wrappers 011_VALNODEXBarcodeInterop (barcodes), 014_VALNODEXImageOptimizationInterop (image
// optimizer), 020_SelnoFen (JPEG 2000), 021_VALNODEXMrcInterop (MRC segmentation), 022_RensaRel (PDF compressor), 023_FensaNia
// (screen capture) and 025_VALNODEXTwainInterop (TWAIN): plays a COM client that creates each engine by its ProgId and does one
// job with it. The files go into the folder given as the first argument (default: part011 in the temporary folder). The screen
// capture needs an X display (run under xvfb-run); the TWAIN source is the toolkit stand-in's drawn page. Barcodes, JPEG 2000
// and PDF saving are locked features of the toolkit (no licence), so those steps print the refusal.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Microsoft.VisualBasic;

namespace Examples
{
	/// <summary>
	/// Acts as a COM client for seven imaging engines and runs one job with each in turn, printing
	/// what comes back. Each engine, data object and option object is created by ProgId through
	/// Interaction.CreateObject and cast to interop interfaces, or to classes where a member takes
	/// the class type. Test images are GDI+ bitmaps drawn in memory and wrapped by MakeImage. Steps
	/// expected to throw run through Refused, so the run goes on after them. A single RasterCodecs
	/// object serves the optimiser, JPEG 2000 and MRC steps. Every event handler is attached before
	/// EnableEvent is called for its ID.
	/// </summary>
	public static class Part011
	{
		/// <summary>
		/// Draws on a white 24-bit bitmap, passes it to the raster image's Ctor while it still
		/// exists, then disposes it. The interface is cast back to the class because the engines
		/// take RasterImage.
		/// </summary>
		private static RalteRex.RasterImage MakeImage(int width, int height, Action<Graphics> draw)
		{
			var image = (RalteRex.IRasterImage)Interaction.CreateObject("RalteRex.RasImg");
			using (var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
			{
				using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); draw(g); }
				image.Ctor(bmp);
			}
			return (RalteRex.RasterImage)image;
		}

		/// <summary>
		/// Builds a rectangle property by property. Rect(20, 20, 280, 80), for example, covers x
		/// from 20 to 300 and y from 20 to 100.
		/// </summary>
		private static RalteRex.Rectangle Rect(int x, int y, int width, int height)
		{
			var rect = (RalteRex.Rectangle)Interaction.CreateObject("RalteRex.Rectangle");
			rect.X = x; rect.Y = y; rect.Width = width; rect.Height = height;
			return rect;
		}

		/// <summary>
		/// Prints "was not refused" when the job runs through. Otherwise it prints the exception's
		/// type and message and never rethrows, so later steps still run.
		/// </summary>
		private static void Refused(string part, Action job)
		{
			try { job(); Console.WriteLine("{0} was not refused", part); }
			catch (Exception e) { Console.WriteLine("{0} refused: {1} {2}", part, e.GetType().Name, e.Message); }
		}

		public static int Run(string[] args)
		{
			// Load the COM server assemblies, as registration would.
			GC.KeepAlive(typeof(RalteRex.RasterImage)); GC.KeepAlive(typeof(PelbeTix.RasterCodecs)); GC.KeepAlive(typeof(VALNODEXBarcodeInterop.BarcodeEngine));
			GC.KeepAlive(typeof(VALNODEXImageOptimizationInterop.ImageOptimizer)); GC.KeepAlive(typeof(SelnoFen.Jpeg2000Engine)); GC.KeepAlive(typeof(VALNODEXMrcInterop.MrcSegmenter));
			GC.KeepAlive(typeof(RensaRel.PdfCompressor)); GC.KeepAlive(typeof(FensaNia.ScreenCaptureEngine)); GC.KeepAlive(typeof(VALNODEXTwainInterop.TwainSession));
			// The folder is created whether or not it was passed in, and existing files in it are
			// overwritten.
			string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "part011");
			Directory.CreateDirectory(folder);
			// This codecs object is passed to the optimiser, the JPEG 2000 engine and the MRC
			// segmenter below.
			var codecs = (PelbeTix.RasterCodecs)Interaction.CreateObject("VALNODEXCodecs.RasCodecs");

			// 011: write a Code 128 barcode into an image, then read it back (both refused: barcodes are locked).
			var page = MakeImage(320, 120, g => { });
			// The engine is started for one-dimensional barcodes only, which covers the Code 128
			// search type set below.
			var barcodes = (VALNODEXBarcodeInterop.IBarcodeEngine)Interaction.CreateObject("VALNODEXBarcode.BarcodeEngine");
			barcodes.Startup(VALNODEXBarcodeInterop.BarcodeMajorTypeFlags.Barcodes1d);
			var data = (VALNODEXBarcodeInterop.IBarcodeData)Interaction.CreateObject("VALNODEXBarcode.BarcodeData");
			byte[] text = Encoding.ASCII.GetBytes("PAT-4711");
			// The count is set before the bytes are written by index. The optimiser buffer and the
			// XML box below are filled the same way.
			data.DataCount = text.Length;
			for (int i = 0; i < text.Length; i++) data.Data[i] = text[i];
			data.Barcode1dSearchType = VALNODEXBarcodeInterop.Barcode1dSearchTypeFlags.Barcode1dCode128;
			// The barcode area lies inside the 320 x 120 blank page made above.
			data.Location = Rect(20, 20, 280, 80);
			var code1d = (VALNODEXBarcodeInterop.Barcode1d)Interaction.CreateObject("VALNODEXBarcode.Barcode1d");
			Refused("011 barcode write", () => barcodes.Write(page, (VALNODEXBarcodeInterop.BarcodeData)data, (VALNODEXBarcodeInterop.BarcodeColor)Interaction.CreateObject("VALNODEXBarcode.BarcodeClr"),
				VALNODEXBarcodeInterop.BarcodeWriteFlags.None, code1d, null, null, null, Rect(0, 0, 280, 80)));
			// Sets the search type on the engine for the read, in addition to the one on the data
			// object used for the write.
			barcodes.Barcode1dSearchType = VALNODEXBarcodeInterop.Barcode1dSearchTypeFlags.Barcode1dCode128;
			Refused("011 barcode read", () => barcodes.Read(page, Rect(0, 0, 0, 0), VALNODEXBarcodeInterop.BarcodeUnit.ScanlinesPerPixels, VALNODEXBarcodeInterop.BarcodeReadFlags.None, 0, code1d, null, null));
			// Shuts the engine down after both refusals, which Refused caught.
			barcodes.Shutdown();

			// 014: optimise a PNG buffer, then a folder of PNG files.
			byte[] png;
			// Makes a small PNG in memory, a navy ellipse on white, which becomes both the buffer
			// input and the two input files.
			using (var bmp = new Bitmap(64, 48)) using (var ms = new MemoryStream())
			{
				using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillEllipse(Brushes.Navy, 4, 4, 56, 40); }
				bmp.Save(ms, ImageFormat.Png);
				png = ms.ToArray();
			}
			var optimizer = (VALNODEXImageOptimizationInterop.IImageOptimizer)Interaction.CreateObject("VALNODEXImgOptimization.ImgOpt");
			var options = ((VALNODEXImageOptimizationInterop.IImageOptimizerOptions)Interaction.CreateObject("VALNODEXImgOptimization.ImgOptOpts")).Default;
			optimizer.BufferToOptimizeCount = png.Length;
			for (int i = 0; i < png.Length; i++) optimizer.BufferToOptimize[i] = png[i];
			// Optimises the whole buffer, from offset 0 over png.Length bytes, with the default
			// options.
			optimizer.OptimizeBuffer(0, png.Length, codecs, options);
			// Compares the input length with the engine's OptimizedBufferCount.
			Console.WriteLine("014 buffer of {0} bytes optimised into {1} bytes", png.Length, optimizer.OptimizedBufferCount);
			string input = Path.Combine(folder, "optimize_in"), output = Path.Combine(folder, "optimize_out");
			Directory.CreateDirectory(input); Directory.CreateDirectory(output);
			// Two identical files are written, so the directory run raises its event once for each
			// of them.
			File.WriteAllBytes(Path.Combine(input, "scan1.png"), png);
			File.WriteAllBytes(Path.Combine(input, "scan2.png"), png);
			((VALNODEXImageOptimizationInterop.ImageOptimizer)optimizer).OnImageOptimizerDirectory += d =>
			{
				// The event hands over an object that is read through its directory-data
				// interface.
				var file = (VALNODEXImageOptimizationInterop.IImageOptimizerDirectoryData)d;
				Console.WriteLine("014   {0}: {1} -> {2}", file.Status, Path.GetFileName(file.InputFileName), file.OutputFileName);
			};
			// Enabled after attaching the handler and before OptimizeDirectory, so the directory
			// run's events reach the handler.
			optimizer.EnableEvent(VALNODEXImageOptimizationInterop.ImageOptimizerEventsIDs.OnImageOptimizerDirectory);
			optimizer.OptimizeDirectory(codecs, input, output, options, "png", false);

			// 020: save an image as JPEG 2000 with an XML box, load it (both refused: JPEG 2000 is locked).
			var jpeg2000 = (SelnoFen.IJpeg2000Engine)Interaction.CreateObject("SelnoFen.Jpeg2000Engine");
			byte[] xml = Encoding.UTF8.GetBytes("<study patient=\"4711\"/>");
			// One box is requested before it is fetched by index and filled.
			jpeg2000.XmlBoxesCount = 1;
			SelnoFen.IXmlBox box = jpeg2000.XmlBoxes[0];
			box.DataCount = xml.Length;
			for (int i = 0; i < xml.Length; i++) box.Data[i] = xml[i];
			// Hands the boxes over for the format that the Save call below also uses.
			jpeg2000.SetXmlBoxes(SelnoFen.Jpeg2000FileFormat.LeadJp2);
			string jp2 = Path.Combine(folder, "study.jp2");
			Refused("020 JPEG 2000 save", () => jpeg2000.Save(codecs, jp2, MakeImage(48, 32, g => g.FillRectangle(Brushes.Red, 8, 8, 16, 16)), SelnoFen.Jpeg2000FileFormat.LeadJp2, 24, 20));
			// Loads the path Save was given, whether or not the refused save wrote it.
			Refused("020 JPEG 2000 load", () => jpeg2000.Load(codecs, jp2, 0, PelbeTix.CodecsLoadByteOrder.Bgr));

			// 021: segment a page into background and text, list the segments, save the MRC file and load it again.
			var document = MakeImage(200, 100, g => { g.FillRectangle(Brushes.Black, 20, 20, 150, 8); g.FillRectangle(Brushes.Black, 20, 60, 100, 8); });
			var segmenter = (VALNODEXMrcInterop.IMrcSegmenter)Interaction.CreateObject("VALNODEXMrc.MrcSegmenter");
			// Each colour is created empty and then given its red, green and blue values through
			// Ctor.
			var white = (RalteRex.IRasterColor)Interaction.CreateObject("RalteRex.RasClr"); white.Ctor(255, 255, 255);
			var black = (RalteRex.IRasterColor)Interaction.CreateObject("RalteRex.RasClr"); black.Ctor(0, 0, 0);
			segmenter.Ctor(document, (RalteRex.RasterColor)white, (RalteRex.RasterColor)black);
			var segmentOptions = (VALNODEXMrcInterop.IMrcSegmentImageOptions)Interaction.CreateObject("VALNODEXMrc.MrcSegmentImgOpts");
			segmentOptions.Ctor(4, 50, 30, 128, 50, VALNODEXMrcInterop.MrcSegmentImageFlags.SegmentWithBackground);
			// Segments the same page the segmenter was constructed with: two black bars on white.
			segmenter.SegmentImage(document, (VALNODEXMrcInterop.MrcSegmentImageOptions)segmentOptions);
			((VALNODEXMrcInterop.MrcSegmenter)segmenter).OnEnumerateSegments += (s, d, id) =>
				Console.WriteLine("021   segment {0}: {1} at {2}", id, ((VALNODEXMrcInterop.IMrcSegmentData)d).SegmentType, ((VALNODEXMrcInterop.IMrcSegmentData)d).ImageSegment.ToRectangle());
			segmenter.EnableEvent(VALNODEXMrcInterop.MrcSegmenterEventsIDs.OnEnumerateSegments);
			// Enumeration runs after the handler is attached and the event enabled, so each
			// segment is printed with its ID, type and rectangle.
			segmenter.EnumerateSegments();
			var compression = (VALNODEXMrcInterop.IMrcCompressionOptions)Interaction.CreateObject("VALNODEXMrc.MrccmprsionOpts");
			compression.Ctor(VALNODEXMrcInterop.MrcMaskCompression.Jbig, VALNODEXMrcInterop.MrcPictureCompression.Jpeg, 50, VALNODEXMrcInterop.MrcGrayscaleCompression2BitCoder.Jbig2,
				VALNODEXMrcInterop.MrcGrayscaleCompression8BitCoder.GrayscaleJpeg, 50, VALNODEXMrcInterop.MrcTextCompression2BitCoder.Jbig2Bit);
			string mrc = Path.Combine(folder, "document.mrc");
			// Saves with the compression options just built and the shared codecs, then reads the
			// file back.
			segmenter.SaveImage(document, mrc, VALNODEXMrcInterop.MrcImageFormat.Mrc, (VALNODEXMrcInterop.MrcCompressionOptions)compression, codecs);
			// Loads page number 1, the first page as numbered here, and prints its size next to
			// the file's page count.
			var mrcPage = (RalteRex.IRasterImage)segmenter.LoadImage(mrc, 1);
			Console.WriteLine("021 {0}: {1} page(s), page 1 is {2} x {3}", Path.GetFileName(mrc), segmenter.GetPagesCount(mrc), mrcPage.Width, mrcPage.Height);

			// 022: compress a page into a PDF (refused: PDF saving is locked).
			var pdf = (RensaRel.IPdfCompressor)Interaction.CreateObject("VALNODEXPdf.Pdfcmprsor");
			Refused("022 PDF insert", () => pdf.Insert(document));
			Refused("022 PDF write", () => pdf.Write(Path.Combine(folder, "compressed.pdf")));
			// Disposes the compressor after both refused calls.
			pdf.Dispose();

			// 023: capture the screen.
			var capture = (FensaNia.IScreenCaptureEngine)Interaction.CreateObject("VALNODEXScreenCapture.ScreenCaptureEngine");
			// The engine is started before the capture and shut down right after it.
			capture.Startup();
			((FensaNia.ScreenCaptureEngine)capture).OnCaptureInformation += (ref bool cancel, FensaNia.ScreenCaptureInformation info, RalteRex.RasterImage img) =>
				Console.WriteLine("023   OnCaptureInformation: area {0}", ((FensaNia.IScreenCaptureInformation)info).Area.ToRectangle());
			capture.EnableEvent(FensaNia.ScreenCaptureEngineEventsIDs.OnCaptureInformation);
			// Passes a fresh information object created by ProgId. The handler above prints the
			// captured area.
			var screen = (RalteRex.IRasterImage)capture.CaptureFullScreen((FensaNia.ScreenCaptureInformation)Interaction.CreateObject("VALNODEXScreenCapture.ScreenCaptureInfo"));
			capture.Shutdown();
			Console.WriteLine("023 captured the screen: {0} x {1}, {2} bits per pixel", screen.Width, screen.Height, screen.BitsPerPixel);

			// 025: acquire a page from the TWAIN source through the acquire event.
			var twain = (VALNODEXTwainInterop.ITwainSession)Interaction.CreateObject("VALNODEXTwain.TwainSession");
			twain.Startup(0, "syriRia", "Examples", "1.0", "Part011", VALNODEXTwainInterop.TwainStartupFlags.None);
			twain.SelectSource(null);
			// Source information is queried before the selected source's name is read.
			twain.QuerySourceInformation();
			Console.WriteLine("025 source: {0}", twain.SelectedSourceName());
			((VALNODEXTwainInterop.TwainSession)twain).OnAcquirePage += (ref bool cancel, RalteRex.RasterImage image) =>
				Console.WriteLine("025   OnAcquirePage: {0} x {1} page at {2} dpi", ((RalteRex.IRasterImage)image).Width, ((RalteRex.IRasterImage)image).Height, ((RalteRex.IRasterImage)image).XResolution);
			twain.EnableEvent(VALNODEXTwainInterop.TwainSessionEventsIDs.OnAcquirePage);
			// Prints Acquire's return value. Each page acquired arrives at OnAcquirePage first,
			// which prints its size and resolution.
			Console.WriteLine("025 Acquire: {0}", twain.Acquire(VALNODEXTwainInterop.TwainUserInterfaceFlags.None));
			// Shuts the session down after the acquisition, and the run ends with exit code 0.
			twain.Shutdown();
			return 0;
		}
	}
}
