// Stands in for the imaging toolkit's ICC profile classes (Leadtools.ColorConversion.IccProfileExtended, IccHeader, IccTag,
// IccTagList, IccTools). Real: the ICC.1 binary layout (128-byte header, tag count, tag table, 4-byte aligned tag data),
// read from a file or byte array, rebuilt by UpdateDataArray after tags are added or deleted, written by GenerateIccFile,
// the profile ID as the MD5 of the profile with flags, rendering intent and ID zeroed, and reading the profile embedded in
// an image (GDI+ property 0x8773). Writing a profile into an image is not in this stand-in (RasterException FeatureNotSupported).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Leadtools.ColorConversion
{
	public class IccProfileExtended
	{
		private readonly List<KeyValuePair<int, byte[]>> _tags = new List<KeyValuePair<int, byte[]>>();

		public IccProfileExtended() { Header = IccHeader.Empty; TagList = IccTagList.Empty; UpdateDataArray(); }
		public IccProfileExtended(string fileName) : this(File.ReadAllBytes(fileName)) { }
		public IccProfileExtended(byte[] data) { Parse(data); }
		public IccProfileExtended(IccHeader header, IccTagList tagList, byte[] tagData, byte[] data)
		{
			Header = header; TagList = tagList ?? IccTagList.Empty; TagData = tagData; Data = data;
			int start = 132 + 12 * TagList.Tags.Length;
			foreach (var t in TagList.Tags)
			{
				byte[] src = data != null && data.Length >= t.Offset + t.Size ? data : tagData;
				int at = src == data ? t.Offset : t.Offset - start;
				if (src != null && at >= 0 && at + t.Size <= src.Length) _tags.Add(new KeyValuePair<int, byte[]>(t.Signature, src.Skip(at).Take(t.Size).ToArray()));
			}
		}

		public IccHeader Header { get; set; }
		public IccTagList TagList { get; set; }
		public byte[] TagData { get; set; }
		public byte[] Data { get; set; }

		private void Parse(byte[] data)
		{
			if (data == null || data.Length < 132 || IccBytes.R32(data, 36) != IccBytes.Sig("acsp")) throw new RasterException(RasterExceptionCode.FileFormat);
			Header = IccHeader.Read(data);
			int count = IccBytes.R32(data, 128);
			var tags = new IccTag[count];
			for (int i = 0; i < count; i++)
			{
				int p = 132 + 12 * i;
				tags[i] = new IccTag(IccBytes.R32(data, p), IccBytes.R32(data, p + 4), IccBytes.R32(data, p + 8));
				_tags.Add(new KeyValuePair<int, byte[]>(tags[i].Signature, data.Skip(tags[i].Offset).Take(tags[i].Size).ToArray()));
			}
			TagList = new IccTagList(tags);
			Data = data;
			TagData = data.Skip(132 + 12 * count).ToArray();
		}

		public void AddTag(IccTagTypeBase tagType, int tagSignature, int tagTypeSignature)
		{
			var element = tagType.Encode();
			IccBytes.Put32(element, 0, tagTypeSignature);
			_tags.RemoveAll(t => t.Key == tagSignature);
			_tags.Add(new KeyValuePair<int, byte[]>(tagSignature, element));
			UpdateDataArray();
		}
		public IccTagTypeBase GetTag(int tagSignature)
		{
			var t = _tags.FirstOrDefault(x => x.Key == tagSignature);
			return t.Value == null ? null : IccTagTypeBase.Decode(t.Value);
		}
		public IccTagTypeBase DeleteTag(int tagSignature)
		{
			var tag = GetTag(tagSignature);
			_tags.RemoveAll(t => t.Key == tagSignature);
			UpdateDataArray();
			return tag;
		}
		public int GetTagTypeSignature(int tagSignature)
		{
			var t = _tags.FirstOrDefault(x => x.Key == tagSignature);
			return t.Value == null || t.Value.Length < 4 ? 0 : IccBytes.R32(t.Value, 0);
		}

		/// <summary>Lays the profile out anew: header, tag table, tag data (each aligned to 4 bytes); sets the header's size.</summary>
		public void UpdateDataArray()
		{
			var body = new List<byte>();
			var tags = new IccTag[_tags.Count];
			int start = 132 + 12 * _tags.Count;
			for (int i = 0; i < _tags.Count; i++)
			{
				tags[i] = new IccTag(_tags[i].Key, start + body.Count, _tags[i].Value.Length);
				body.AddRange(_tags[i].Value);
				while (body.Count % 4 != 0) body.Add(0);
			}
			TagList = new IccTagList(tags);
			TagData = body.ToArray();
			Header.Size = start + body.Count;
			var b = new List<byte>(Header.Size);
			Header.Write(b);
			IccBytes.W32(b, tags.Length);
			foreach (var t in tags) { IccBytes.W32(b, t.Signature); IccBytes.W32(b, t.Offset); IccBytes.W32(b, t.Size); }
			b.AddRange(body);
			Data = b.ToArray();
		}
		public void GenerateProfileId()
		{
			UpdateDataArray();
			var d = (byte[])Data.Clone();
			Array.Clear(d, 44, 4); Array.Clear(d, 64, 4); Array.Clear(d, 84, 16);
			using (var md5 = System.Security.Cryptography.MD5.Create()) Header.ProfileId = md5.ComputeHash(d);
			UpdateDataArray();
		}
		public void GenerateIccFile(string fileName) { UpdateDataArray(); File.WriteAllBytes(fileName, Data); }

		/// <summary>
		/// pageNumber is ignored in this stub, unlike the toolkit, which reads the profile of the
		/// page it names. The profile comes from whatever frame GDI+ exposes property 0x8773 on.
		/// Only image formats that System.Drawing can open are read.
		/// </summary>
		public void ReadFromImage(string fileName, int pageNumber) { using (var s = File.OpenRead(fileName)) ReadFromImage(s, pageNumber); }
		public void ReadFromImage(Stream stream, int pageNumber)
		{
			using (var img = System.Drawing.Image.FromStream(stream))
			{
				if (!img.PropertyIdList.Contains(0x8773)) throw new RasterException(RasterExceptionCode.FeatureNotSupported);
				_tags.Clear();
				Parse(img.GetPropertyItem(0x8773).Value);
			}
		}
		public void WriteToImage(string fileName, int pageNumber) { throw new RasterException(RasterExceptionCode.FeatureNotSupported); }
		/// <summary>
		/// Neither WriteToImage overload looks at its arguments, so a missing file or bad stream
		/// still gives FeatureNotSupported rather than a file error.
		/// </summary>
		public void WriteToImage(Stream stream, int pageNumber) { throw new RasterException(RasterExceptionCode.FeatureNotSupported); }
	}

	public class IccHeader
	{
		public IccHeader(int size, int cmmID, int version, IccProfileClassType deviceClass, IccColorspaceType colorSpace, IccColorspaceType pcs, IccDateTime dateTime, int profileSignature,
			IccPlatformSignatureType platform, IccProfileFlags flags, int manufacturer, int model, IccProfileMediaFlags attributes, IccRenderingIntentType renderingIntent,
			IccXyzNumber illuminant, int creator, byte[] profileId, byte[] reserved)
		{
			Size = size; CmmID = cmmID; Version = version; DeviceClass = deviceClass; ColorSpace = colorSpace; Pcs = pcs; DateTime = dateTime; ProfileSignature = profileSignature;
			Platform = platform; Flags = flags; Manufacturer = manufacturer; Model = model; Attributes = attributes; RenderingIntent = renderingIntent; Illuminant = illuminant;
			Creator = creator; ProfileId = profileId ?? new byte[16]; Reserved = reserved ?? new byte[28];
		}
		/// <summary>A version 4.2 header with the 'acsp' signature and the D50 illuminant; the rest zero.</summary>
		public static IccHeader Empty
		{
			get { return new IccHeader(128, 0, 0x04200000, 0, 0, 0, IccDateTime.Empty, IccBytes.Sig("acsp"), 0, 0, 0, 0, 0, 0, new IccXyzNumber(0xF6D6, 0x10000, 0xD32D), 0, new byte[16], new byte[28]); }
		}
		public int Size { get; set; }
		public int CmmID { get; set; }
		public int Version { get; set; }
		public IccProfileClassType DeviceClass { get; set; }
		public IccColorspaceType ColorSpace { get; set; }
		public IccColorspaceType Pcs { get; set; }
		public IccDateTime DateTime { get; set; }
		public int ProfileSignature { get; set; }
		public IccPlatformSignatureType Platform { get; set; }
		public IccProfileFlags Flags { get; set; }
		public int Manufacturer { get; set; }
		public int Model { get; set; }
		public IccProfileMediaFlags Attributes { get; set; }
		public IccRenderingIntentType RenderingIntent { get; set; }
		public IccXyzNumber Illuminant { get; set; }
		public int Creator { get; set; }
		public byte[] ProfileId { get; set; }
		public byte[] Reserved { get; set; }

		internal void Write(List<byte> b)
		{
			foreach (var v in new[] { Size, CmmID, Version, (int)DeviceClass, (int)ColorSpace, (int)Pcs }) IccBytes.W32(b, v);
			(DateTime ?? IccDateTime.Empty).Write(b);
			foreach (var v in new[] { ProfileSignature, (int)Platform, (int)Flags, Manufacturer, Model, 0, (int)Attributes, (int)RenderingIntent }) IccBytes.W32(b, v);
			(Illuminant ?? IccXyzNumber.Empty).Write(b);
			IccBytes.W32(b, Creator);
			b.AddRange((ProfileId ?? new byte[0]).Concat(new byte[16]).Take(16));
			b.AddRange((Reserved ?? new byte[0]).Concat(new byte[28]).Take(28));
		}
		internal static IccHeader Read(byte[] d)
		{
			Func<int, int> r = i => IccBytes.R32(d, i);
			return new IccHeader(r(0), r(4), r(8), (IccProfileClassType)r(12), (IccColorspaceType)r(16), (IccColorspaceType)r(20), IccDateTime.Read(d, 24), r(36), (IccPlatformSignatureType)r(40),
				(IccProfileFlags)r(44), r(48), r(52), (IccProfileMediaFlags)r(60), (IccRenderingIntentType)r(64), IccXyzNumber.Read(d, 68), r(80), d.Skip(84).Take(16).ToArray(), d.Skip(100).Take(28).ToArray());
		}
	}

	public class IccTag
	{
		public IccTag(int signature, int offset, int size) { Signature = signature; Offset = offset; Size = size; }
		public static IccTag Empty { get { return new IccTag(0, 0, 0); } }
		public int Signature { get; set; }
		public int Offset { get; set; }
		public int Size { get; set; }
		public static int AToB0Tag { get { return IccBytes.Sig("A2B0"); } }
		public static int AToB1Tag { get { return IccBytes.Sig("A2B1"); } }
		public static int AToB2Tag { get { return IccBytes.Sig("A2B2"); } }
		public static int BToA0Tag { get { return IccBytes.Sig("B2A0"); } }
		public static int BToA1Tag { get { return IccBytes.Sig("B2A1"); } }
		public static int BToA2Tag { get { return IccBytes.Sig("B2A2"); } }
		public static int BlueMatrixColumnTag { get { return IccBytes.Sig("bXYZ"); } }
		public static int BlueTRCTag { get { return IccBytes.Sig("bTRC"); } }
		public static int CalibrationDateTimeTag { get { return IccBytes.Sig("calt"); } }
		public static int CharTargetTag { get { return IccBytes.Sig("targ"); } }
		public static int ChromaticAdaptationTag { get { return IccBytes.Sig("chad"); } }
		public static int ChromaticityTag { get { return IccBytes.Sig("chrm"); } }
		public static int ColorantOrderTag { get { return IccBytes.Sig("clro"); } }
		public static int ColorantTableOutTag { get { return IccBytes.Sig("clot"); } }
		public static int ColorantTableTag { get { return IccBytes.Sig("clrt"); } }
		public static int CopyrightTag { get { return IccBytes.Sig("cprt"); } }
		public static int DeviceMfgDescTag { get { return IccBytes.Sig("dmnd"); } }
		public static int DeviceModelDescTag { get { return IccBytes.Sig("dmdd"); } }
		public static int GamutTag { get { return IccBytes.Sig("gamt"); } }
		public static int GrayTRCTag { get { return IccBytes.Sig("kTRC"); } }
		public static int GreenMatrixColumnTag { get { return IccBytes.Sig("gXYZ"); } }
		public static int GreenTRCTag { get { return IccBytes.Sig("gTRC"); } }
		public static int LuminanceTag { get { return IccBytes.Sig("lumi"); } }
		public static int MeasurementTag { get { return IccBytes.Sig("meas"); } }
		public static int MediaBlackPointTag { get { return IccBytes.Sig("bkpt"); } }
		public static int MediaWhitePointTag { get { return IccBytes.Sig("wtpt"); } }
		public static int NamedColor2Tag { get { return IccBytes.Sig("ncl2"); } }
		public static int OutputResponseTag { get { return IccBytes.Sig("resp"); } }
		public static int Preview0Tag { get { return IccBytes.Sig("pre0"); } }
		public static int Preview1Tag { get { return IccBytes.Sig("pre1"); } }
		public static int Preview2Tag { get { return IccBytes.Sig("pre2"); } }
		public static int ProfileDescriptionTag { get { return IccBytes.Sig("desc"); } }
		public static int ProfileSequenceDescTag { get { return IccBytes.Sig("pseq"); } }
		public static int RedMatrixColumnTag { get { return IccBytes.Sig("rXYZ"); } }
		public static int RedTRCTag { get { return IccBytes.Sig("rTRC"); } }
		public static int TechnologyTag { get { return IccBytes.Sig("tech"); } }
		public static int ViewingCondDescTag { get { return IccBytes.Sig("vued"); } }
		public static int ViewingConditionsTag { get { return IccBytes.Sig("view"); } }
	}

	public class IccTagList
	{
		public IccTagList(IccTag[] tags) { Tags = tags ?? new IccTag[0]; }
		public static IccTagList Empty { get { return new IccTagList(new IccTag[0]); } }
		public IccTag[] Tags { get; set; }
	}

	public class IccTools
	{
		/// <summary>Re-reads a tag type (e.g. an IccUnknownTagType from GetTag) as the type of the given signature.</summary>
		public static IccTagTypeBase CreateTagType(IccTagTypeBase sourceTagData, int tagTypeSignature)
		{
			var element = sourceTagData.Encode();
			IccBytes.Put32(element, 0, tagTypeSignature);
			return IccTagTypeBase.Decode(element);
		}
		// s15Fixed16-like numbers with 16 fraction bits ("2b fixed 2b"), and u8Fixed8 numbers.
		public static double From2bFixed2bNumberToDouble(int number) { return number / 65536.0; }
		public static int FromDoubleTo2bFixed2bNumber(double number) { return (int)Math.Round(number * 65536); }
		public static double FromU8Fixed8NumberToDouble(ushort number) { return number / 256.0; }
		public static int FromDoubleToU8Fixed8Number(double number) { return (int)Math.Round(number * 256); }
	}
}
