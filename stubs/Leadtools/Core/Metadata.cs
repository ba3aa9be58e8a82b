// Stands in for the imaging toolkit's metadata types (Leadtools.RasterMetadata and its comment, marker and tag kinds):
// each keeps its identifier and raw bytes and converts them to and from typed arrays (little-endian).
using System;
using System.Linq;
using System.Text;

namespace Leadtools
{
	public abstract class RasterMetadata
	{
		protected byte[] _data = new byte[0];
		public byte[] GetData() { return (byte[])_data.Clone(); }
		public void SetData(byte[] data) { _data = data == null ? new byte[0] : (byte[])data.Clone(); }

		protected static byte[] Pack<T>(T[] values, int size, Func<T, byte[]> bytes) { return values == null ? new byte[0] : values.SelectMany(bytes).ToArray(); }
		protected T[] Unpack<T>(int size, Func<byte[], int, T> read) { var r = new T[_data.Length / size]; for (int i = 0; i < r.Length; i++) r[i] = read(_data, i * size); return r; }

		public void FromAscii(string value) { _data = Encoding.ASCII.GetBytes((value ?? "") + "\0"); }
		public string ToAscii() { return Encoding.ASCII.GetString(_data).TrimEnd('\0'); }
		public void FromByte(byte[] data) { SetData(data); }
		public byte[] ToByte() { return GetData(); }
		public void FromInt16(short[] data) { _data = Pack(data, 2, BitConverter.GetBytes); }
		public short[] ToInt16() { return Unpack(2, BitConverter.ToInt16); }
		public void FromRational(RasterMetadataRational[] data) { _data = Pack(data, 8, r => BitConverter.GetBytes(r.Numerator).Concat(BitConverter.GetBytes(r.Denominator)).ToArray()); }
		public RasterMetadataRational[] ToRational() { return Unpack(8, (b, i) => new RasterMetadataRational(BitConverter.ToInt32(b, i), BitConverter.ToInt32(b, i + 4))); }
		public void FromURational(RasterMetadataURational[] data) { _data = Pack(data, 8, r => BitConverter.GetBytes(r.Numerator).Concat(BitConverter.GetBytes(r.Denominator)).ToArray()); }
		public RasterMetadataURational[] ToURational() { return Unpack(8, (b, i) => new RasterMetadataURational(BitConverter.ToUInt32(b, i), BitConverter.ToUInt32(b, i + 4))); }
	}

	public class RasterCommentMetadata : RasterMetadata
	{
		public RasterCommentMetadata() { }
		public RasterCommentMetadata(RasterCommentMetadataType type, byte[] data) { Type = type; SetData(data); }
		public static int IptcSeparator { get { return 0x1C; } }
		public RasterCommentMetadataType Type { get; set; }
		public RasterCommentMetadataDataType DataType { get { return GetDataType(Type); } }
		/// <summary>Exposure values are rationals, a few counters 16-bit, version and note fields bytes, the rest text.</summary>
		public static RasterCommentMetadataDataType GetDataType(RasterCommentMetadataType type)
		{
			string n = type.ToString();
			if (n == "ExifVersion" || n == "MakerNote" || n == "UserComment" || n == "GpsVersionId") return RasterCommentMetadataDataType.Byte;
			if (n == "MeteringMode" || n == "LightSource" || n == "Flash") return RasterCommentMetadataDataType.Int16;
			if (n == "ShutterSpeedValue" || n == "Brightness" || n == "ExposureBias") return RasterCommentMetadataDataType.Rational;
			if (n == "Aperture" || n == "MaxAperture" || n == "SubjectDistance" || n == "FocalLength" || n == "ExposureTime" || n == "FNumber"
				|| n == "GpsLatitude" || n == "GpsLongitude" || n == "GpsAltitude" || n == "GpsTimestamp") return RasterCommentMetadataDataType.URational;
			return RasterCommentMetadataDataType.Ascii;
		}
		public static int GetDataTypeSize(RasterCommentMetadataDataType dataType)
		{
			switch (dataType) { case RasterCommentMetadataDataType.Int16: return 2; case RasterCommentMetadataDataType.Rational: case RasterCommentMetadataDataType.URational: return 8; default: return 1; }
		}
		public RasterCommentMetadata Clone() { return new RasterCommentMetadata(Type, _data); }
	}

	public class RasterMarkerMetadata : RasterMetadata
	{
		public RasterMarkerMetadata() { }
		public RasterMarkerMetadata(int id, byte[] data) { Id = id; SetData(data); }
		// JPEG marker codes.
		public static int Soi { get { return 0xD8; } }
		public static int Eoi { get { return 0xD9; } }
		public static int Sos { get { return 0xDA; } }
		public static int Com { get { return 0xFE; } }
		public static int App0 { get { return 0xE0; } }
		public static int App1 { get { return 0xE1; } }
		public static int App2 { get { return 0xE2; } }
		public static int Rst0 { get { return 0xD0; } }
		public static int Rst7 { get { return 0xD7; } }
		public int Id { get; set; }
		public RasterMarkerMetadata Clone() { return new RasterMarkerMetadata(Id, _data); }
	}

	/// <summary>A TIFF-style tag: identifier, data type and values.</summary>
	public class RasterTagMetadata : RasterMetadata
	{
		public RasterTagMetadata() { }
		public RasterTagMetadata(int id, RasterTagMetadataDataType dataType, byte[] data) { Id = id; DataType = dataType; SetData(data); }
		public static int Copyright { get { return 0x8298; } }
		public static int GeneralExif { get { return 0x8769; } }
		public static int ExifGps { get { return 0x8825; } }
		public static int AnnotationTiff { get { return 0x80A4; } }
		public int Id { get; set; }
		public RasterTagMetadataDataType DataType { get; set; }
		public int Count { get { return _data.Length / Math.Max(1, GetDataTypeSize(DataType)); } }
		public static int GetDataTypeSize(RasterTagMetadataDataType dataType)
		{
			switch (dataType)
			{
				case RasterTagMetadataDataType.UInt16: case RasterTagMetadataDataType.Int16: return 2;
				case RasterTagMetadataDataType.UInt32: case RasterTagMetadataDataType.Int32: case RasterTagMetadataDataType.Single: case RasterTagMetadataDataType.Ifd: return 4;
				case RasterTagMetadataDataType.URational: case RasterTagMetadataDataType.Rational: case RasterTagMetadataDataType.Double: return 8;
				default: return 1;
			}
		}
		public RasterTagMetadata Clone() { return new RasterTagMetadata(Id, DataType, _data); }
		public void FromSByte(sbyte[] data) { _data = data == null ? new byte[0] : data.Select(v => (byte)v).ToArray(); }
		public sbyte[] ToSByte() { return _data.Select(v => (sbyte)v).ToArray(); }
		public void FromUInt16(ushort[] data) { _data = Pack(data, 2, BitConverter.GetBytes); }
		public ushort[] ToUInt16() { return Unpack(2, BitConverter.ToUInt16); }
		public void FromInt32(int[] data) { _data = Pack(data, 4, BitConverter.GetBytes); }
		public int[] ToInt32() { return Unpack(4, BitConverter.ToInt32); }
		public void FromUInt32(uint[] data) { _data = Pack(data, 4, BitConverter.GetBytes); }
		public uint[] ToUInt32() { return Unpack(4, BitConverter.ToUInt32); }
		public void FromSingle(float[] data) { _data = Pack(data, 4, BitConverter.GetBytes); }
		public float[] ToSingle() { return Unpack(4, BitConverter.ToSingle); }
		public void FromDouble(double[] data) { _data = Pack(data, 8, BitConverter.GetBytes); }
		public double[] ToDouble() { return Unpack(8, BitConverter.ToDouble); }
	}

	/// <summary>TIFF field types (TIFF 6.0 numbering).</summary>
	public enum RasterTagMetadataDataType
	{
		Byte = 1, Ascii = 2, UInt16 = 3, UInt32 = 4, URational = 5, SByte = 6, Undefined = 7, Int16 = 8, Int32 = 9, Rational = 10, Single = 11, Double = 12, Ifd = 13
	}

	/// <summary>
	/// In this stub RasterMetadataRational is a class, so arrays start with null entries and copies
	/// share one instance. In the toolkit it is a structure.
	/// </summary>
	public class RasterMetadataRational
	{
		public RasterMetadataRational() { }
		public RasterMetadataRational(int numerator, int denominator) { Numerator = numerator; Denominator = denominator; }
		public static RasterMetadataRational Empty { get { return new RasterMetadataRational(); } }
		public int Numerator { get; set; }
		public int Denominator { get; set; }
	}

	public class RasterMetadataURational
	{
		public RasterMetadataURational() { }
		public RasterMetadataURational(uint numerator, uint denominator) { Numerator = numerator; Denominator = denominator; }
		public static RasterMetadataURational Empty { get { return new RasterMetadataURational(); } }
		public uint Numerator { get; set; }
		public uint Denominator { get; set; }
	}

	/// <summary>File formats the codecs know (the same numbers as the wrapper's RalteRex.RasterImageFormat).</summary>
	public enum RasterImageFormat
	{
		Unknown = 0, Bmp = 1, Jpeg = 2, Png = 3, Gif = 4, Tif = 5, TifJpeg = 6, Ccitt = 7, CcittGroup4 = 8, Emf = 9, Wmf = 10, Ico = 11, Exif = 12, Jpeg422 = 13, Jpeg411 = 14
	}
}
