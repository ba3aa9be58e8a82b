// Stands in for the imaging toolkit's JPEG 2000 file engine (Leadtools.Jpeg2000), written from the wrapper 020 that calls it.
// RasterSupport (the toolkit's licence check) unlocks nothing, so there is no JPEG 2000 engine behind it: every file read and
// every save (Save, Load, their composite forms, boxes, frames, GML data, fragments, file information) asks RasterSupport for
// J2k and is refused with RasterException(J2kLocked). What needs no file works: the engine keeps the boxes set on it
// (SetBox(es), GetBox(es), ResetEngineBoxes), the box and option objects keep what is set on them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Leadtools.Codecs;

namespace Leadtools.Jpeg2000
{
	public enum Jpeg2000BoxType { ResolutionBox = 11, IprBox = 12, XmlBox = 13, UuidBox = 14, UuidInformationBox = 15, Mpeg7Box = 16, FreeBox = 17, BinaryFilterBox = 18, GtsoBox = 19, CompositionBox = 20, DigitalSignatureBox = 21, AssociationBox = 22, MediaDataBox = 23 }
	public enum Jpeg2000FileFormat { LeadJp2 = 163, LeadJpx = 323 }
	public enum CompositeJpxImageFormat { J2k = 164 }

	public abstract class Jpeg2000SingleBox { internal abstract Jpeg2000BoxType BoxType { get; } }
	public abstract class Jpeg2000DataBox : Jpeg2000SingleBox { public byte[] Data { get; set; } }
	public class AssociationBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.AssociationBox; } } }
	public class FreeBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.FreeBox; } } }
	public class GtsoBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.GtsoBox; } } }
	public class IprBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.IprBox; } } }
	public class MediaDataBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.MediaDataBox; } } }
	public class Mpeg7Box : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.Mpeg7Box; } } }
	public class XmlBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.XmlBox; } } }
	public class BinaryFilterBox : Jpeg2000DataBox { public UuidId FilterType { get; set; } = new UuidId(); internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.BinaryFilterBox; } } }
	public class UuidBox : Jpeg2000DataBox { public UuidId Id { get; set; } = new UuidId(); internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.UuidBox; } } }
	public class DigitalSignatureBox : Jpeg2000DataBox
	{
		public int Length { get; set; }
		public int Offset { get; set; }
		public byte PointerType { get; set; }
		public byte SignatureType { get; set; }
		internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.DigitalSignatureBox; } }
	}
	public class ResolutionBox : Jpeg2000SingleBox
	{
		public int CaptureXResolution { get; set; }
		public int CaptureYResolution { get; set; }
		public int DefaultDisplayXResolution { get; set; }
		public int DefaultDisplayYResolution { get; set; }
		internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.ResolutionBox; } }
	}
	public class UuidInformationBox : Jpeg2000SingleBox
	{
		public UuidList List { get; set; } = new UuidList();
		public UuidUrl Url { get; set; } = new UuidUrl();
		internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.UuidInformationBox; } }
	}
	public class CompositionBox : Jpeg2000SingleBox
	{
		public CompositionBoxOptions CompositionOptions { get; set; } = new CompositionBoxOptions();
		public List<InstructionSet> Instructions { get; set; } = new List<InstructionSet>();
		internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.CompositionBox; } }
	}
	public class CompositionBoxOptions
	{
		public static CompositionBoxOptions Empty { get { return new CompositionBoxOptions(); } }
		public int Height { get; set; }
		public byte Loop { get; set; }
		public int Width { get; set; }
	}
	public class InstructionSet
	{
		public List<InstructionSetParameter> Instructions { get; set; } = new List<InstructionSetParameter>();
		public int Repetition { get; set; }
		public int Tick { get; set; }
		public int Type { get; set; }
	}
	public class InstructionSetParameter
	{
		public static InstructionSetParameter Empty { get { return new InstructionSetParameter(); } }
		public int CropHeight { get; set; }
		public int CropWidth { get; set; }
		public int Height { get; set; }
		public int Life { get; set; }
		public int NextUse { get; set; }
		public byte Persist { get; set; }
		public int Width { get; set; }
		public int XCropOffset { get; set; }
		public int XOffset { get; set; }
		public int YCropOffset { get; set; }
		public int YOffset { get; set; }
	}
	public class UuidId { public static UuidId Empty { get { return new UuidId(); } } public byte[] Id { get; set; } = new byte[16]; }
	public class UuidList { public List<UuidId> Ids { get; set; } = new List<UuidId>(); }
	public class UuidUrl { public byte[] Flag { get; set; } = new byte[3]; public byte[] Location { get; set; } = new byte[0]; public byte Version { get; set; } }
	public class Fragment { public static Fragment Empty { get { return new Fragment(); } } public int CodeStreamIndex { get; set; } public int Offset { get; set; } public int UrlIndex { get; set; } }
	public class GmlElement { public static GmlElement Empty { get { return new GmlElement(); } } public byte[] Data { get; set; } public byte[] Label { get; set; } }
	public class GmlData { public List<GmlElement> Data { get; set; } = new List<GmlElement>(); }

	public class CompositeJpxImages
	{
		public CompositeJpxImageFormat ColorFormat { get; set; } = CompositeJpxImageFormat.J2k;
		public RasterImage ColorImage { get; set; }
		public CompositeJpxImageFormat OpacityFormat { get; set; } = CompositeJpxImageFormat.J2k;
		public RasterImage OpacityImage { get; set; }
		public CompositeJpxImageFormat PreOpacityFormat { get; set; } = CompositeJpxImageFormat.J2k;
		public RasterImage PreOpacityImage { get; set; }
	}

	public class BoxInformationElement
	{
		public int BoxOffset { get; set; }
		public int BoxSize { get; set; }
		public int DataOffset { get; set; }
		public int DataSize { get; set; }
	}

	public class Jpeg2000FrameInformation
	{
		public int BitsPerPixel { get; set; }
		public int[] CodeStream { get; set; }
		public int Height { get; set; }
		public int Width { get; set; }
	}

	public class Jpeg2000FileInformation
	{
		public Jpeg2000FileFormat Format { get; set; }
		public Jpeg2000FrameInformation[] Frame { get; set; }
		public BoxInformationElement[] Association { get; set; }
		public BoxInformationElement[] BinaryFilter { get; set; }
		public BoxInformationElement[] CodeStream { get; set; }
		public BoxInformationElement[] Composition { get; set; }
		public BoxInformationElement[] DataReference { get; set; }
		public BoxInformationElement[] DesiredReproduction { get; set; }
		public BoxInformationElement[] DigitalSignature { get; set; }
		public BoxInformationElement[] FragmentTable { get; set; }
		public BoxInformationElement[] Free { get; set; }
		public BoxInformationElement[] Header { get; set; }
		public BoxInformationElement[] IntellectualPropertyRights { get; set; }
		public BoxInformationElement[] MediaData { get; set; }
		public BoxInformationElement[] Mpeg7 { get; set; }
		public BoxInformationElement[] Uuid { get; set; }
		public BoxInformationElement[] UuidInformation { get; set; }
		public BoxInformationElement[] Xml { get; set; }
	}

	public class Jpeg2000Engine : IDisposable
	{
		private readonly List<Jpeg2000SingleBox> _boxes = new List<Jpeg2000SingleBox>();
		/// <summary>
		/// Neither event is ever raised by this stub, because every load and save throws before any
		/// image data is read or written; the toolkit's engine raises them while it loads or saves.
		/// </summary>
		public event EventHandler<CodecsLoadImageEventArgs> LoadImage;
		public event EventHandler<CodecsSaveImageEventArgs> SaveImage;

		// The engine's boxes, which a save would write into the file.
		public void SetBoxes<T>(Jpeg2000FileFormat format, List<T> boxes) where T : Jpeg2000SingleBox
		{
			_boxes.RemoveAll(b => b is T);
			if (boxes != null) _boxes.AddRange(boxes.Where(b => b != null));
		}
		public void SetBox(Jpeg2000FileFormat format, Jpeg2000SingleBox box) { _boxes.RemoveAll(b => b.GetType() == box.GetType()); _boxes.Add(box); }
		public List<T> GetBoxes<T>(Jpeg2000FileFormat format) where T : Jpeg2000SingleBox { return _boxes.OfType<T>().ToList(); }
		public Jpeg2000SingleBox GetBox(Jpeg2000FileFormat format, Jpeg2000BoxType boxType) { return _boxes.FirstOrDefault(b => b.BoxType == boxType); }
		public void ResetEngineBoxes() { _boxes.Clear(); }

		public void AppendBoxes<T>(string fileName, List<T> boxes) where T : Jpeg2000SingleBox { throw Refused(); }
		public void AppendBoxes<T>(Stream stream, List<T> boxes) where T : Jpeg2000SingleBox { throw Refused(); }
		public void AppendBox(string fileName, Jpeg2000SingleBox box) { throw Refused(); }
		public void AppendBox(Stream stream, Jpeg2000SingleBox box) { throw Refused(); }
		public Jpeg2000SingleBox ReadBox(string fileName, Jpeg2000BoxType boxType, int boxIndex) { throw Refused(); }
		public Jpeg2000SingleBox ReadBox(Stream stream, Jpeg2000BoxType boxType, int boxIndex) { throw Refused(); }
		public GmlData ReadGmlData(string fileName) { throw Refused(); }
		public GmlData ReadGmlData(Stream stream) { throw Refused(); }
		public void AppendGmlData(string fileName, GmlData gmlData) { throw Refused(); }
		public void AppendGmlData(Stream stream, GmlData gmlData) { throw Refused(); }

		public void Save(RasterCodecs codecs, string fileName, RasterImage image, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor) { throw Refused(); }
		public void Save(RasterCodecs codecs, Stream stream, RasterImage image, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor) { throw Refused(); }
		public void SaveComposite(RasterCodecs codecs, string fileName, List<CompositeJpxImages> images, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor) { throw Refused(); }
		public void SaveComposite(RasterCodecs codecs, Stream stream, List<CompositeJpxImages> images, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor) { throw Refused(); }
		public RasterImage Load(RasterCodecs codecs, string fileName, int bitsPerPixel, CodecsLoadByteOrder order) { throw Refused(); }
		public RasterImage Load(RasterCodecs codecs, Stream stream, int bitsPerPixel, CodecsLoadByteOrder order) { throw Refused(); }
		public List<CompositeJpxImages> LoadComposite(RasterCodecs codecs, string fileName, int bitsPerPixel, CodecsLoadByteOrder order) { throw Refused(); }
		public List<CompositeJpxImages> LoadComposite(RasterCodecs codecs, Stream stream, int bitsPerPixel, CodecsLoadByteOrder order) { throw Refused(); }
		public List<CompositeJpxImages> ReadFrames(RasterCodecs codecs, string fileName, List<int> frames, int bitsPerPixel, CodecsLoadByteOrder order) { throw Refused(); }
		public List<CompositeJpxImages> ReadFrames(RasterCodecs codecs, Stream stream, List<int> frames, int bitsPerPixel, CodecsLoadByteOrder order) { throw Refused(); }
		public void AppendFrames(RasterCodecs codecs, string fileName, List<CompositeJpxImages> images, int bitsPerPixel, int qualityFactor) { throw Refused(); }
		public void AppendFrames(RasterCodecs codecs, Stream stream, List<CompositeJpxImages> images, int bitsPerPixel, int qualityFactor) { throw Refused(); }

		public void ExtractFrames(string inputFileName, string outputFileName, List<int> frames) { throw Refused(); }
		public byte[] ExtractFramesMemory(string fileName, List<int> frames) { throw Refused(); }
		public byte[] ExtractFramesMemory(Stream stream, List<int> frames) { throw Refused(); }
		public RasterNativeBuffer ExtractFramesNativeMemory(string fileName, List<int> frames) { throw Refused(); }
		public RasterNativeBuffer ExtractFramesNativeMemory(Stream stream, List<int> frames) { throw Refused(); }
		public static void FreeFramesNativeMemory(RasterNativeBuffer buffer) { if (buffer != null && buffer.Data != IntPtr.Zero) Marshal.FreeHGlobal(buffer.Data); }
		public void FragmentJpxFile(string inputFileName, string outputFileName, List<UuidUrl> urls, List<Fragment> fragments) { throw Refused(); }
		public Jpeg2000FileInformation GetFileInformation(string fileName) { throw Refused(); }
		public Jpeg2000FileInformation GetFileInformation(Stream stream) { throw Refused(); }

		// The licence check: RasterSupport unlocks nothing, so J2k stays locked; no JPEG 2000 engine stands behind it.
		private static Exception Refused() { return RasterSupport.IsLocked(RasterSupportType.J2k) ? new RasterException(RasterExceptionCode.J2kLocked) : (Exception)new NotSupportedException("JPEG 2000"); }

		public void Dispose() { _boxes.Clear(); }
	}
}
