// Stands in for the rest of the imaging toolkit's Leadtools.Codecs.RasterCodecs (see RasterCodecs.cs for load/save).
// Real: the other Load overloads (tile = crop of the loaded page, width/height = resized, offset/count = part of a stream),
// Save into a stream at an offset and the page modes (TIFF pages are combined with those already in the file), Convert,
// DeletePage, CompactFile, ReadThumbnail, feed loading (bytes gathered, then loaded), LoadPage/SavePage events, the codec
// list (the five formats above), ReadTag/ReadComment from the file's GDI+ property items, ReadMarkers of a JPEG file.
// Not in this stand-in (RasterException FeatureNotSupported): writing tags/comments/markers/geo keys, compress/decompress of
// raw data, ABIC, overlays, transforms, CMYK planes, PSD layers, stamps, extensions and PCD resolutions.
// The Redirect* events are declared; the stand-in does its own file I/O and does not raise them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Leadtools.Codecs
{
	public partial class RasterCodecs
	{
		private static readonly string[] Codecs = { "BMP", "PNG", "JPEG", "GIF", "TIFF" };
		private readonly List<string> _ignored = new List<string>();
		private string _preloaded = "";
		private MemoryStream _feed;
		private int _feedBpp;

		public event EventHandler<CodecsPageEventArgs> LoadPage;
		public event EventHandler<CodecsPageEventArgs> SavePage;
#pragma warning disable 67
		public event EventHandler<CodecsEnumGeoKeysEventArgs> GeoKeyFound;
		public event EventHandler<CodecsEnumTagsEventArgs> TagFound;
		/// <summary>
		/// LoadImage and SaveImage are never raised in this stub, whereas the toolkit raises them
		/// while an image is loaded and saved.
		/// </summary>
		public event EventHandler<CodecsLoadImageEventArgs> LoadImage;
		public event EventHandler<CodecsSaveImageEventArgs> SaveImage;
		public event EventHandler<CodecsLoadInformationEventArgs> LoadInformation;
		public event EventHandler<CodecsRedirectCloseEventArgs> RedirectClose;
		public event EventHandler<CodecsRedirectOpenEventArgs> RedirectOpen;
		public event EventHandler<CodecsRedirectReadEventArgs> RedirectRead;
		public event EventHandler<CodecsRedirectSeekEventArgs> RedirectSeek;
		public event EventHandler<CodecsRedirectWriteEventArgs> RedirectWrite;
#pragma warning restore 67

		public RasterExceptionCode LoadStatus { get; private set; }
		public bool ThrowExceptionsOnInvalidImages { get; set; } = true;
		public string IgnoreCodecsList { get { return string.Join(",", _ignored); } }
		public string PreloadCodecsList { get { return _preloaded; } }
		public int FixedPreloadCodecs { get; private set; }
		public int CachedPreloadCodecs { get; private set; }
		/// <summary>
		/// PreloadCodecs only records its three arguments in this stub, whereas the toolkit loads
		/// the named codecs ahead of use.
		/// </summary>
		public void PreloadCodecs(int fixedCount, int cachedCount, string codecs) { FixedPreloadCodecs = fixedCount; CachedPreloadCodecs = cachedCount; _preloaded = codecs ?? ""; }
		public void IgnoreCodecs(string codecs) { _ignored.Clear(); if (!string.IsNullOrEmpty(codecs)) _ignored.AddRange(codecs.Split(',').Select(c => c.Trim())); }

		public CodecsCodecInformation[] GetCodecsInformation() { return Codecs.Select(GetCodecInformation).ToArray(); }
		public CodecsCodecInformation GetCodecInformation(string name)
		{
			var known = Codecs.FirstOrDefault(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase));
			return new CodecsCodecInformation(name, known == null ? "" : "*." + known.ToLowerInvariant(), known != null) { LoadMode = _ignored.Contains(name) ? CodecsCodecLoadMode.Ignored : CodecsCodecLoadMode.Dynamic };
		}
		/// <summary>
		/// Only a change to Ignored has any effect in this stub. A codec set back to another load
		/// mode stays in the ignore list, and the other fields of info are dropped, whereas the
		/// toolkit applies the load mode it is given.
		/// </summary>
		public void SetCodecInformation(CodecsCodecInformation info) { if (info.LoadMode == CodecsCodecLoadMode.Ignored && !_ignored.Contains(info.Name)) _ignored.Add(info.Name); }
		public void SetCodecsInformation(CodecsCodecInformation[] infos) { foreach (var i in infos) SetCodecInformation(i); }

		// Load overloads
		public RasterImage Load(string fileName, int width, int height, int bitsPerPixel, RasterSizeFlags flags, CodecsLoadByteOrder order, int firstPage, int lastPage)
		{
			var image = Load(fileName, bitsPerPixel, order, firstPage, lastPage);
			if (width > 0 && height > 0 && (width != image.Width || height != image.Height)) new ImageProcessing.SizeCommand(width, height, flags).Run(image);
			return image;
		}
		public RasterImage Load(string fileName, int width, int height, int bitsPerPixel, RasterSizeFlags flags, CodecsLoadByteOrder order) { return Load(fileName, width, height, bitsPerPixel, flags, order, 1, 1); }
		public RasterImage Load(Stream stream, Rectangle tile, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage) { return Crop(Load(stream, bitsPerPixel, order, firstPage, lastPage), tile); }
		public RasterImage Load(string fileName, Rectangle tile, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage) { return Crop(Load(fileName, bitsPerPixel, order, firstPage, lastPage), tile); }
		public RasterImage Load(Stream stream, Rectangle tile) { return Crop(Load(stream), tile); }
		public RasterImage Load(string fileName, Rectangle tile) { return Crop(Load(fileName), tile); }
		public RasterImage Load(Stream stream, long offset, long count, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage) { return Load(Part(stream, offset, count), bitsPerPixel, order, firstPage, lastPage); }
		public RasterImage Load(Stream stream, long offset, long count) { return Load(Part(stream, offset, count)); }
		public RasterImage Load(Stream stream, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage) { return Raise(LoadPages(stream, bitsPerPixel, ByteOrder(order), firstPage, lastPage), null); }
		public RasterImage Load(string fileName, int bitsPerPixel, CodecsLoadByteOrder order, int firstPage, int lastPage)
		{
			using (var s = File.OpenRead(fileName)) return Raise(LoadPages(s, bitsPerPixel, ByteOrder(order), firstPage, lastPage), fileName);
		}
		private RasterImage LoadPages(Stream s, int bpp, RasterByteOrder order, int first, int last)
		{
			try { var image = Load(s, bpp, order, first, last); LoadStatus = RasterExceptionCode.Success; return image; }
			catch (RasterException e) { LoadStatus = e.Code; throw; }
		}
		private RasterImage Raise(RasterImage image, string fileName)
		{
			if (LoadPage != null)
				for (int p = 1; p <= image.PageCount; p++) LoadPage(this, new CodecsPageEventArgs { FileName = fileName, Image = image, Page = p, PageCount = image.PageCount });
			return image;
		}
		private static RasterByteOrder ByteOrder(CodecsLoadByteOrder order)
		{
			switch (order) { case CodecsLoadByteOrder.Rgb: return RasterByteOrder.Rgb; case CodecsLoadByteOrder.Gray: return RasterByteOrder.Gray; case CodecsLoadByteOrder.Romm: return RasterByteOrder.Romm; default: return RasterByteOrder.Bgr; }
		}
		private static RasterImage Crop(RasterImage image, Rectangle tile)
		{
			if (!tile.IsEmpty) new ImageProcessing.CropCommand(tile).Run(image);
			return image;
		}
		private static Stream Part(Stream stream, long offset, long count)
		{
			stream.Position = offset;
			var buffer = new byte[count <= 0 ? stream.Length - offset : count];
			int read = 0, n;
			while (read < buffer.Length && (n = stream.Read(buffer, read, buffer.Length - read)) > 0) read += n;
			return new MemoryStream(buffer, 0, read);
		}

		// Save overloads (the int result is the number of bytes written)
		public int Save(RasterImage image, Stream stream, long offset, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage, int firstSavePageNumber, CodecsSavePageMode pageMode)
		{
			stream.Position = offset;
			long start = stream.Position;
			Save(image, stream, format, bitsPerPixel, firstPage, lastPage, firstSavePageNumber, pageMode);
			return (int)(stream.Position - start);
		}
		public int Save(RasterImage image, Stream stream, long offset, RasterImageFormat format, int bitsPerPixel) { return Save(image, stream, offset, format, bitsPerPixel, 1, -1, 1, CodecsSavePageMode.Overwrite); }
		public void Save(RasterImage image, Stream stream, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage, int firstSavePageNumber, CodecsSavePageMode pageMode)
		{
			Save(image, stream, format, bitsPerPixel, firstPage, lastPage);
			RaiseSave(image, null, firstPage, lastPage);
		}
		/// <summary>Overwrite (or any mode into a file that is not there) writes the pages; for a TIFF the other modes merge them
		/// with the file's pages at firstSavePageNumber (Insert before it, Replace from it on, Append at the end).</summary>
		public void Save(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage, int firstSavePageNumber, CodecsSavePageMode pageMode)
		{
			if (pageMode == CodecsSavePageMode.Overwrite || !File.Exists(fileName) || GdiFormat(format) != ImageFormat.Tiff)
			{
				Save(image, fileName, format, bitsPerPixel, firstPage, lastPage);
				RaiseSave(image, fileName, firstPage, lastPage);
				return;
			}
			var pages = Pages(Load(fileName));
			var mine = Pages(image).Skip(Math.Max(1, firstPage) - 1).Take(lastPage == -1 ? int.MaxValue : lastPage - Math.Max(1, firstPage) + 1).ToList();
			int at = pageMode == CodecsSavePageMode.Append ? pages.Count : Math.Max(0, Math.Min(pages.Count, firstSavePageNumber - 1));
			if (pageMode == CodecsSavePageMode.Replace) pages.RemoveRange(at, Math.Min(mine.Count, pages.Count - at));
			pages.InsertRange(at, mine);
			var all = pages[0].Clone();
			foreach (var p in pages.Skip(1)) all.AddPage(p.Clone());
			Save(all, fileName, format, bitsPerPixel);
			RaiseSave(image, fileName, firstPage, lastPage);
		}
		private void RaiseSave(RasterImage image, string fileName, int first, int last)
		{
			if (SavePage == null) return;
			if (last == -1 || last > image.PageCount) last = image.PageCount;
			for (int p = Math.Max(1, first); p <= last; p++) SavePage(this, new CodecsPageEventArgs { FileName = fileName, Image = image, Page = p, PageCount = image.PageCount });
		}
		private static List<RasterImage> Pages(RasterImage image)
		{
			var list = new List<RasterImage>();
			int keep = image.Page;
			for (int p = 1; p <= image.PageCount; p++) { image.Page = p; list.Add(image.Clone()); }
			image.Page = keep;
			return list;
		}

		public void Convert(string srcFileName, string destFileName, RasterImageFormat format, int width, int height, int bitsPerPixel, CodecsImageInfo info)
		{
			var image = Load(srcFileName, width, height, bitsPerPixel, RasterSizeFlags.Resample, CodecsLoadByteOrder.BgrOrGray, 1, -1);
			Save(image, destFileName, format, bitsPerPixel);
		}
		public void DeletePage(string fileName, int page)
		{
			var pages = Pages(Load(fileName));
			if (page < 1 || page > pages.Count || pages.Count == 1) throw new RasterException(RasterExceptionCode.InvalidParameter);
			var format = GetInformation(fileName, false).Format;
			pages.RemoveAt(page - 1);
			var all = pages[0];
			foreach (var p in pages.Skip(1)) all.AddPage(p);
			Save(all, fileName, format, 0);
		}
		public void CompactFile(string srcFileName, string destFileName, int pages) { CompactFile(srcFileName, destFileName, pages, 1, false, 0, 1, false, 0, CodecsSavePageMode.Append, false, false); }
		/// <summary>
		/// The IFD, subfile-type and Motorola-order arguments are ignored in this stub, whereas the
		/// toolkit uses them when it writes the TIFF pages.
		/// </summary>
		public void CompactFile(string srcFileName, string destFileName, int pages, int srcStartPage, bool useSrcIfd, int srcIfd, int destStartPage, bool useDestIfd, int destIfd, CodecsSavePageMode pageMode, bool noSubFileType, bool motorolaOrder)
		{
			var image = Load(srcFileName, 0, CodecsLoadByteOrder.BgrOrGray, srcStartPage, pages <= 0 ? -1 : srcStartPage + pages - 1);
			Save(image, destFileName, RasterImageFormat.Tif, 0, 1, -1, destStartPage, pageMode);
		}

		public RasterImage ReadThumbnail(string fileName, CodecsThumbnailOptions options, int pageNumber)
		{
			var image = Load(fileName, options.BitsPerPixel, CodecsLoadByteOrder.BgrOrGray, pageNumber, pageNumber);
			int w = options.Width, h = options.Height;
			if (options.MaintainAspectRatio)
			{
				double scale = Math.Min((double)w / image.Width, (double)h / image.Height);
				if (!options.ForceSize && scale > 1) scale = 1;
				w = Math.Max(1, (int)Math.Round(image.Width * scale)); h = Math.Max(1, (int)Math.Round(image.Height * scale));
			}
			new ImageProcessing.SizeCommand(w, h, options.Resample ? RasterSizeFlags.Resample : RasterSizeFlags.None).Run(image);
			return image;
		}

		/// <summary>
		/// The byte order is ignored in this stub: StopFeedLoad always loads the gathered bytes as
		/// BGR, whereas the toolkit uses the order given here.
		/// </summary>
		public void StartFeedLoad(int bitsPerPixel, CodecsLoadByteOrder order) { _feed = new MemoryStream(); _feedBpp = bitsPerPixel; }
		public void FeedLoad(byte[] data, int offset, int length) { if (_feed == null) throw new InvalidOperationException(); _feed.Write(data, offset, length); }
		public RasterImage StopFeedLoad() { var s = _feed; _feed = null; s.Position = 0; return Load(s, _feedBpp, RasterByteOrder.Bgr, 1, -1); }
		public void CancelFeedLoad() { _feed = null; }

		public RasterTagMetadata ReadTag(string fileName, int pageNumber, int id) { using (var s = File.OpenRead(fileName)) return ReadTag(s, pageNumber, id); }
		public RasterTagMetadata ReadTag(Stream stream, int pageNumber, int id)
		{
			var item = Property(stream, pageNumber, id);
			if (item == null) return null;
			return new RasterTagMetadata(item.Id, (RasterTagMetadataDataType)item.Type, item.Value);
		}
		/// <summary>Comments are read from the EXIF/TIFF fields of the same number (the toolkit numbers its comment types so).</summary>
		public RasterCommentMetadata ReadComment(string fileName, int pageNumber, RasterCommentMetadataType type) { using (var s = File.OpenRead(fileName)) return ReadComment(s, pageNumber, type); }
		public RasterCommentMetadata ReadComment(Stream stream, int pageNumber, RasterCommentMetadataType type)
		{
			var item = Property(stream, pageNumber, (int)type);
			return item == null ? null : new RasterCommentMetadata(type, item.Value);
		}
		private static PropertyItem Property(Stream stream, int pageNumber, int id)
		{
			using (var img = OpenImage(stream))
			{
				var dim = FrameDimension(img);
				img.SelectActiveFrame(dim, Math.Max(0, Math.Min(img.GetFrameCount(dim), pageNumber) - 1));
				return img.PropertyIdList.Contains(id) ? img.GetPropertyItem(id) : null;
			}
		}
		public RasterCollection<RasterMarkerMetadata> ReadMarkers(string fileName) { using (var s = File.OpenRead(fileName)) return ReadMarkers(s); }
		/// <summary>The JPEG segments before the image data (APPn, COM, DQT, ...), each with its id and data.</summary>
		public RasterCollection<RasterMarkerMetadata> ReadMarkers(Stream stream)
		{
			var markers = new RasterCollection<RasterMarkerMetadata>();
			var r = new BinaryReader(stream);
			if (r.ReadByte() != 0xFF || r.ReadByte() != 0xD8) throw new RasterException(RasterExceptionCode.FileFormat);
			while (stream.Position < stream.Length - 4)
			{
				if (r.ReadByte() != 0xFF) break;
				int id = r.ReadByte();
				int len = (r.ReadByte() << 8) | r.ReadByte();
				markers.Add(new RasterMarkerMetadata(id, r.ReadBytes(len - 2)));
				if (id == 0xDA) break;
			}
			return markers;
		}

		private static Exception NotHere() { return new RasterException(RasterExceptionCode.FeatureNotSupported); }
		public void DeleteTag(string fileName, int pageNumber, int id) { throw NotHere(); }
		public void EnumTags(string fileName, int pageNumber) { throw NotHere(); }
		public void EnumGeoKeys(string fileName, int pageNumber) { throw NotHere(); }
		public RasterTagMetadata ReadGeoKey(string fileName, int pageNumber, int id) { throw NotHere(); }
		public RasterTagMetadata ReadGeoKey(Stream stream, int pageNumber, int id) { throw NotHere(); }
		public void WriteTag(string fileName, int pageNumber, RasterTagMetadata tag) { throw NotHere(); }
		public void WriteTag(Stream stream, int pageNumber, RasterTagMetadata tag) { throw NotHere(); }
		public void WriteTags(string fileName, int pageNumber, RasterCollection<RasterTagMetadata> tags) { throw NotHere(); }
		public void WriteTags(Stream stream, int pageNumber, RasterCollection<RasterTagMetadata> tags) { throw NotHere(); }
		public void WriteGeoKey(string fileName, int pageNumber, RasterTagMetadata tag) { throw NotHere(); }
		public void WriteGeoKey(Stream stream, int pageNumber, RasterTagMetadata tag) { throw NotHere(); }
		public void WriteGeoKeys(string fileName, int pageNumber, RasterCollection<RasterTagMetadata> tags) { throw NotHere(); }
		public void WriteGeoKeys(Stream stream, int pageNumber, RasterCollection<RasterTagMetadata> tags) { throw NotHere(); }
		public void WriteComment(string fileName, int pageNumber, RasterCommentMetadata comment) { throw NotHere(); }
		public void WriteComment(Stream stream, int pageNumber, RasterCommentMetadata comment) { throw NotHere(); }
		public void WriteComments(string fileName, int pageNumber, RasterCollection<RasterCommentMetadata> comments) { throw NotHere(); }
		public void WriteComments(Stream stream, int pageNumber, RasterCollection<RasterCommentMetadata> comments) { throw NotHere(); }
		public void WriteMarker(string fileName, int pageNumber, RasterMarkerMetadata marker) { throw NotHere(); }
		public void WriteMarker(Stream stream, int pageNumber, RasterMarkerMetadata marker) { throw NotHere(); }
		public void WriteMarkers(string fileName, int pageNumber, RasterCollection<RasterMarkerMetadata> markers) { throw NotHere(); }
		public void WriteMarkers(Stream stream, int pageNumber, RasterCollection<RasterMarkerMetadata> markers) { throw NotHere(); }
		public CodecsExtensionList ReadExtensions(string fileName, int pageNumber) { throw NotHere(); }
		public CodecsExtensionList ReadExtensions(Stream stream, int pageNumber) { throw NotHere(); }
		public Size[] ReadLoadResolutions(string fileName) { throw NotHere(); }
		public int[] GetPcdResolution(string fileName) { throw NotHere(); }
		public RasterImage ReadStamp(string fileName, int pageNumber) { throw NotHere(); }
		public void SaveStamp(RasterImage image, string fileName) { throw NotHere(); }
		public void SaveStamp(RasterImage image, string fileName, int bitsPerPixel, int firstPage, int lastPage, CodecsSavePageMode pageMode) { throw NotHere(); }
		public RasterImage LoadCmykPlanes(string fileName, int bitsPerPixel, int page) { throw NotHere(); }
		public void SaveCmykPlanes(RasterImage image, string fileName, RasterImageFormat format, int bitsPerPixel, int page, CodecsSavePageMode pageMode) { throw NotHere(); }
		public RasterImage LoadPsdLayer(string fileName, int bitsPerPixel, CodecsLoadByteOrder order, int layerNumber, CodecsPsdLayerInfo info) { throw NotHere(); }
		public void SavePsdWithLayers(RasterImage image, string fileName, int bitsPerPixel, RasterImage layers, CodecsPsdLayerInfo[] infos) { throw NotHere(); }
		public RasterNativeBuffer EncodeAbic(RasterNativeBuffer data, int width, int height, int bitsPerPixel, bool blackIsOne) { throw NotHere(); }
		public byte[] EncodeAbic(byte[] data, int width, int height, int bitsPerPixel, bool blackIsOne) { throw NotHere(); }
		public RasterNativeBuffer DecodeAbic(RasterNativeBuffer data, int width, int height, int bitsPerPixel, bool blackIsOne) { throw NotHere(); }
		public byte[] DecodeAbic(byte[] data, int width, int height, int bitsPerPixel, bool blackIsOne) { throw NotHere(); }
		public void StartCompress(int width, int height, int bitsPerPixel, RasterByteOrder order, RasterViewPerspective viewPerspective, int inputDataLength, byte[] outputData, int outputDataOffset, int outputDataLength, CodecsCompression compression, CodecsCompressDataCallback callback) { throw NotHere(); }
		public void Compress(byte[] data, int dataOffset) { throw NotHere(); }
		public void StopCompress() { }
		public object StartDecompress(CodecsStartDecompressOptions options) { throw NotHere(); }
		public void Decompress(object decompressContext, byte[] data, int dataOffset, int dataLength, int width, int height, int row, int column, CodecsDecompressDataFlags flags) { throw NotHere(); }
		public RasterImage StopDecompress(object decompressContext) { throw NotHere(); }
		public void StartOverlay(CodecsOverlayCallback callback, CodecsOverlayCallbackMode mode) { throw NotHere(); }
		public void StopOverlay() { }
		public void Transform(string srcFileName, string destFileName, CodecsTransformFlags flags, int pageNumber, CodecsTransformMarkerCallback callback) { throw NotHere(); }
		public void WriteTransformMarker(int id, byte[] data, int dataOffset, int dataLength) { throw NotHere(); }
		/// <summary>
		/// StartRedirecting and StopRedirecting have empty bodies in this stub, whereas in the
		/// toolkit the file I/O between them goes through the Redirect events.
		/// </summary>
		public void StartRedirecting() { }
		public void StopRedirecting() { }
	}
}
