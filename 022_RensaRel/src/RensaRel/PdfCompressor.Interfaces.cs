/*
 * Declares the COM-visible contract of a PDF compressor. The compressor takes RasterImage pages,
 * with optional segmentation options and compression settings, and writes to an output file name.
 * Segment information is reached through an indexed property, and a segment event can cancel
 * processing. Each interface and the enum carry a fixed GUID and each member a fixed DispId; COM
 * clients bind to these, so the values must stay stable.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace RensaRel
{
	#region PdfCompressor Interfaces

	[Guid("0165029E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisibleAttribute(true)]
	public interface IPdfCompressor
	{
		/// <summary>
		/// IDispatch cannot tell overloads apart by their parameters, so the two Insert overloads
		/// get separate DispIds 1 and 2, and late-bound clients reach them by those numbers.
		/// </summary>
		[DispId(1)]
		void Insert(RasterImage image);
		[DispId(2)]
		void Insert(RasterImage image,
			PdfCompressorOptions options);
		[DispId(3)]
		void SetCompression(PdfCompressorCompressionTypes CompressionTypes);
		[DispId(4)]
		void Write(string outputFileName);
		[DispId(5)]
		void InsertSegments(RasterImage image,
			bool isThereBackGround,
			RasterColor backgroundColor);
		/// <summary>
		/// Dispose is exposed here as an ordinary dispatch member rather than through an inherited
		/// IDisposable, so COM clients reach it by DispId 6.
		/// </summary>
		[DispId(6)]
		void Dispose();
		[DispId(7)]
		void EnableEvent(PdfCompressorEventsIDs EventNameStringId);
		[DispId(8)]
		void DisableEvent(PdfCompressorEventsIDs EventNameStringId);
		[DispId(9)]
		IPdfCompressorSegmentsInfoIndexProperty SegmentsInfo {get;}
		[DispId(10)]
		int SegmentsInfoCount {get;set;}
	}

	#endregion

	#region PdfCompressor Interfaces related to PdfCompressorSegmentsInfo

	[Guid("016502A2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisibleAttribute(true)]
	public interface IPdfCompressorSegmentsInfo
	{
		[DispId(2)]
		int ValidColors {get;set;}
		[DispId(3)]
		IRasterColorIndexProperty Colors {get ;}
		[DispId(4)]
		SegmentTypeFlags Type {get;set;}
		[DispId(5)]
		Rectangle Rectangle {get;set;}
		[DispId(6)]
		int ColorsCount {get;set;}
	}

	/// <summary>
	/// Unlike the other interfaces, this one is dual, so clients can bind through the vtable as
	/// well as by DispId, which makes member order part of the contract too.
	/// </summary>
	[Guid("01650236-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisibleAttribute(true)]
	public interface IPdfCompressorSegmentsInfoIndexProperty
	{
		[DispId(1)]
		PdfCompressorSegmentsInfo this[int Index] 
		{
			get;
			set;
		}
		/// <summary>
		/// CopyFrom takes an array of the concrete PdfCompressorSegmentsInfo type, while CopyTo
		/// takes an array of the IPdfCompressorSegmentsInfo interface type; both pass the array by
		/// ref.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref PdfCompressorSegmentsInfo[] source,
			int sourceIndex,
			int destinationIndex,
			int length);
		[DispId(3)]
		void CopyTo(ref IPdfCompressorSegmentsInfo[] destination,
			int sourceIndex,
			int destinationIndex,
			int length);
	}
	#endregion

	#region PdfCompressor Interfaces Related to PdfCompressorCompressionTypes

	[Guid("0165029F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisibleAttribute(true)]
	public interface IPdfCompressorCompressionTypes
	{
		[DispId(1)]
		EnabledCompressionsFlags Flags {get;set;}
		[DispId(2)]
		int QFactor {get;set;}
		[DispId(3)]
		PdfCompressorPictureCompression CompPicture {get;set;}
		[DispId(4)]
		PdfCompressor2BitCompression Comp2Bit {get;set;}
		[DispId(5)]
		PdfCompressor1BitCompression Comp1Bit {get;set;}
		[DispId(6)]
		PdfCompressorCompressionTypes Empty {get;}
	}

	[Guid("01652138-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ComVisibleAttribute(true)]
	public enum EnabledCompressionsFlags : int 
	{
			/// <summary>
			/// The values are distinct bits so they can be combined: EnableOneBit | EnablePicture
			/// is 0x1 | 0x4 = 0x5, and None (0) sets no bit.
			/// </summary>
			None			=0x0,
			EnableOneBit	=0x1,
			EnableTwoBit	=0x2,
			EnablePicture	=0x4,
	}

	#endregion

	#region PdfCompressor Interfaces Related to PdfCompressorOptions

	[Guid("016502A0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisibleAttribute(true)]
	public interface IPdfCompressorOptions
	{
		[DispId(1)]
		SegmentationOptionsFlags Flags {get;set;}
		[DispId(2)]
		int CombineThreshold {get;set;}
		[DispId(3)]
		int BackGroundThreshold {get;set;}
		[DispId(4)]
		int ColorThreshold {get;set;}
		[DispId(5)]
		int SegmentQuality {get;set;}
		[DispId(6)]
		int CleanSize {get;set;}
		[DispId(7)]
		PdfCompressorOutputQuality OutputQuality {get;set;}
		[DispId(8)]
		PdfCompressorImageQuality ImageQuality {get;set;}
		[DispId(9)]
		PdfCompressorOptions Empty {get;}
	}

	#endregion

	#region PdfCompressor internal Event Interface

	[Guid("0165029D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisibleAttribute(true)]
	public interface IPdfCompressorEvents
	{
		/// <summary>
		/// cancel is passed by ref, so a value the handler assigns is visible to the caller once
		/// the call returns.
		/// </summary>
		[DispId(1)]
		void OnSegmentImage(ref bool cancel,
			PdfCompressorSegmentsInfo segment,
			int page);
	}

	#endregion

}
