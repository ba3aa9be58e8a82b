/*
 * Declares the COM-facing contract of an image optimizer: dispatch interfaces for the optimizer,
 * its per-file directory data, its event sink and its options, plus the enums and delegates they
 * use. All four interfaces are IDispatch-only, so late-bound clients reach members by DispId
 * number, not by member order. Events are switched one at a time through EnableEvent and
 * DisableEvent, which take an ImageOptimizerEventsIDs value.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageOptimizationInterop
{
	/// <summary>
	/// Each Guid gives its interface or enum a fixed COM identity, so changing one leaves
	/// registered clients and type libraries pointing at an identity that no longer matches.
	/// </summary>
	[Guid("01650123-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface IImageOptimizer
	{
		/// <summary>
		/// Each DispId is the number an IDispatch caller invokes, so renumbering or reusing one
		/// sends existing late-bound calls to a different member.
		/// </summary>
		[DispId(2)]
		void OptimizeBuffer(int offset, int length, PelbeTix.RasterCodecs codecs, ImageOptimizerOptions options);

		[DispId(4)]
		void OptimizeDirectory(PelbeTix.RasterCodecs codecs, string inputDirectory, string outputDirectory, ImageOptimizerOptions options, string fileExtensions, bool includeSubDirectories);

		[DispId(5)]
		RalteRex.IByteIndexProperty OptimizedBuffer { get; }

		[DispId(6)]
		int OptimizedBufferCount { get; set; }

		[DispId(7)]
		RalteRex.IByteIndexProperty BufferToOptimize { get; }

		[DispId(8)]
		int BufferToOptimizeCount { get; set; }

		[DispId(9)]
		void EnableEvent(ImageOptimizerEventsIDs EventNameStringId);

		[DispId(10)]
		void DisableEvent(ImageOptimizerEventsIDs EventNameStringId);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	[Guid("01650125-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IImageOptimizerDirectoryData
	{
		[DispId(2)]
		bool SkipImage { get; set; }

		[DispId(3)]
		ImageOptimizerOptions Options { get; set; }

		[DispId(4)]
		PelbeTix.CodecsImageInfo ImageInfo { get; }

		[DispId(5)]
		int TotalFolderFilesCount { get; }

		[DispId(6)]
		int TotalPercent { get; }

		[DispId(7)]
		int FilePercent { get; }

		[DispId(8)]
		ImageOptimizerDirectoryStatus Status { get; }

		[DispId(9)]
		string OutputFileName { get; }

		[DispId(10)]
		string InputFileName { get; }
	}

	[Guid("0165033E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface IImageOptimizerEvents
	{
		[DispId(1)]
		void OnProgress(int percent);

		[DispId(2)]
		void OnImageOptimizerDirectory(ImageOptimizerDirectoryData data);
	}

	[Guid("01650126-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IImageOptimizerOptions
	{
		[DispId(1)]
		bool PickSamePalette { get; set; }

		[DispId(2)]
		int Distance { get; set; }

		[DispId(3)]
		int Percent { get; set; }

		[DispId(4)]
		ImageOptimizerJpegColorSpace JpegColorSpace { get; set; }

		[DispId(5)]
		int PngQualityFactor { get; set; }

		[DispId(6)]
		int JpegQualityFactor { get; set; }

		[DispId(7)]
		ImageOptimizerOptions Default { get; }
	}

	public delegate void ImageOptimizerDirectoryDelegate(ImageOptimizerDirectoryData data);

	[ComVisible(true)]
	[Guid("0165206F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public enum ImageOptimizerDirectoryStatus : int
	{
		/// <summary>
		/// Values are explicit, so COM clients see 2 and 3. A member added after OptimizingImage
		/// without a value would get 4.
		/// </summary>
		PreOptimizingImage = 2,
		OptimizingImage = 3
	}

	[Guid("01652214-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum ImageOptimizerEventsIDs : int
	{
		/// <summary>
		/// These numbers pair 0 with OnProgress and 1 with OnImageOptimizerDirectory by name, while
		/// the DispIds of those methods in IImageOptimizerEvents are 1 and 2.
		/// </summary>
		OnProgress = 0,
		OnImageOptimizerDirectory = 1
	}

	[Guid("01652070-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisible(true)]
	public enum ImageOptimizerJpegColorSpace : int
	{
		JpegColorSpace411 = 0,
		JpegColorSpace422 = 1
	}

	public delegate void ImageOptimizerProgressDelegate(int percent);
}
