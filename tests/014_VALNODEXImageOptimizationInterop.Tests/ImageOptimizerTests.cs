// Tests of 014_VALNODEXImageOptimizationInterop (image optimizer wrapper) as a COM client uses it: a buffer is optimised and comes
// back re-encoded; a folder is optimised into another; the per-file event reaches the client once enabled.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using VALNODEXImageOptimizationInterop;
using Xunit;

public class ImageOptimizerTests
{
	/// <summary>
	/// Returns PNG bytes of a white image with a navy ellipse inset by two pixels on each side.
	/// </summary>
	private static byte[] Png(int width, int height)
	{
		using (var bmp = new Bitmap(width, height))
		using (var ms = new MemoryStream())
		{
			using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillEllipse(Brushes.Navy, 2, 2, width - 4, height - 4); }
			bmp.Save(ms, ImageFormat.Png);
			return ms.ToArray();
		}
	}

	/// <summary>
	/// Each call creates new options and returns their Default.
	/// </summary>
	private static ImageOptimizerOptions Options() { return ((IImageOptimizerOptions)new ImageOptimizerOptions()).Default; }

	/// <summary>
	/// Fixed names are reused across runs, so any folder left from before is deleted first and the
	/// output checks see only this run's files.
	/// </summary>
	private static string Folder(string name)
	{
		string dir = Path.Combine(Path.GetTempPath(), "h16_014_" + name);
		if (Directory.Exists(dir)) Directory.Delete(dir, true);
		Directory.CreateDirectory(dir);
		return dir;
	}

	[Fact]
	public void OptimizeBuffer_ReturnsTheImageReEncoded()
	{
		byte[] input = Png(40, 30);
		IImageOptimizer optimizer = new ImageOptimizer();
		var percents = new List<int>();
		((ImageOptimizer)optimizer).OnProgress += percent => percents.Add(percent);
		optimizer.EnableEvent(ImageOptimizerEventsIDs.OnProgress);
		// The count is set before the buffer is filled, and bytes go in one by one through the
		// indexer.
		optimizer.BufferToOptimizeCount = input.Length;
		for (int i = 0; i < input.Length; i++) optimizer.BufferToOptimize[i] = input[i];
		// The whole buffer is optimised from offset 0 using a new PelbeTix codecs object.
		optimizer.OptimizeBuffer(0, input.Length, new PelbeTix.RasterCodecs(), Options());

		var output = new byte[optimizer.OptimizedBufferCount];
		for (int i = 0; i < output.Length; i++) output[i] = optimizer.OptimizedBuffer[i];
		using (var bmp = new Bitmap(new MemoryStream(output)))
		{
			Assert.Equal(ImageFormat.Png.Guid, bmp.RawFormat.Guid);
			Assert.Equal(new Size(40, 30), bmp.Size);
		}
		// Progress reaches the list because OnProgress was enabled; the run reports 0 and then
		// 100.
		Assert.Equal(new[] { 0, 100 }, percents.ToArray());
	}

	[Fact]
	public void OptimizeDirectory_WritesEachImageIntoTheOutputFolder()
	{
		string input = Folder("in"), output = Folder("out");
		File.WriteAllBytes(Path.Combine(input, "a.png"), Png(20, 20));
		File.WriteAllBytes(Path.Combine(input, "b.png"), Png(30, 10));
		// The text file must not show up in the output folder; only the two PNGs do.
		File.WriteAllText(Path.Combine(input, "notes.txt"), "not an image");
		IImageOptimizer optimizer = new ImageOptimizer();
		optimizer.OptimizeDirectory(new PelbeTix.RasterCodecs(), input, output, Options(), "png", false);
		// File names are sorted before comparing because GetFiles does not guarantee an order.
		Assert.Equal(new[] { "a.png", "b.png" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Select(Directory.GetFiles(output), Path.GetFileName), n => n)));
		// b.png must keep its own 30 by 10 size in the output.
		using (var bmp = new Bitmap(Path.Combine(output, "b.png"))) Assert.Equal(new Size(30, 10), bmp.Size);
	}

	[Fact]
	public void EnableEvent_OnImageOptimizerDirectory_ReportsEachFileToTheClient()
	{
		string input = Folder("ev_in"), output = Folder("ev_out");
		File.WriteAllBytes(Path.Combine(input, "a.png"), Png(20, 20));
		IImageOptimizer optimizer = new ImageOptimizer();
		var reports = new List<ImageOptimizerDirectoryStatus>();
		((ImageOptimizer)optimizer).OnImageOptimizerDirectory += data => reports.Add(((IImageOptimizerDirectoryData)data).Status);
		optimizer.EnableEvent(ImageOptimizerEventsIDs.OnImageOptimizerDirectory);
		// With one input file and a null extension, the client must get a pre-optimising report
		// followed by an optimising report.
		optimizer.OptimizeDirectory(new PelbeTix.RasterCodecs(), input, output, Options(), null, false);
		Assert.Equal(new[] { ImageOptimizerDirectoryStatus.PreOptimizingImage, ImageOptimizerDirectoryStatus.OptimizingImage }, reports.ToArray());
	}
}
