// Stands in for the imaging toolkit's JPEG 2000 file engine (Leadtools.Jpeg2000), written from the wrapper 020 that calls it.
// No served package writes JPEG 2000, so the files are of the stand-in's own ("LTJPX1": the file format, the frames as lossless
// PNG code streams with their opacity layers, the boxes and the GML data, kept by the .NET binary serializer). Real: Save/Load
// and SaveComposite/LoadComposite keep every page/frame and the engine's boxes (SetBox/SetBoxes); ReadBox, AppendBox(es),
// ReadFrames, AppendFrames, ExtractFrames(Memory), ReadGmlData/AppendGmlData and GetFileInformation read and change such files;
// LoadImage/SaveImage are raised once per frame with its whole pixel buffer. Box offsets in the file information are 0 (the
// sizes are real). FragmentJpxFile copies the file and keeps the URL and fragment tables in it without splitting the code stream.
// Every file read and every save first asks the licence check RasterSupport for J2k and refuses with RasterException(J2kLocked).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using Leadtools.Codecs;

namespace Leadtools.Jpeg2000
{
	public enum Jpeg2000BoxType { ResolutionBox = 11, IprBox = 12, XmlBox = 13, UuidBox = 14, UuidInformationBox = 15, Mpeg7Box = 16, FreeBox = 17, BinaryFilterBox = 18, GtsoBox = 19, CompositionBox = 20, DigitalSignatureBox = 21, AssociationBox = 22, MediaDataBox = 23 }
	public enum Jpeg2000FileFormat { LeadJp2 = 163, LeadJpx = 323 }
	public enum CompositeJpxImageFormat { J2k = 164 }

	[Serializable] public abstract class Jpeg2000SingleBox { internal abstract Jpeg2000BoxType BoxType { get; } internal virtual int DataSize { get { return 0; } } }
	[Serializable] public abstract class Jpeg2000DataBox : Jpeg2000SingleBox { public byte[] Data { get; set; } internal override int DataSize { get { return Data == null ? 0 : Data.Length; } } }
	[Serializable] public class AssociationBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.AssociationBox; } } }
	[Serializable] public class FreeBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.FreeBox; } } }
	[Serializable] public class GtsoBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.GtsoBox; } } }
	[Serializable] public class IprBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.IprBox; } } }
	[Serializable] public class MediaDataBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.MediaDataBox; } } }
	[Serializable] public class Mpeg7Box : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.Mpeg7Box; } } }
	[Serializable] public class XmlBox : Jpeg2000DataBox { internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.XmlBox; } } }
	[Serializable] public class BinaryFilterBox : Jpeg2000DataBox { public UuidId FilterType { get; set; } = new UuidId(); internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.BinaryFilterBox; } } }
	[Serializable] public class UuidBox : Jpeg2000DataBox { public UuidId Id { get; set; } = new UuidId(); internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.UuidBox; } } }
	[Serializable]
	public class DigitalSignatureBox : Jpeg2000DataBox
	{
		public int Length { get; set; }
		public int Offset { get; set; }
		public byte PointerType { get; set; }
		public byte SignatureType { get; set; }
		internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.DigitalSignatureBox; } }
	}
	[Serializable]
	public class ResolutionBox : Jpeg2000SingleBox
	{
		public int CaptureXResolution { get; set; }
		public int CaptureYResolution { get; set; }
		public int DefaultDisplayXResolution { get; set; }
		public int DefaultDisplayYResolution { get; set; }
		internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.ResolutionBox; } }
		internal override int DataSize { get { return 19; } }
	}
	[Serializable]
	public class UuidInformationBox : Jpeg2000SingleBox
	{
		public UuidList List { get; set; } = new UuidList();
		public UuidUrl Url { get; set; } = new UuidUrl();
		internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.UuidInformationBox; } }
		internal override int DataSize { get { return 2 + List.Ids.Count * 16 + 4 + (Url.Location == null ? 0 : Url.Location.Length); } }
	}
	[Serializable]
	public class CompositionBox : Jpeg2000SingleBox
	{
		public CompositionBoxOptions CompositionOptions { get; set; } = new CompositionBoxOptions();
		public List<InstructionSet> Instructions { get; set; } = new List<InstructionSet>();
		internal override Jpeg2000BoxType BoxType { get { return Jpeg2000BoxType.CompositionBox; } }
	}
	[Serializable]
	public class CompositionBoxOptions
	{
		public static CompositionBoxOptions Empty { get { return new CompositionBoxOptions(); } }
		public int Height { get; set; }
		public byte Loop { get; set; }
		public int Width { get; set; }
	}
	[Serializable]
	public class InstructionSet
	{
		public List<InstructionSetParameter> Instructions { get; set; } = new List<InstructionSetParameter>();
		public int Repetition { get; set; }
		public int Tick { get; set; }
		public int Type { get; set; }
	}
	[Serializable]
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
	[Serializable] public class UuidId { public static UuidId Empty { get { return new UuidId(); } } public byte[] Id { get; set; } = new byte[16]; }
	[Serializable] public class UuidList { public List<UuidId> Ids { get; set; } = new List<UuidId>(); }
	[Serializable] public class UuidUrl { public byte[] Flag { get; set; } = new byte[3]; public byte[] Location { get; set; } = new byte[0]; public byte Version { get; set; } }
	[Serializable] public class Fragment { public static Fragment Empty { get { return new Fragment(); } } public int CodeStreamIndex { get; set; } public int Offset { get; set; } public int UrlIndex { get; set; } }
	[Serializable] public class GmlElement { public static GmlElement Empty { get { return new GmlElement(); } } public byte[] Data { get; set; } public byte[] Label { get; set; } }
	[Serializable] public class GmlData { public List<GmlElement> Data { get; set; } = new List<GmlElement>(); }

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
		[Serializable]
		private class FrameData { public byte[] Color, Opacity, PreOpacity; public int Width, Height, BitsPerPixel, XResolution, YResolution; }

		[Serializable]
		private class JpxFile
		{
			public Jpeg2000FileFormat Format;
			public List<FrameData> Frames = new List<FrameData>();
			public List<Jpeg2000SingleBox> Boxes = new List<Jpeg2000SingleBox>();
			public GmlData Gml;
			public List<UuidUrl> Urls;
			public List<Fragment> Fragments;
		}

		private const string Magic = "LTJPX1";
		private readonly List<Jpeg2000SingleBox> _boxes = new List<Jpeg2000SingleBox>();
		public event EventHandler<CodecsLoadImageEventArgs> LoadImage;
		public event EventHandler<CodecsSaveImageEventArgs> SaveImage;

		// The engine's boxes, written into each file saved.
		public void SetBoxes<T>(Jpeg2000FileFormat format, List<T> boxes) where T : Jpeg2000SingleBox
		{
			_boxes.RemoveAll(b => b is T);
			if (boxes != null) _boxes.AddRange(boxes.Where(b => b != null));
		}
		public void SetBox(Jpeg2000FileFormat format, Jpeg2000SingleBox box) { _boxes.RemoveAll(b => b.GetType() == box.GetType()); _boxes.Add(box); }
		public List<T> GetBoxes<T>(Jpeg2000FileFormat format) where T : Jpeg2000SingleBox { return _boxes.OfType<T>().ToList(); }
		public Jpeg2000SingleBox GetBox(Jpeg2000FileFormat format, Jpeg2000BoxType boxType) { return _boxes.FirstOrDefault(b => b.BoxType == boxType); }
		public void ResetEngineBoxes() { _boxes.Clear(); }

		public void AppendBoxes<T>(string fileName, List<T> boxes) where T : Jpeg2000SingleBox { Change(fileName, f => f.Boxes.AddRange(boxes)); }
		public void AppendBoxes<T>(Stream stream, List<T> boxes) where T : Jpeg2000SingleBox { Change(stream, f => f.Boxes.AddRange(boxes)); }
		public void AppendBox(string fileName, Jpeg2000SingleBox box) { Change(fileName, f => f.Boxes.Add(box)); }
		public void AppendBox(Stream stream, Jpeg2000SingleBox box) { Change(stream, f => f.Boxes.Add(box)); }
		public Jpeg2000SingleBox ReadBox(string fileName, Jpeg2000BoxType boxType, int boxIndex) { return ReadBox(Read(fileName), boxType, boxIndex); }
		public Jpeg2000SingleBox ReadBox(Stream stream, Jpeg2000BoxType boxType, int boxIndex) { return ReadBox(Read(stream), boxType, boxIndex); }
		private static Jpeg2000SingleBox ReadBox(JpxFile file, Jpeg2000BoxType boxType, int boxIndex)
		{
			var boxes = file.Boxes.Where(b => b.BoxType == boxType).ToList();
			if (boxIndex < 0 || boxIndex >= boxes.Count) throw new ArgumentOutOfRangeException("boxIndex");
			return boxes[boxIndex];
		}

		public GmlData ReadGmlData(string fileName) { return Read(fileName).Gml; }
		public GmlData ReadGmlData(Stream stream) { return Read(stream).Gml; }
		public void AppendGmlData(string fileName, GmlData gmlData) { Change(fileName, f => f.Gml = gmlData); }
		public void AppendGmlData(Stream stream, GmlData gmlData) { Change(stream, f => f.Gml = gmlData); }

		public void Save(RasterCodecs codecs, string fileName, RasterImage image, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor)
		{
			CheckLocked();
			using (var s = File.Create(fileName)) Save(codecs, s, image, format, bitsPerPixel, qualityFactor);
		}
		public void Save(RasterCodecs codecs, Stream stream, RasterImage image, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor)
		{
			CheckLocked();
			var pages = new List<CompositeJpxImages>();
			int keep = image.Page;
			for (int p = 1; p <= image.PageCount; p++) { image.Page = p; pages.Add(new CompositeJpxImages { ColorImage = image.Clone() }); }
			image.Page = keep;
			SaveComposite(codecs, stream, pages, format, bitsPerPixel, qualityFactor);
		}
		public void SaveComposite(RasterCodecs codecs, string fileName, List<CompositeJpxImages> images, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor)
		{
			CheckLocked();
			using (var s = File.Create(fileName)) SaveComposite(codecs, s, images, format, bitsPerPixel, qualityFactor);
		}
		public void SaveComposite(RasterCodecs codecs, Stream stream, List<CompositeJpxImages> images, Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor)
		{
			CheckLocked();
			var file = new JpxFile { Format = format, Boxes = new List<Jpeg2000SingleBox>(_boxes) };
			for (int i = 0; i < images.Count; i++)
			{
				var e = new CodecsSaveImageEventArgs { Image = images[i].ColorImage, Page = i + 1, PageCount = images.Count, Row = 0, Lines = images[i].ColorImage.Height, Length = images[i].ColorImage.DataSize, Buffer = images[i].ColorImage.Data, FileName = stream is FileStream ? ((FileStream)stream).Name : null, Stream = stream };
				SaveImage?.Invoke(this, e);
				if (e.Cancel) break;
				file.Frames.Add(ToFrame(images[i], bitsPerPixel));
			}
			Write(stream, file);
		}

		public RasterImage Load(RasterCodecs codecs, string fileName, int bitsPerPixel, CodecsLoadByteOrder order)
		{
			CheckLocked();
			using (var s = File.OpenRead(fileName)) return Load(codecs, s, bitsPerPixel, order);
		}
		public RasterImage Load(RasterCodecs codecs, Stream stream, int bitsPerPixel, CodecsLoadByteOrder order)
		{
			RasterImage image = null;
			foreach (var frame in LoadComposite(codecs, stream, bitsPerPixel, order))
				if (image == null) image = frame.ColorImage; else image.AddPage(frame.ColorImage);
			if (image != null) image.Page = 1;
			return image;
		}
		public List<CompositeJpxImages> LoadComposite(RasterCodecs codecs, string fileName, int bitsPerPixel, CodecsLoadByteOrder order)
		{
			CheckLocked();
			using (var s = File.OpenRead(fileName)) return LoadComposite(codecs, s, bitsPerPixel, order);
		}
		public List<CompositeJpxImages> LoadComposite(RasterCodecs codecs, Stream stream, int bitsPerPixel, CodecsLoadByteOrder order)
		{
			JpxFile file = Read(stream);
			return Frames(file, Enumerable.Range(0, file.Frames.Count), stream is FileStream ? ((FileStream)stream).Name : null, stream);
		}

		public List<CompositeJpxImages> ReadFrames(RasterCodecs codecs, string fileName, List<int> frames, int bitsPerPixel, CodecsLoadByteOrder order) { return Frames(Read(fileName), frames, fileName, null); }
		public List<CompositeJpxImages> ReadFrames(RasterCodecs codecs, Stream stream, List<int> frames, int bitsPerPixel, CodecsLoadByteOrder order) { return Frames(Read(stream), frames, null, stream); }
		public void AppendFrames(RasterCodecs codecs, string fileName, List<CompositeJpxImages> images, int bitsPerPixel, int qualityFactor) { Change(fileName, f => f.Frames.AddRange(images.Select(i => ToFrame(i, bitsPerPixel)))); }
		public void AppendFrames(RasterCodecs codecs, Stream stream, List<CompositeJpxImages> images, int bitsPerPixel, int qualityFactor) { Change(stream, f => f.Frames.AddRange(images.Select(i => ToFrame(i, bitsPerPixel)))); }

		/// <summary>Writes the frames listed (0-based) into a new file of the same kind, with the boxes.</summary>
		public void ExtractFrames(string inputFileName, string outputFileName, List<int> frames) { File.WriteAllBytes(outputFileName, ExtractFramesMemory(inputFileName, frames)); }
		public byte[] ExtractFramesMemory(string fileName, List<int> frames) { return Extract(Read(fileName), frames); }
		public byte[] ExtractFramesMemory(Stream stream, List<int> frames) { return Extract(Read(stream), frames); }
		public RasterNativeBuffer ExtractFramesNativeMemory(string fileName, List<int> frames) { return Native(ExtractFramesMemory(fileName, frames)); }
		public RasterNativeBuffer ExtractFramesNativeMemory(Stream stream, List<int> frames) { return Native(ExtractFramesMemory(stream, frames)); }
		public static void FreeFramesNativeMemory(RasterNativeBuffer buffer) { if (buffer != null && buffer.Data != IntPtr.Zero) Marshal.FreeHGlobal(buffer.Data); }
		private static RasterNativeBuffer Native(byte[] bytes)
		{
			IntPtr data = Marshal.AllocHGlobal(bytes.Length);
			Marshal.Copy(bytes, 0, data, bytes.Length);
			return new RasterNativeBuffer(data, bytes.Length);
		}
		private static byte[] Extract(JpxFile file, List<int> frames)
		{
			file.Frames = frames.Select(i => file.Frames[i]).ToList();
			using (var ms = new MemoryStream()) { Write(ms, file); return ms.ToArray(); }
		}

		public void FragmentJpxFile(string inputFileName, string outputFileName, List<UuidUrl> urls, List<Fragment> fragments)
		{
			JpxFile file = Read(inputFileName);
			file.Urls = urls; file.Fragments = fragments;
			using (var s = File.Create(outputFileName)) Write(s, file);
		}

		public Jpeg2000FileInformation GetFileInformation(string fileName) { return Information(Read(fileName)); }
		public Jpeg2000FileInformation GetFileInformation(Stream stream) { return Information(Read(stream)); }
		private static Jpeg2000FileInformation Information(JpxFile file)
		{
			Func<Jpeg2000BoxType, BoxInformationElement[]> boxes = t => file.Boxes.Where(b => b.BoxType == t).Select(b => Element(b.DataSize)).ToArray();
			return new Jpeg2000FileInformation
			{
				Format = file.Format,
				Frame = file.Frames.Select((f, i) => new Jpeg2000FrameInformation { Width = f.Width, Height = f.Height, BitsPerPixel = f.BitsPerPixel, CodeStream = new[] { i } }).ToArray(),
				CodeStream = file.Frames.Select(f => Element(f.Color.Length)).ToArray(),
				Header = file.Frames.Select(f => Element(22)).ToArray(),
				Association = boxes(Jpeg2000BoxType.AssociationBox), BinaryFilter = boxes(Jpeg2000BoxType.BinaryFilterBox), Composition = boxes(Jpeg2000BoxType.CompositionBox),
				DigitalSignature = boxes(Jpeg2000BoxType.DigitalSignatureBox), Free = boxes(Jpeg2000BoxType.FreeBox), IntellectualPropertyRights = boxes(Jpeg2000BoxType.IprBox),
				MediaData = boxes(Jpeg2000BoxType.MediaDataBox), Mpeg7 = boxes(Jpeg2000BoxType.Mpeg7Box), Uuid = boxes(Jpeg2000BoxType.UuidBox),
				UuidInformation = boxes(Jpeg2000BoxType.UuidInformationBox), Xml = boxes(Jpeg2000BoxType.XmlBox),
				DataReference = file.Urls == null ? new BoxInformationElement[0] : file.Urls.Select(u => Element(u.Location.Length + 4)).ToArray(),
				FragmentTable = file.Fragments == null ? new BoxInformationElement[0] : new[] { Element(file.Fragments.Count * 14) },
				DesiredReproduction = new BoxInformationElement[0],
			};
		}
		private static BoxInformationElement Element(int dataSize) { return new BoxInformationElement { DataSize = dataSize, BoxSize = dataSize + 8 }; }

		private List<CompositeJpxImages> Frames(JpxFile file, IEnumerable<int> indexes, string fileName, Stream stream)
		{
			var result = new List<CompositeJpxImages>();
			foreach (int i in indexes)
			{
				FrameData f = file.Frames[i];
				var frame = new CompositeJpxImages { ColorImage = FromPng(f.Color, f), OpacityImage = FromPng(f.Opacity, f), PreOpacityImage = FromPng(f.PreOpacity, f) };
				var e = new CodecsLoadImageEventArgs { Image = frame.ColorImage, Page = i + 1, ImagePage = i + 1, PageCount = file.Frames.Count, Row = 0, Lines = f.Height, Length = frame.ColorImage.DataSize, Buffer = frame.ColorImage.Data, FileName = fileName, Stream = stream };
				LoadImage?.Invoke(this, e);
				if (e.Cancel) break;
				result.Add(frame);
			}
			return result;
		}

		private static FrameData ToFrame(CompositeJpxImages images, int bitsPerPixel)
		{
			RasterImage color = images.ColorImage;
			return new FrameData { Color = ToPng(color), Opacity = ToPng(images.OpacityImage), PreOpacity = ToPng(images.PreOpacityImage), Width = color.Width, Height = color.Height, BitsPerPixel = bitsPerPixel > 0 ? bitsPerPixel : color.BitsPerPixel, XResolution = color.XResolution, YResolution = color.YResolution };
		}

		private static byte[] ToPng(RasterImage image)
		{
			if (image == null) return null;
			using (var bmp = image.ConvertToGdiPlusImage())
			using (var ms = new MemoryStream()) { bmp.Save(ms, ImageFormat.Png); return ms.ToArray(); }
		}

		private static RasterImage FromPng(byte[] png, FrameData f)
		{
			if (png == null) return null;
			using (var ms = new MemoryStream(png))
			using (var bmp = new Bitmap(ms))
			{
				var image = new RasterImage(bmp);
				image.XResolution = f.XResolution; image.YResolution = f.YResolution;
				return image;
			}
		}

		private static void CheckLocked() { if (RasterSupport.IsLocked(RasterSupportType.J2k)) throw new RasterException(RasterExceptionCode.J2kLocked); }
		private static JpxFile Read(string fileName) { CheckLocked(); using (var s = File.OpenRead(fileName)) return Read(s); }
		private static JpxFile Read(Stream stream)
		{
			CheckLocked();
			stream.Position = 0;
			var reader = new BinaryReader(stream);
			if (stream.Length < Magic.Length + 1 || reader.ReadString() != Magic) throw new RasterException(RasterExceptionCode.FileFormat);
			return (JpxFile)new BinaryFormatter().Deserialize(stream);
		}
		private static void Write(Stream stream, JpxFile file)
		{
			new BinaryWriter(stream).Write(Magic);
			new BinaryFormatter().Serialize(stream, file);
			stream.Flush();
		}
		private static void Change(string fileName, Action<JpxFile> change)
		{
			JpxFile file = Read(fileName);
			change(file);
			using (var s = File.Create(fileName)) Write(s, file);
		}
		private static void Change(Stream stream, Action<JpxFile> change)
		{
			JpxFile file = Read(stream);
			change(file);
			stream.Position = 0; stream.SetLength(0);
			Write(stream, file);
		}

		public void Dispose() { _boxes.Clear(); }
	}
}
