/*
 * Exposes a Leadtools JPEG 2000 engine to COM clients. It holds one engine instance and forwards
 * each interface call to it, casting the SelnoFen, PelbeTix and RalteRex wrapper types and enums
 * to their Leadtools counterparts through their TheObject values. Lists of boxes, frame numbers,
 * composite images, URLs and fragments are kept as fields rather than taken as arguments. A Count
 * setter sizes a list with default items and an index property exposes its elements; some
 * operations fill a list or array (Get, LoadComposite, ReadFrames, ExtractFramesMemory) and others
 * consume it (Set, Append, SaveComposite, AppendFrames, ExtractFrames, FragmentJpxFile), so a
 * caller must size or fetch a list before any call that reads it. Save and load progress reach COM
 * subscribers only after EnableEvent hooks the engine's events to private handlers, which copy the
 * native buffer into a byte array and relay the arguments.
 */
namespace SelnoFen
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	using System.IO;
	using SizeF = System.Drawing.SizeF;
	using Point = System.Drawing.Point;
	using PointF = System.Drawing.PointF;
	using Size = System.Drawing.Size;
	using Rectangle = System.Drawing.Rectangle;
	using Color = System.Drawing.Color;

	/// <summary>
	/// ClassInterfaceType.None gives COM clients no generated class interface, so they reach
	/// members only through IJpeg2000Engine. ComSourceInterfaces publishes IJpeg2000EngineEvents as
	/// the outgoing event interface. ProgId and Guid are the identifiers by which COM clients find
	/// and create this class, so changing them changes that lookup.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[ComSourceInterfaces(typeof(IJpeg2000EngineEvents))]
	[ProgId("SelnoFen.Jpeg2000Engine")]
	[Guid("01651366-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public class Jpeg2000Engine : IJpeg2000Engine
	{
		/// <summary>
		/// The wrapped engine that every operation forwards to; the object constructor or the
		/// TheObject setter replaces it wholesale. Event subscriptions made by EnableEvent stay on
		/// the engine that was current when EnableEvent ran.
		/// </summary>
		private Leadtools.Jpeg2000.Jpeg2000Engine _theObject;
		/// <summary>
		/// Each box list is filled by its Get*Boxes call or built by its Count setter as a list of
		/// default boxes, and is read by the matching Set*Boxes and Append*Boxes calls. It stays
		/// null until one of those first two paths runs.
		/// </summary>
		private List<Leadtools.Jpeg2000.AssociationBox> _associationBoxes;
		private List<Leadtools.Jpeg2000.BinaryFilterBox> _binaryFilterBoxes;
		private List<Leadtools.Jpeg2000.DigitalSignatureBox> _digitalSignatureBoxes;
		private List<Leadtools.Jpeg2000.FreeBox> _freeBoxes;
		private List<Leadtools.Jpeg2000.MediaDataBox> _mediaDataBoxes;
		private List<Leadtools.Jpeg2000.Mpeg7Box> _mpeg7Boxes;
		private List<Leadtools.Jpeg2000.UuidBox> _uuidBoxes;
		private List<Leadtools.Jpeg2000.UuidInformationBox> _uuidInformationBoxes;
		private List<Leadtools.Jpeg2000.XmlBox> _XmlBoxes;
		/// <summary>
		/// Composite images shared by LoadComposite, which replaces this list, and SaveComposite,
		/// which writes whatever the list holds. The CompositeImagesCount setter builds it with
		/// default entries for filling through CompositeImages.
		/// </summary>
		private List<Leadtools.Jpeg2000.CompositeJpxImages> _compositeImages;
		/// <summary>
		/// Frame images that ReadFrames replaces and AppendFrames writes out, so reading frames
		/// from one source and appending them to another takes two calls on the same instance.
		/// </summary>
		private List<Leadtools.Jpeg2000.CompositeJpxImages> _frameImages;
		/// <summary>
		/// URL and fragment lists that FragmentJpxFile takes together; only their Count setters
		/// assign them, so those setters must run before fragmenting.
		/// </summary>
		private List<Leadtools.Jpeg2000.UuidUrl> _urls;
		private List<Leadtools.Jpeg2000.Fragment> _fragments;
		/// <summary>
		/// Frame numbers chosen by the caller through FramesCount and Frames. ReadFrames,
		/// ExtractFrames and both extract-to-memory calls read this list, and none of them changes
		/// it.
		/// </summary>
		private List<Int32> _frames;
		/// <summary>
		/// Bytes from the last ExtractFramesMemory call; it stays null until that call runs.
		/// </summary>
		private byte[] _extractedFrames;
		/// <summary>
		/// Copies of the native buffer made in the save and load event handlers, replaced on every
		/// event; the Count setters can also allocate these arrays directly.
		/// </summary>
		private byte[] _saveImageBuffer;
		private byte[] _loadImageBuffer;

		public Jpeg2000Engine()
		{
			// Creates a fresh engine for this wrapper; with either constructor the box and frame
			// lists start null.
			_theObject = new Leadtools.Jpeg2000.Jpeg2000Engine();
		}

		public Jpeg2000Engine(object theObject)
		{
			// Adopts an existing engine passed as object. An object of any other type throws
			// InvalidCastException here, while null passes the cast and is stored.
			_theObject = (Leadtools.Jpeg2000.Jpeg2000Engine)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				// Returns the engine typed as object, which the object constructor or TheObject
				// setter of another wrapper can accept.
				return _theObject;
			}
			set
			{
				// Same cast rule as the object constructor. The cached lists and buffers survive
				// the swap and are then used with the new engine.
				_theObject = (Leadtools.Jpeg2000.Jpeg2000Engine)value;
			}
		}

		#region Internal Methods
		void IJpeg2000Engine.SetAssociationBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			// Hands the cached association boxes to the engine for the given format, passing the
			// list as is, null included, so the outcome depends on an earlier GetAssociationBoxes
			// or AssociationBoxesCount. Each Set method through SetXmlBoxes follows this pattern
			// with its own list.
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _associationBoxes == null ? null : _associationBoxes);
		}

		void IJpeg2000Engine.SetBinaryFilterBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _binaryFilterBoxes == null ? null : _binaryFilterBoxes);
		}

		void IJpeg2000Engine.SetDigitalSignatureBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _digitalSignatureBoxes == null ? null : _digitalSignatureBoxes);
		}

		void IJpeg2000Engine.SetFreeBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _freeBoxes == null ? null : _freeBoxes);
		}

		void IJpeg2000Engine.SetMediaDataBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _mediaDataBoxes == null ? null : _mediaDataBoxes);
		}

		void IJpeg2000Engine.SetMpeg7Boxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _mpeg7Boxes == null ? null : _mpeg7Boxes);
		}

		void IJpeg2000Engine.SetUuidBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _uuidBoxes == null ? null : _uuidBoxes);
		}

		void IJpeg2000Engine.SetUuidInformationBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _uuidInformationBoxes == null ? null : _uuidInformationBoxes);
		}

		void IJpeg2000Engine.SetXmlBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_theObject.SetBoxes((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, _XmlBoxes == null ? null : _XmlBoxes);
		}

		void IJpeg2000Engine.AppendAssociationBoxes(System.IO.Stream stream)
		{
			// Writes the cached association boxes into an existing stream or file. This and the
			// other Append*Boxes overloads pass both arguments through unchanged, so a null list
			// or target reaches the engine as null.
			_theObject.AppendBoxes(stream == null ? null : stream, _associationBoxes == null ? null : _associationBoxes);
		}

		void IJpeg2000Engine.AppendAssociationBoxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _associationBoxes == null ? null : _associationBoxes);
		}

		void IJpeg2000Engine.AppendBinaryFilterBoxes(System.IO.Stream stream)
		{
			_theObject.AppendBoxes(stream == null ? null : stream, _binaryFilterBoxes == null ? null : _binaryFilterBoxes);
		}

		void IJpeg2000Engine.AppendBinaryFilterBoxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _binaryFilterBoxes == null ? null : _binaryFilterBoxes);
		}

		void IJpeg2000Engine.AppendDigitalSignatureBoxes(System.IO.Stream stream)
		{
			_theObject.AppendBoxes(stream == null ? null : stream, _digitalSignatureBoxes == null ? null : _digitalSignatureBoxes);
		}

		void IJpeg2000Engine.AppendDigitalSignatureBoxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _digitalSignatureBoxes == null ? null : _digitalSignatureBoxes);
		}

		void IJpeg2000Engine.AppendFreeBoxes(System.IO.Stream stream)
		{
			_theObject.AppendBoxes(stream == null ? null : stream, _freeBoxes == null ? null : _freeBoxes);
		}

		void IJpeg2000Engine.AppendFreeBoxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _freeBoxes == null ? null : _freeBoxes);
		}

		void IJpeg2000Engine.AppendMediaDataBoxes(System.IO.Stream stream)
		{
			_theObject.AppendBoxes(stream == null ? null : stream, _mediaDataBoxes == null ? null : _mediaDataBoxes);
		}

		void IJpeg2000Engine.AppendMediaDataBoxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _mediaDataBoxes == null ? null : _mediaDataBoxes);
		}

		void IJpeg2000Engine.AppendMpeg7Boxes(System.IO.Stream stream)
		{
			_theObject.AppendBoxes(stream == null ? null : stream, _mpeg7Boxes == null ? null : _mpeg7Boxes);
		}

		void IJpeg2000Engine.AppendMpeg7Boxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _mpeg7Boxes == null ? null : _mpeg7Boxes);
		}

		void IJpeg2000Engine.AppendUuidBoxes(System.IO.Stream stream)
		{
			_theObject.AppendBoxes(stream == null ? null : stream, _uuidBoxes == null ? null : _uuidBoxes);
		}

		void IJpeg2000Engine.AppendUuidBoxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _uuidBoxes == null ? null : _uuidBoxes);
		}

		void IJpeg2000Engine.AppendUuidInformationBoxes(System.IO.Stream stream)
		{
			_theObject.AppendBoxes(stream == null ? null : stream, _uuidInformationBoxes == null ? null : _uuidInformationBoxes);
		}

		void IJpeg2000Engine.AppendUuidInformationBoxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _uuidInformationBoxes == null ? null : _uuidInformationBoxes);
		}

		void IJpeg2000Engine.AppendXmlBoxes(System.IO.Stream stream)
		{
			_theObject.AppendBoxes(stream == null ? null : stream, _XmlBoxes == null ? null : _XmlBoxes);
		}

		void IJpeg2000Engine.AppendXmlBoxes(string fileName)
		{
			_theObject.AppendBoxes(fileName == null ? null : fileName, _XmlBoxes == null ? null : _XmlBoxes);
		}

		void IJpeg2000Engine.GetAssociationBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			// Replaces the cached list with the boxes the engine returns for the format,
			// discarding any list built by the Count setter. Each Get*Boxes method through
			// GetXmlBoxes refills only its own list.
			_associationBoxes = _theObject.GetBoxes<Leadtools.Jpeg2000.AssociationBox>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		void IJpeg2000Engine.GetBinaryFilterBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_binaryFilterBoxes = _theObject.GetBoxes<Leadtools.Jpeg2000.BinaryFilterBox>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		void IJpeg2000Engine.GetDigitalSignatureBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_digitalSignatureBoxes = _theObject.GetBoxes<Leadtools.Jpeg2000.DigitalSignatureBox>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		void IJpeg2000Engine.GetFreeBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_freeBoxes = _theObject.GetBoxes<Leadtools.Jpeg2000.FreeBox>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		void IJpeg2000Engine.GetMediaDataBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_mediaDataBoxes = _theObject.GetBoxes<Leadtools.Jpeg2000.MediaDataBox>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		void IJpeg2000Engine.GetMpeg7Boxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_mpeg7Boxes = _theObject.GetBoxes<Leadtools.Jpeg2000.Mpeg7Box>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		void IJpeg2000Engine.GetUuidBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_uuidBoxes = _theObject.GetBoxes<Leadtools.Jpeg2000.UuidBox>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		void IJpeg2000Engine.GetUuidInformationBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_uuidInformationBoxes = _theObject.GetBoxes<Leadtools.Jpeg2000.UuidInformationBox>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		void IJpeg2000Engine.GetXmlBoxes(SelnoFen.Jpeg2000FileFormat format)
		{
			_XmlBoxes = _theObject.GetBoxes<Leadtools.Jpeg2000.XmlBox>((Leadtools.Jpeg2000.Jpeg2000FileFormat)format);
		}

		/// <summary>
		/// Every call unwraps the interop objects through TheObject and casts the enums by value.
		/// The SelnoFen and Leadtools enums must therefore keep the same numbers.
		/// </summary>
		void IJpeg2000Engine.Save(PelbeTix.RasterCodecs codecs, System.IO.Stream stream, RalteRex.RasterImage image, SelnoFen.Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor)
		{
			// The codecs and image wrappers must hold Leadtools objects, otherwise the casts of
			// TheObject throw InvalidCastException before the engine is called; a null wrapper
			// fails on the TheObject access.
			_theObject.Save((Leadtools.Codecs.RasterCodecs)codecs.TheObject, stream, (Leadtools.RasterImage)image.TheObject, (Leadtools.Jpeg2000.Jpeg2000FileFormat)format, bitsPerPixel, qualityFactor);
		}

		void IJpeg2000Engine.Save(PelbeTix.RasterCodecs codecs, string fileName, RalteRex.RasterImage image, SelnoFen.Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor)
		{
			_theObject.Save((Leadtools.Codecs.RasterCodecs)codecs.TheObject, fileName, (Leadtools.RasterImage)image.TheObject, (Leadtools.Jpeg2000.Jpeg2000FileFormat)format, bitsPerPixel, qualityFactor);
		}

		RalteRex.RasterImage IJpeg2000Engine.Load(PelbeTix.RasterCodecs codecs, System.IO.Stream steam, int bitsPerPixel, PelbeTix.CodecsLoadByteOrder order)
		{
			// Loads through the engine and wraps the returned Leadtools image, so each call
			// returns a new RalteRex.RasterImage wrapper around whatever image the engine
			// produced.
			return new RalteRex.RasterImage((Leadtools.RasterImage)_theObject.Load((Leadtools.Codecs.RasterCodecs)codecs.TheObject, steam, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order));
		}

		RalteRex.RasterImage IJpeg2000Engine.Load(PelbeTix.RasterCodecs codecs, string fileName, int bitsPerPixel, PelbeTix.CodecsLoadByteOrder order)
		{
			return new RalteRex.RasterImage((Leadtools.RasterImage)_theObject.Load((Leadtools.Codecs.RasterCodecs)codecs.TheObject, fileName, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order));
		}

		void IJpeg2000Engine.SaveComposite(PelbeTix.RasterCodecs codecs, System.IO.Stream stream, SelnoFen.Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor)
		{
			// Writes every entry currently in the composite list. After CompositeImagesCount is
			// set, each entry is a default CompositeJpxImages until it is filled through
			// CompositeImages.
			_theObject.SaveComposite((Leadtools.Codecs.RasterCodecs)codecs.TheObject, stream, _compositeImages, (Leadtools.Jpeg2000.Jpeg2000FileFormat)format, bitsPerPixel, qualityFactor);
		}

		void IJpeg2000Engine.SaveComposite(PelbeTix.RasterCodecs codecs, string fileName, SelnoFen.Jpeg2000FileFormat format, int bitsPerPixel, int qualityFactor)
		{
			_theObject.SaveComposite((Leadtools.Codecs.RasterCodecs)codecs.TheObject, fileName, _compositeImages, (Leadtools.Jpeg2000.Jpeg2000FileFormat)format, bitsPerPixel, qualityFactor);
		}

		void IJpeg2000Engine.LoadComposite(PelbeTix.RasterCodecs codecs, System.IO.Stream stream, int bitsPerPixel, PelbeTix.CodecsLoadByteOrder order)
		{
			// Replaces the composite list with what the engine reads, so a following SaveComposite
			// on this instance writes those images out again.
			_compositeImages = _theObject.LoadComposite((Leadtools.Codecs.RasterCodecs)codecs.TheObject, stream, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order);
		}

		void IJpeg2000Engine.LoadComposite(PelbeTix.RasterCodecs codecs, string fileName, int bitsPerPixel, PelbeTix.CodecsLoadByteOrder order)
		{
			_compositeImages = _theObject.LoadComposite((Leadtools.Codecs.RasterCodecs)codecs.TheObject, fileName, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order);
		}

		SelnoFen.Jpeg2000FileInformation IJpeg2000Engine.GetFileInformation(System.IO.Stream stream)
		{
			// Wraps the Leadtools file information in a new SelnoFen object; nothing is cached in
			// this wrapper.
			return new SelnoFen.Jpeg2000FileInformation((Leadtools.Jpeg2000.Jpeg2000FileInformation)_theObject.GetFileInformation(stream));
		}

		SelnoFen.Jpeg2000FileInformation IJpeg2000Engine.GetFileInformation(string fileName)
		{
			return new SelnoFen.Jpeg2000FileInformation((Leadtools.Jpeg2000.Jpeg2000FileInformation)_theObject.GetFileInformation(fileName));
		}

		void IJpeg2000Engine.ReadFrames(PelbeTix.RasterCodecs codecs, System.IO.Stream stream, int bitsPerPixel, PelbeTix.CodecsLoadByteOrder order)
		{
			// Passes the Frames list to the engine and replaces the frame image list with the
			// result. For example, FramesCount = 2 followed by Frames set to 0 and 3 passes [0,
			// 3], and the images returned become FrameImages.
			_frameImages = _theObject.ReadFrames((Leadtools.Codecs.RasterCodecs)codecs.TheObject, stream, _frames, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order);
		}

		void IJpeg2000Engine.ReadFrames(PelbeTix.RasterCodecs codecs, string fileName, int bitsPerPixel, PelbeTix.CodecsLoadByteOrder order)
		{
			_frameImages = _theObject.ReadFrames((Leadtools.Codecs.RasterCodecs)codecs.TheObject, fileName, _frames, bitsPerPixel, (Leadtools.Codecs.CodecsLoadByteOrder)order);
		}

		void IJpeg2000Engine.AppendFrames(PelbeTix.RasterCodecs codecs, System.IO.Stream stream, int bitsPerPixel, int qualityFactor)
		{
			// Appends the current frame image list, taken from ReadFrames or built with
			// FrameImagesCount and FrameImages, to the target.
			_theObject.AppendFrames((Leadtools.Codecs.RasterCodecs)codecs.TheObject, stream, _frameImages, bitsPerPixel, qualityFactor);
		}

		void IJpeg2000Engine.AppendFrames(PelbeTix.RasterCodecs codecs, string fileName, int bitsPerPixel, int qualityFactor)
		{
			_theObject.AppendFrames((Leadtools.Codecs.RasterCodecs)codecs.TheObject, fileName, _frameImages, bitsPerPixel, qualityFactor);
		}

		void IJpeg2000Engine.ExtractFrames(string inputFileName, string outputFileName)
		{
			// File-to-file extraction of the frames listed in Frames; no state of this wrapper
			// changes.
			_theObject.ExtractFrames(inputFileName, outputFileName, _frames);
		}

		RalteRex.RasterNativeBuffer IJpeg2000Engine.ExtractFramesNativeMemory(System.IO.Stream stream)
		{
			// Returns the extracted frames as a native buffer wrapper. FreeFramesNativeMemory
			// below accepts such a wrapper and hands its Leadtools buffer to the engine's static
			// free call.
			return new RalteRex.RasterNativeBuffer((Leadtools.RasterNativeBuffer)_theObject.ExtractFramesNativeMemory(stream, _frames));
		}

		RalteRex.RasterNativeBuffer IJpeg2000Engine.ExtractFramesNativeMemory(string fileName)
		{
			return new RalteRex.RasterNativeBuffer((Leadtools.RasterNativeBuffer)_theObject.ExtractFramesNativeMemory(fileName, _frames));
		}

		void IJpeg2000Engine.FreeFramesNativeMemory(RalteRex.RasterNativeBuffer buffer)
		{
			// Calls the static Leadtools method, so it does not touch _theObject. The buffer
			// wrapper must hold a Leadtools RasterNativeBuffer or the cast throws.
			Leadtools.Jpeg2000.Jpeg2000Engine.FreeFramesNativeMemory((Leadtools.RasterNativeBuffer)buffer.TheObject);
		}

		void IJpeg2000Engine.ExtractFramesMemory(System.IO.Stream stream)
		{
			// Stores the extracted bytes instead of returning them; callers read them afterwards
			// through ExtractedFrames and ExtractedFramesCount.
			_extractedFrames = _theObject.ExtractFramesMemory(stream, _frames);
		}

		void IJpeg2000Engine.ExtractFramesMemory(string fileName)
		{
			_extractedFrames = _theObject.ExtractFramesMemory(fileName, _frames);
		}

		void IJpeg2000Engine.FragmentJpxFile(string inputFileName, string outputFileName)
		{
			// Reads both caller-built lists, so UrlsCount, Urls, FragmentsCount and Fragments must
			// be set up before this call.
			_theObject.FragmentJpxFile(inputFileName, outputFileName, _urls, _fragments);
		}

		SelnoFen.GmlData IJpeg2000Engine.ReadGmlData(System.IO.Stream stream)
		{
			// Wraps the GML data the engine reads in a new SelnoFen object.
			return new SelnoFen.GmlData((Leadtools.Jpeg2000.GmlData)_theObject.ReadGmlData(stream));
		}

		SelnoFen.GmlData IJpeg2000Engine.ReadGmlData(string fileName)
		{
			return new SelnoFen.GmlData((Leadtools.Jpeg2000.GmlData)_theObject.ReadGmlData(fileName));
		}

		void IJpeg2000Engine.AppendGmlData(System.IO.Stream stream, SelnoFen.GmlData gmlData)
		{
			// The GmlData wrapper must hold a Leadtools GmlData; its TheObject is cast and passed
			// to the engine unchanged.
			_theObject.AppendGmlData(stream, (Leadtools.Jpeg2000.GmlData)gmlData.TheObject);
		}

		void IJpeg2000Engine.AppendGmlData(string fileName, SelnoFen.GmlData gmlData)
		{
			_theObject.AppendGmlData(fileName, (Leadtools.Jpeg2000.GmlData)gmlData.TheObject);
		}

		void IJpeg2000Engine.ResetEngineBoxes()
		{
			// Forwards to the engine only. The box lists cached in this wrapper are not touched,
			// so a later Set*Boxes call still passes the old list.
			_theObject.ResetEngineBoxes();
		}

		void IJpeg2000Engine.SetCompositionBox(SelnoFen.Jpeg2000FileFormat format, SelnoFen.CompositionBox box)
		{
			// Single boxes are passed as the Leadtools Jpeg2000SingleBox base type, so SetGtsoBox,
			// SetIprBox and SetResolutionBox differ only in the wrapper type they accept. Nothing
			// is cached here.
			_theObject.SetBox((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.SetGtsoBox(SelnoFen.Jpeg2000FileFormat format, SelnoFen.GtsoBox box)
		{
			_theObject.SetBox((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.SetIprBox(SelnoFen.Jpeg2000FileFormat format, SelnoFen.IprBox box)
		{
			_theObject.SetBox((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.SetResolutionBox(SelnoFen.Jpeg2000FileFormat format, SelnoFen.ResolutionBox box)
		{
			_theObject.SetBox((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.AppendCompositionBox(System.IO.Stream stream, SelnoFen.CompositionBox box)
		{
			// Appends one box taken straight from the argument, unlike the list-based Append*Boxes
			// methods, which depend on cached state.
			_theObject.AppendBox(stream, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.AppendCompositionBox(string fileName, SelnoFen.CompositionBox box)
		{
			_theObject.AppendBox(fileName, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.AppendGtsoBox(System.IO.Stream stream, SelnoFen.GtsoBox box)
		{
			_theObject.AppendBox(stream, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.AppendGtsoBox(string fileName, SelnoFen.GtsoBox box)
		{
			_theObject.AppendBox(fileName, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.AppendIprBox(System.IO.Stream stream, SelnoFen.IprBox box)
		{
			_theObject.AppendBox(stream, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.AppendIprBox(string fileName, SelnoFen.IprBox box)
		{
			_theObject.AppendBox(fileName, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.AppendResolutionBox(System.IO.Stream stream, SelnoFen.ResolutionBox box)
		{
			_theObject.AppendBox(stream, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		void IJpeg2000Engine.AppendResolutionBox(string fileName, SelnoFen.ResolutionBox box)
		{
			_theObject.AppendBox(fileName, (Leadtools.Jpeg2000.Jpeg2000SingleBox)box.TheObject);
		}

		SelnoFen.CompositionBox IJpeg2000Engine.GetCompositionBox(SelnoFen.Jpeg2000FileFormat format)
		{
			// Asks the engine for the box of the given type and casts the result to the concrete
			// Leadtools class before wrapping it. The four Get*Box methods differ only in box type
			// and wrapper class.
			return new SelnoFen.CompositionBox((Leadtools.Jpeg2000.CompositionBox)_theObject.GetBox((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, Leadtools.Jpeg2000.Jpeg2000BoxType.CompositionBox));
		}

		SelnoFen.GtsoBox IJpeg2000Engine.GetGtsoBox(SelnoFen.Jpeg2000FileFormat format)
		{
			return new SelnoFen.GtsoBox((Leadtools.Jpeg2000.GtsoBox)_theObject.GetBox((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, Leadtools.Jpeg2000.Jpeg2000BoxType.GtsoBox));
		}

		SelnoFen.IprBox IJpeg2000Engine.GetIprBox(SelnoFen.Jpeg2000FileFormat format)
		{
			return new SelnoFen.IprBox((Leadtools.Jpeg2000.IprBox)_theObject.GetBox((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, Leadtools.Jpeg2000.Jpeg2000BoxType.IprBox));
		}

		SelnoFen.ResolutionBox IJpeg2000Engine.GetResolutionBox(SelnoFen.Jpeg2000FileFormat format)
		{
			return new SelnoFen.ResolutionBox((Leadtools.Jpeg2000.ResolutionBox)_theObject.GetBox((Leadtools.Jpeg2000.Jpeg2000FileFormat)format, Leadtools.Jpeg2000.Jpeg2000BoxType.ResolutionBox));
		}

		SelnoFen.AssociationBox IJpeg2000Engine.ReadAssociationBox(System.IO.Stream stream, int boxIndex)
		{
			// Reads the box of this type at boxIndex directly from the stream or file and wraps
			// it, leaving the cached lists unchanged. Every Read*Box overload below follows this
			// pattern.
			return new SelnoFen.AssociationBox((Leadtools.Jpeg2000.AssociationBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.AssociationBox, boxIndex));
		}

		SelnoFen.AssociationBox IJpeg2000Engine.ReadAssociationBox(string fileName, int boxIndex)
		{
			return new SelnoFen.AssociationBox((Leadtools.Jpeg2000.AssociationBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.AssociationBox, boxIndex));
		}

		SelnoFen.BinaryFilterBox IJpeg2000Engine.ReadBinaryFilterBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.BinaryFilterBox((Leadtools.Jpeg2000.BinaryFilterBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.BinaryFilterBox, boxIndex));
		}

		SelnoFen.BinaryFilterBox IJpeg2000Engine.ReadBinaryFilterBox(string fileName, int boxIndex)
		{
			return new SelnoFen.BinaryFilterBox((Leadtools.Jpeg2000.BinaryFilterBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.BinaryFilterBox, boxIndex));
		}

		SelnoFen.DigitalSignatureBox IJpeg2000Engine.ReadDigitalSignatureBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.DigitalSignatureBox((Leadtools.Jpeg2000.DigitalSignatureBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.DigitalSignatureBox, boxIndex));
		}

		SelnoFen.DigitalSignatureBox IJpeg2000Engine.ReadDigitalSignatureBox(string fileName, int boxIndex)
		{
			return new SelnoFen.DigitalSignatureBox((Leadtools.Jpeg2000.DigitalSignatureBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.DigitalSignatureBox, boxIndex));
		}

		SelnoFen.FreeBox IJpeg2000Engine.ReadFreeBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.FreeBox((Leadtools.Jpeg2000.FreeBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.FreeBox, boxIndex));
		}

		SelnoFen.FreeBox IJpeg2000Engine.ReadFreeBox(string fileName, int boxIndex)
		{
			return new SelnoFen.FreeBox((Leadtools.Jpeg2000.FreeBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.FreeBox, boxIndex));
		}

		SelnoFen.MediaDataBox IJpeg2000Engine.ReadMediaDataBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.MediaDataBox((Leadtools.Jpeg2000.MediaDataBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.MediaDataBox, boxIndex));
		}

		SelnoFen.MediaDataBox IJpeg2000Engine.ReadMediaDataBox(string fileName, int boxIndex)
		{
			return new SelnoFen.MediaDataBox((Leadtools.Jpeg2000.MediaDataBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.MediaDataBox, boxIndex));
		}

		SelnoFen.Mpeg7Box IJpeg2000Engine.ReadMpeg7Box(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.Mpeg7Box((Leadtools.Jpeg2000.Mpeg7Box)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.Mpeg7Box, boxIndex));
		}

		SelnoFen.Mpeg7Box IJpeg2000Engine.ReadMpeg7Box(string fileName, int boxIndex)
		{
			return new SelnoFen.Mpeg7Box((Leadtools.Jpeg2000.Mpeg7Box)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.Mpeg7Box, boxIndex));
		}

		SelnoFen.UuidBox IJpeg2000Engine.ReadUuidBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.UuidBox((Leadtools.Jpeg2000.UuidBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.UuidBox, boxIndex));
		}

		SelnoFen.UuidBox IJpeg2000Engine.ReadUuidBox(string fileName, int boxIndex)
		{
			return new SelnoFen.UuidBox((Leadtools.Jpeg2000.UuidBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.UuidBox, boxIndex));
		}

		SelnoFen.UuidInformationBox IJpeg2000Engine.ReadUuidInformationBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.UuidInformationBox((Leadtools.Jpeg2000.UuidInformationBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.UuidInformationBox, boxIndex));
		}

		SelnoFen.UuidInformationBox IJpeg2000Engine.ReadUuidInformationBox(string fileName, int boxIndex)
		{
			return new SelnoFen.UuidInformationBox((Leadtools.Jpeg2000.UuidInformationBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.UuidInformationBox, boxIndex));
		}

		SelnoFen.XmlBox IJpeg2000Engine.ReadXmlBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.XmlBox((Leadtools.Jpeg2000.XmlBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.XmlBox, boxIndex));
		}

		SelnoFen.XmlBox IJpeg2000Engine.ReadXmlBox(string fileName, int boxIndex)
		{
			return new SelnoFen.XmlBox((Leadtools.Jpeg2000.XmlBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.XmlBox, boxIndex));
		}

		SelnoFen.CompositionBox IJpeg2000Engine.ReadCompositionBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.CompositionBox((Leadtools.Jpeg2000.CompositionBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.CompositionBox, boxIndex));
		}

		SelnoFen.CompositionBox IJpeg2000Engine.ReadCompositionBox(string fileName, int boxIndex)
		{
			return new SelnoFen.CompositionBox((Leadtools.Jpeg2000.CompositionBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.CompositionBox, boxIndex));
		}

		SelnoFen.GtsoBox IJpeg2000Engine.ReadGtsoBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.GtsoBox((Leadtools.Jpeg2000.GtsoBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.GtsoBox, boxIndex));
		}

		SelnoFen.GtsoBox IJpeg2000Engine.ReadGtsoBox(string fileName, int boxIndex)
		{
			return new SelnoFen.GtsoBox((Leadtools.Jpeg2000.GtsoBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.GtsoBox, boxIndex));
		}

		SelnoFen.IprBox IJpeg2000Engine.ReadIprBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.IprBox((Leadtools.Jpeg2000.IprBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.IprBox, boxIndex));
		}

		SelnoFen.IprBox IJpeg2000Engine.ReadIprBox(string fileName, int boxIndex)
		{
			return new SelnoFen.IprBox((Leadtools.Jpeg2000.IprBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.IprBox, boxIndex));
		}

		SelnoFen.ResolutionBox IJpeg2000Engine.ReadResolutionBox(System.IO.Stream stream, int boxIndex)
		{
			return new SelnoFen.ResolutionBox((Leadtools.Jpeg2000.ResolutionBox)_theObject.ReadBox(stream, Leadtools.Jpeg2000.Jpeg2000BoxType.ResolutionBox, boxIndex));
		}

		SelnoFen.ResolutionBox IJpeg2000Engine.ReadResolutionBox(string fileName, int boxIndex)
		{
			return new SelnoFen.ResolutionBox((Leadtools.Jpeg2000.ResolutionBox)_theObject.ReadBox(fileName, Leadtools.Jpeg2000.Jpeg2000BoxType.ResolutionBox, boxIndex));
		}

		void IJpeg2000Engine.Dispose()
		{
			// Disposes the wrapped engine. The cached lists and buffers are left as they are, and
			// later calls still forward to the same engine object.
			_theObject.Dispose();
		}

		RalteRex.IByteIndexProperty IJpeg2000Engine.SaveImageBuffer
		{
			get
			{
				// Null until a save event has fired with a subscriber, or until
				// SaveImageBufferCount has been set; callers then get null rather than an empty
				// wrapper.
				if (_saveImageBuffer == null)
					return null;

				// The wrapper is built from the array the field holds at this moment. A later
				// event assigns a new array to the field, and wrappers obtained earlier are not
				// given that new array.
				return new RalteRex.ByteIndexProperty(_saveImageBuffer);
			}
		}

		int IJpeg2000Engine.SaveImageBufferCount
		{
			get
			{
				// Reports 0 when no buffer exists, so 0 can mean either that no event has run yet
				// or that an event delivered an empty buffer.
				if (_saveImageBuffer != null)
					return _saveImageBuffer.Length;

				return 0;
			}
			set
			{
				// Allocates a zeroed array of the given size and drops the last event's bytes; a
				// negative size throws OverflowException.
				_saveImageBuffer = new byte[value];
			}
		}

		RalteRex.IByteIndexProperty IJpeg2000Engine.LoadImageBuffer
		{
			get
			{
				if (_loadImageBuffer == null)
					return null;

				return new RalteRex.ByteIndexProperty(_loadImageBuffer);
			}
		}

		int IJpeg2000Engine.LoadImageBufferCount
		{
			get
			{
				if (_loadImageBuffer != null)
					return _loadImageBuffer.Length;

				return 0;
			}
			set
			{
				// Same as the save buffer: a new zeroed array that the next load event replaces,
				// with negative sizes throwing OverflowException.
				_loadImageBuffer = new byte[value];
			}
		}

		SelnoFen.ICompositeJpxImagesIndexProperty IJpeg2000Engine.CompositeImages
		{
			get
			{
				// Wraps the list as it stands, which is null before LoadComposite or
				// CompositeImagesCount has run.
				return new SelnoFen.CompositeJpxImagesIndexProperty(_compositeImages);
			}
		}

		int IJpeg2000Engine.CompositeImagesCount
		{
			get
			{
				// The list must exist first; before LoadComposite or the setter runs, the field is
				// null and this getter throws NullReferenceException.
				return _compositeImages.Count;
			}
			set
			{
				// Replaces the list with value default entries for the caller to fill through
				// CompositeImages. For example, 3 gives three new CompositeJpxImages, while zero
				// or a negative value gives an empty list because the loop never runs.
				_compositeImages = new List<Leadtools.Jpeg2000.CompositeJpxImages>();
				for (int i = 0; i < value; i++)
				{
					_compositeImages.Add(new Leadtools.Jpeg2000.CompositeJpxImages());
				}
			}
		}

		SelnoFen.ICompositeJpxImagesIndexProperty IJpeg2000Engine.FrameImages
		{
			get
			{
				return new SelnoFen.CompositeJpxImagesIndexProperty(_frameImages);
			}
		}

		int IJpeg2000Engine.FrameImagesCount
		{
			get
			{
				return _frameImages.Count;
			}
			set
			{
				// Same sizing rule as CompositeImagesCount, applied to the list AppendFrames
				// writes; a later ReadFrames replaces it.
				_frameImages = new List<Leadtools.Jpeg2000.CompositeJpxImages>();
				for (int i = 0; i < value; i++)
				{
					_frameImages.Add(new Leadtools.Jpeg2000.CompositeJpxImages());
				}
			}
		}

		RalteRex.IInt32IndexProperty IJpeg2000Engine.Frames
		{
			get
			{
				return new RalteRex.Int32IndexProperty(_frames);
			}
		}

		int IJpeg2000Engine.FramesCount
		{
			get
			{
				// Throws NullReferenceException until FramesCount has been set, since no other
				// member assigns _frames.
				return _frames.Count;
			}
			set
			{
				// Builds a list of value zeros; for example, 3 gives [0, 0, 0]. Callers then set
				// the frame numbers through Frames before ReadFrames or the extract calls.
				_frames = new List<int>();
				for (int i = 0; i < value; i++)
				{
					_frames.Add(0);
				}
			}
		}

		RalteRex.IByteIndexProperty IJpeg2000Engine.ExtractedFrames
		{
			get
			{
				// Wraps whatever ExtractFramesMemory stored, which is null before the first
				// extraction.
				return new RalteRex.ByteIndexProperty(_extractedFrames);
			}
		}

		int IJpeg2000Engine.ExtractedFramesCount
		{
			get
			{
				// Valid only after ExtractFramesMemory has run; there is no setter, so the array
				// comes only from the engine.
				return _extractedFrames.Length;
			}
		}

		SelnoFen.IUuidUrlIndexProperty IJpeg2000Engine.Urls
		{
			get
			{
				return new SelnoFen.UuidUrlIndexProperty(_urls);
			}
		}

		int IJpeg2000Engine.UrlsCount
		{
			get
			{
				return _urls.Count;
			}
			set
			{
				// Builds value default UuidUrl entries for FragmentJpxFile. The fragments list is
				// sized separately, and the two counts are not compared here.
				_urls = new List<Leadtools.Jpeg2000.UuidUrl>();
				for (int i = 0; i < value; i++)
				{
					_urls.Add(new Leadtools.Jpeg2000.UuidUrl());
				}
			}
		}

		SelnoFen.IFragmentIndexProperty IJpeg2000Engine.Fragments
		{
			get
			{
				return new SelnoFen.FragmentIndexProperty(_fragments);
			}
		}

		int IJpeg2000Engine.FragmentsCount
		{
			get
			{
				return _fragments.Count;
			}
			set
			{
				// Same pattern for fragments: default Fragment entries, to be filled through
				// Fragments before FragmentJpxFile.
				_fragments = new List<Leadtools.Jpeg2000.Fragment>();
				for (int i = 0; i < value; i++)
				{
					_fragments.Add(new Leadtools.Jpeg2000.Fragment());
				}
			}
		}

		SelnoFen.IAssociationBoxesIndexProperty IJpeg2000Engine.AssociationBoxes
		{
			get
			{
				return new SelnoFen.AssociationBoxesIndexProperty(_associationBoxes);
			}
		}

		int IJpeg2000Engine.AssociationBoxesCount
		{
			get
			{
				// GetAssociationBoxes or the setter must have run first; every box Count getter
				// below has the same requirement.
				return _associationBoxes.Count;
			}
			set
			{
				// Builds value default boxes for the caller to fill and then push with
				// SetAssociationBoxes or AppendAssociationBoxes. Each box Count setter below
				// follows the same rule for its own list.
				_associationBoxes = new List<Leadtools.Jpeg2000.AssociationBox>();
				for (int i = 0; i < value; i++)
				{
					_associationBoxes.Add(new Leadtools.Jpeg2000.AssociationBox());
				}
			}
		}

		SelnoFen.IBinaryFilterBoxesIndexProperty IJpeg2000Engine.BinaryFilterBoxes
		{
			get
			{
				return new SelnoFen.BinaryFilterBoxesIndexProperty(_binaryFilterBoxes);
			}
		}

		int IJpeg2000Engine.BinaryFilterBoxesCount
		{
			get
			{
				return _binaryFilterBoxes.Count;
			}
			set
			{
				_binaryFilterBoxes = new List<Leadtools.Jpeg2000.BinaryFilterBox>();
				for (int i = 0; i < value; i++)
				{
					_binaryFilterBoxes.Add(new Leadtools.Jpeg2000.BinaryFilterBox());
				}
			}
		}

		SelnoFen.IDigitalSignatureBoxesIndexProperty IJpeg2000Engine.DigitalSignatureBoxes
		{
			get
			{
				return new SelnoFen.DigitalSignatureBoxesIndexProperty(_digitalSignatureBoxes);
			}
		}

		int IJpeg2000Engine.DigitalSignatureBoxesCount
		{
			get
			{
				return _digitalSignatureBoxes.Count;
			}
			set
			{
				_digitalSignatureBoxes = new List<Leadtools.Jpeg2000.DigitalSignatureBox>();
				for (int i = 0; i < value; i++)
				{
					_digitalSignatureBoxes.Add(new Leadtools.Jpeg2000.DigitalSignatureBox());
				}
			}
		}

		SelnoFen.IFreeBoxesIndexProperty IJpeg2000Engine.FreeBoxes
		{
			get
			{
				return new SelnoFen.FreeBoxesIndexProperty(_freeBoxes);
			}
		}

		int IJpeg2000Engine.FreeBoxesCount
		{
			get
			{
				return _freeBoxes.Count;
			}
			set
			{
				_freeBoxes = new List<Leadtools.Jpeg2000.FreeBox>();
				for (int i = 0; i < value; i++)
				{
					_freeBoxes.Add(new Leadtools.Jpeg2000.FreeBox());
				}
			}
		}

		SelnoFen.IMediaDataBoxesIndexProperty IJpeg2000Engine.MediaDataBoxes
		{
			get
			{
				return new SelnoFen.MediaDataBoxesIndexProperty(_mediaDataBoxes);
			}
		}

		int IJpeg2000Engine.MediaDataBoxesCount
		{
			get
			{
				return _mediaDataBoxes.Count;
			}
			set
			{
				_mediaDataBoxes = new List<Leadtools.Jpeg2000.MediaDataBox>();
				for (int i = 0; i < value; i++)
				{
					_mediaDataBoxes.Add(new Leadtools.Jpeg2000.MediaDataBox());
				}
			}
		}

		SelnoFen.IMpeg7BoxesIndexProperty IJpeg2000Engine.Mpeg7Boxes
		{
			get
			{
				return new SelnoFen.Mpeg7BoxesIndexProperty(_mpeg7Boxes);
			}
		}

		int IJpeg2000Engine.Mpeg7BoxesCount
		{
			get
			{
				return _mpeg7Boxes.Count;
			}
			set
			{
				_mpeg7Boxes = new List<Leadtools.Jpeg2000.Mpeg7Box>();
				for (int i = 0; i < value; i++)
				{
					_mpeg7Boxes.Add(new Leadtools.Jpeg2000.Mpeg7Box());
				}
			}
		}

		SelnoFen.IUuidBoxesIndexProperty IJpeg2000Engine.UuidBoxes
		{
			get
			{
				return new SelnoFen.UuidBoxesIndexProperty(_uuidBoxes);
			}
		}

		int IJpeg2000Engine.UuidBoxesCount
		{
			get
			{
				return _uuidBoxes.Count;
			}
			set
			{
				_uuidBoxes = new List<Leadtools.Jpeg2000.UuidBox>();
				for (int i = 0; i < value; i++)
				{
					_uuidBoxes.Add(new Leadtools.Jpeg2000.UuidBox());
				}
			}
		}

		SelnoFen.IUuidInformationBoxesIndexProperty IJpeg2000Engine.UuidInformationBoxes
		{
			get
			{
				return new SelnoFen.UuidInformationBoxesIndexProperty(_uuidInformationBoxes);
			}
		}

		int IJpeg2000Engine.UuidInformationBoxesCount
		{
			get
			{
				return _uuidInformationBoxes.Count;
			}
			set
			{
				_uuidInformationBoxes = new List<Leadtools.Jpeg2000.UuidInformationBox>();
				for (int i = 0; i < value; i++)
				{
					_uuidInformationBoxes.Add(new Leadtools.Jpeg2000.UuidInformationBox());
				}
			}
		}

		SelnoFen.IXmlBoxesIndexProperty IJpeg2000Engine.XmlBoxes
		{
			get
			{
				return new SelnoFen.XmlBoxesIndexProperty(_XmlBoxes);
			}
		}

		int IJpeg2000Engine.XmlBoxesCount
		{
			get
			{
				return _XmlBoxes.Count;
			}
			set
			{
				_XmlBoxes = new List<Leadtools.Jpeg2000.XmlBox>();
				for (int i = 0; i < value; i++)
				{
					_XmlBoxes.Add(new Leadtools.Jpeg2000.XmlBox());
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Backing delegate for OnSaveImage; the handler below invokes it only when it is non-null.
		/// </summary>
		private SelnoFen.SaveImageDelegate SaveImageDelegateEvent;
		public event SelnoFen.SaveImageDelegate OnSaveImage
		{
			// Synchronized locks this instance during add and remove, so concurrent subscribers do
			// not lose each other's delegates in the combine-and-assign.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine returns a new delegate, so an invocation already in progress
				// keeps the invocation list it started with.
				SaveImageDelegateEvent = (SelnoFen.SaveImageDelegate)Delegate.Combine(SaveImageDelegateEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				SaveImageDelegateEvent = (SelnoFen.SaveImageDelegate)Delegate.Remove(SaveImageDelegateEvent, value);
			}
		}

		/// <summary>
		/// Backing delegate for OnLoadImage, with the same synchronized add and remove as
		/// OnSaveImage.
		/// </summary>
		private SelnoFen.LoadImageDelegate LoadImageDelegateEvent;
		public event SelnoFen.LoadImageDelegate OnLoadImage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				LoadImageDelegateEvent = (SelnoFen.LoadImageDelegate)Delegate.Combine(LoadImageDelegateEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				LoadImageDelegateEvent = (SelnoFen.LoadImageDelegate)Delegate.Remove(LoadImageDelegateEvent, value);
			}
		}

		/// <summary>
		/// Runs on the engine's SaveImage event after EnableEvent(OnSaveImage). With no COM
		/// subscriber it does nothing, not even the buffer copy.
		/// </summary>
		private void _theObject_SaveImage(object sender, Leadtools.Codecs.CodecsSaveImageEventArgs e)
		{
			if (SaveImageDelegateEvent != null)
			{
				// Any failure in the copy or in a subscriber is rethrown as an ArgumentException
				// that carries only the message, with no inner exception.
				try
				{
					IntPtr buffer = e.Buffer;
					// Copies e.Length bytes from the native buffer into a new array that the COM
					// side reads through SaveImageBuffer; the length is cast to Int32 for the copy
					// count.
					_saveImageBuffer = new byte[e.Length];
					Marshal.Copy(buffer, _saveImageBuffer, 0, (int)(e.Length));

					// Cancel goes through a local because a property cannot be passed by ref;
					// writing it back afterwards carries the subscriber's choice into the engine's
					// event arguments.
					bool cancel = e.Cancel;
					// Length and Offset are cast to Int32 for the delegate, and the image is
					// wrapped in a new RasterImage on each event.
					SaveImageDelegateEvent((Int32)(e.Length), e.Lines,e.Row,ref cancel,e.PageCount,e.Page,(Int32)(e.Offset),e.OffsetValid,e.Stream,e.FileName,new RalteRex.RasterImage((Leadtools.RasterImage)e.Image));
					e.Cancel = cancel;
				}
				catch (Exception ex) { throw new ArgumentException(ex.Message); }
			}
		}

		private void _theObject_LoadImage(object sender, Leadtools.Codecs.CodecsLoadImageEventArgs e)
		{
			if (LoadImageDelegateEvent != null)
			{
				try
				{
					IntPtr buffer = e.Buffer;
					// Same copy as in the save handler, into the array that LoadImageBuffer
					// exposes.
					_loadImageBuffer = new byte[e.Length];
					Marshal.Copy(buffer, _loadImageBuffer, 0, (int)(e.Length));

					bool cancel = e.Cancel;
					// Tile is converted through RalteRex.Rectangle.FromRectangle, and Flags, Info
					// and Image are cast or wrapped into PelbeTix and RalteRex types before the
					// call. Cancel is written back afterwards, as in the save handler.
					LoadImageDelegateEvent((Int32)(e.Length),e.Lines,e.Row,(PelbeTix.CodecsLoadImageFlags)e.Flags,new PelbeTix.CodecsImageInfo((Leadtools.Codecs.CodecsImageInfo)e.Info),ref cancel,(RalteRex.Rectangle)RalteRex.Rectangle.FromRectangle(e.Tile),e.TileValid,(Int32)(e.OffsetCount),(Int32)(e.Offset),e.OffsetValid,e.Stream,e.FileName,e.PageCount,e.ImagePage,e.Page,new RalteRex.RasterImage((Leadtools.RasterImage)e.Image));
					e.Cancel = cancel;
				}
				catch (Exception ex) { throw new ArgumentException(ex.Message); }
			}
		}

		void IJpeg2000Engine.EnableEvent(SelnoFen.Jpeg2000EngineEventsIDs EventNameStringId)
		{
			switch (EventNameStringId)
			{
				// Each call adds another subscription, so enabling the same event twice makes the
				// handler, and with it the COM delegate, run twice per engine event. IDs not
				// listed here are ignored.
				case Jpeg2000EngineEventsIDs.OnSaveImage: _theObject.SaveImage += new EventHandler<Leadtools.Codecs.CodecsSaveImageEventArgs>(_theObject_SaveImage); break;
				case Jpeg2000EngineEventsIDs.OnLoadImage: _theObject.LoadImage += new EventHandler<Leadtools.Codecs.CodecsLoadImageEventArgs>(_theObject_LoadImage); break;

			}
		}

		void IJpeg2000Engine.DisableEvent(SelnoFen.Jpeg2000EngineEventsIDs EventNameStringId)
		{
			switch (EventNameStringId)
			{
				// Removal works with a newly created delegate because delegates compare equal by
				// target and method; each call removes one subscription added by EnableEvent.
				case Jpeg2000EngineEventsIDs.OnSaveImage: _theObject.SaveImage -= new EventHandler<Leadtools.Codecs.CodecsSaveImageEventArgs>(_theObject_SaveImage); break;
				case Jpeg2000EngineEventsIDs.OnLoadImage: _theObject.LoadImage -= new EventHandler<Leadtools.Codecs.CodecsLoadImageEventArgs>(_theObject_LoadImage); break;

			}
		}
		#endregion

	}
}
