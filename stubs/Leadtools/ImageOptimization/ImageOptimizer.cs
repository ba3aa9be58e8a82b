// Stands in for the imaging toolkit's image optimizer (Leadtools.ImageOptimization), written from the wrapper 014 that calls it.
// Real: OptimizeBuffer loads the buffer through the given RasterCodecs and returns it re-encoded in its own format (the stand-in
// codecs' encoders; the options are kept but do not tune them); OptimizeDirectory does the same for each file of a folder
// (extension filter, sub-folders), writes the results into the output folder and reports each file before and after.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Leadtools.Codecs;

namespace Leadtools.ImageOptimization
{
	public delegate bool ImageOptimizerProgress(int percent);
	public delegate bool ImageOptimizerDirectory(ImageOptimizerDirectoryData data);

	public enum ImageOptimizerDirectoryStatus { PreOptimizingImage = 2, OptimizingImage = 3 }
	public enum ImageOptimizerJpegColorSpace { JpegColorSpace411 = 0, JpegColorSpace422 = 1 }

	public class ImageOptimizerOptions
	{
		public static ImageOptimizerOptions Default { get { return new ImageOptimizerOptions(); } }
		public bool PickSamePalette { get; set; }
		public int Distance { get; set; }
		public int Percent { get; set; } = 100;
		public ImageOptimizerJpegColorSpace JpegColorSpace { get; set; }
		public int PngQualityFactor { get; set; } = 9;
		public int JpegQualityFactor { get; set; } = 2;
	}

	public class ImageOptimizerDirectoryData
	{
		public bool SkipImage { get; set; }
		public ImageOptimizerOptions Options { get; set; }
		public CodecsImageInfo ImageInfo { get; set; }
		public int TotalFolderFilesCount { get; set; }
		public int TotalPercent { get; set; }
		public int FilePercent { get; set; }
		public ImageOptimizerDirectoryStatus Status { get; set; }
		public string OutputFileName { get; set; }
		public string InputFileName { get; set; }
	}

	public class ImageOptimizer
	{
		public byte[] OptimizeBuffer(RasterCodecs codecs, byte[] buffer, int offset, int length, ImageOptimizerOptions options, ImageOptimizerProgress progress)
		{
			if (codecs == null) codecs = new RasterCodecs();
			if (progress != null && !progress(0)) return null;
			byte[] result;
			using (var input = new MemoryStream(buffer, offset, length))
			using (var output = new MemoryStream())
			{
				RasterImageFormat format = codecs.GetInformation(input, false).Format;
				input.Position = 0;
				// Options are ignored here: the image is re-saved in the format it was read in, at
				// its own bits per pixel. The toolkit's optimizer instead applies the quality
				// factors and palette settings given in options, so output size differs from it.
				using (var image = codecs.Load(input)) codecs.Save(image, output, format, 0);
				result = output.ToArray();
			}
			if (progress != null) progress(100);
			return result;
		}

		public void OptimizeDirectory(RasterCodecs codecs, string inputDirectory, string outputDirectory, ImageOptimizerOptions options, string fileExtensions, bool includeSubDirectories, ImageOptimizerDirectory callback)
		{
			if (codecs == null) codecs = new RasterCodecs();
			var extensions = (fileExtensions ?? "").Split(new[] { '|', ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim().TrimStart('*').TrimStart('.').ToLowerInvariant()).ToList();
			var files = Directory.GetFiles(inputDirectory, "*", includeSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
				.Where(f => extensions.Count == 0 || extensions.Contains(Path.GetExtension(f).TrimStart('.').ToLowerInvariant())).OrderBy(f => f, StringComparer.Ordinal).ToList();
			for (int i = 0; i < files.Count; i++)
			{
				string input = files[i];
				string output = Path.Combine(outputDirectory, input.Substring(inputDirectory.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
				CodecsImageInfo info;
				try { info = codecs.GetInformation(input, false); }
				catch (RasterException) { continue; }
				var data = new ImageOptimizerDirectoryData { Options = options, ImageInfo = info, TotalFolderFilesCount = files.Count, TotalPercent = i * 100 / files.Count, FilePercent = 0, Status = ImageOptimizerDirectoryStatus.PreOptimizingImage, InputFileName = input, OutputFileName = output };
				if (callback != null && !callback(data)) return;
				if (data.SkipImage) continue;
				byte[] bytes = File.ReadAllBytes(input);
				byte[] optimized = OptimizeBuffer(codecs, bytes, 0, bytes.Length, data.Options ?? options, null);
				Directory.CreateDirectory(Path.GetDirectoryName(output));
				File.WriteAllBytes(output, optimized);
				data.FilePercent = 100; data.TotalPercent = (i + 1) * 100 / files.Count; data.Status = ImageOptimizerDirectoryStatus.OptimizingImage;
				if (callback != null && !callback(data)) return;
			}
		}
	}
}
