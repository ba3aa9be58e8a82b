/*
 * Declares late-bound, IDispatch-only COM interfaces for the ICC colour-profile wrapper classes,
 * one interface per class. Each has a fixed GUID from one running sequence, and its DispIds count
 * from 1 within that interface. Array-valued members appear as an index-property object plus a
 * separate Count property; the object is read or written one element at a time, or in blocks
 * through CopyFrom and CopyTo. Constructor arguments go through a Ctor method, an Empty property
 * returns an instance typed by the class itself, and tag-type interfaces reach their base-class
 * members through an IccTagTypeBase property.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace FendeVio
{
	// The dispatch interfaces of the ICC classes from IccLookupTableAToBTagType to IccResponseCurve, each written from the
	// members its class implements.
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccLookupTableAToBTagType
	{
		/// <summary>
		/// A dispatch client can only call methods on an object that already exists, so the
		/// constructor's arguments come through this Ctor call: first the input and output channel
		/// counts, then the colour lookup table and the matrix.
		/// </summary>
		[DispId(1)]
		void Ctor(int inputChannels, int outputChannels, IccColorLookupTableBase colorLookupTable, IccMatrix matrix);
		[DispId(2)]
		IccMatrix Matrix { get; set; }
		[DispId(3)]
		IccColorLookupTableBase ColorLookupTable { get; set; }
		/// <summary>
		/// Each curve set (A, M and B) is a pair: an index-property object for the curves and a
		/// Count property beside it. The Count property has a setter, so a client can change the
		/// number of curves through this interface.
		/// </summary>
		[DispId(4)]
		IIccTagTypeBaseIndexProperty CurveA { get; }
		[DispId(5)]
		int CurveACount { get; set; }
		[DispId(6)]
		IIccTagTypeBaseIndexProperty CurveM { get; }
		[DispId(7)]
		int CurveMCount { get; set; }
		[DispId(8)]
		IIccTagTypeBaseIndexProperty CurveB { get; }
		[DispId(9)]
		int CurveBCount { get; set; }
		/// <summary>
		/// Data, DataCount, Pad, PadCount and the five Offset values are get-only here. A client
		/// can read the encoded layout but can change it only through the curves, table, matrix and
		/// channel counts.
		/// </summary>
		[DispId(10)]
		IByteIndexProperty Data { get; }
		[DispId(11)]
		int DataCount { get; }
		[DispId(12)]
		int OffsetToCurveA { get; }
		[DispId(13)]
		int OffsetToColorLookupTable { get; }
		[DispId(14)]
		int OffsetToCurveM { get; }
		[DispId(15)]
		int OffsetToMatrix { get; }
		[DispId(16)]
		int OffsetToCurveB { get; }
		[DispId(17)]
		IByteIndexProperty Pad { get; }
		[DispId(18)]
		int PadCount { get; }
		[DispId(19)]
		int OutputChannels { get; set; }
		[DispId(20)]
		int InputChannels { get; set; }
		/// <summary>
		/// ToString has its own DispId because a dispatch client sees only the members this
		/// interface lists, even ones every .NET object has.
		/// </summary>
		[DispId(21)]
		string ToString();
		/// <summary>
		/// None of these interfaces derives from another, so the shared tag-type members are
		/// reached through this property and are not repeated in each tag interface.
		/// </summary>
		[DispId(22)]
		IIccTagTypeBase IccTagTypeBase { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccLookupTableBToATagType
	{
		/// <summary>
		/// Same members, in the same order and with the same DispIds, as
		/// IIccLookupTableAToBTagType, so script code that calls one by name or by id also works
		/// against the other.
		/// </summary>
		[DispId(1)]
		void Ctor(int inputChannels, int outputChannels, IccColorLookupTableBase colorLookupTable, IccMatrix matrix);
		[DispId(2)]
		IccMatrix Matrix { get; set; }
		[DispId(3)]
		IccColorLookupTableBase ColorLookupTable { get; set; }
		[DispId(4)]
		IIccTagTypeBaseIndexProperty CurveA { get; }
		[DispId(5)]
		int CurveACount { get; set; }
		[DispId(6)]
		IIccTagTypeBaseIndexProperty CurveM { get; }
		[DispId(7)]
		int CurveMCount { get; set; }
		[DispId(8)]
		IIccTagTypeBaseIndexProperty CurveB { get; }
		[DispId(9)]
		int CurveBCount { get; set; }
		[DispId(10)]
		IByteIndexProperty Data { get; }
		[DispId(11)]
		int DataCount { get; }
		[DispId(12)]
		int OffsetToCurveA { get; }
		[DispId(13)]
		int OffsetToColorLookupTable { get; }
		[DispId(14)]
		int OffsetToCurveM { get; }
		[DispId(15)]
		int OffsetToMatrix { get; }
		[DispId(16)]
		int OffsetToCurveB { get; }
		[DispId(17)]
		IByteIndexProperty Pad { get; }
		[DispId(18)]
		int PadCount { get; }
		[DispId(19)]
		int OutputChannels { get; set; }
		[DispId(20)]
		int InputChannels { get; set; }
		[DispId(21)]
		string ToString();
		[DispId(22)]
		IIccTagTypeBase IccTagTypeBase { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccMatrix
	{
		[DispId(1)]
		void Ctor();
		/// <summary>
		/// The matrix elements are Int32 values behind an index property, and ElementCount is
		/// settable.
		/// </summary>
		[DispId(2)]
		IInt32IndexProperty Element { get; }
		[DispId(3)]
		int ElementCount { get; set; }
		/// <summary>
		/// Empty is typed by the class IccMatrix, not by this interface, so a client gets the full
		/// wrapper object.
		/// </summary>
		[DispId(4)]
		IccMatrix Empty { get; }
		[DispId(5)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccMeasurement
	{
		/// <summary>
		/// The arguments run from standardObserver to illuminant, the reverse of the DispId order
		/// of the matching properties (Illuminant is 2, StandardObserver is 6). Pass them in the
		/// order of this signature, not in property order.
		/// </summary>
		[DispId(1)]
		void Ctor(FendeVio.IccStandardObserverType standardObserver, FendeVio.IccXyzNumber backing, FendeVio.IccMeasurementGeometryType geometry, FendeVio.IccMeasurementFlareType flare, FendeVio.IccStandardIlluminantType illuminant);
		[DispId(2)]
		FendeVio.IccStandardIlluminantType Illuminant { get; set; }
		[DispId(3)]
		FendeVio.IccMeasurementFlareType Flare { get; set; }
		[DispId(4)]
		FendeVio.IccMeasurementGeometryType Geometry { get; set; }
		[DispId(5)]
		FendeVio.IccXyzNumber Backing { get; set; }
		[DispId(6)]
		FendeVio.IccStandardObserverType StandardObserver { get; set; }
		[DispId(7)]
		FendeVio.IccMeasurement Empty { get; }
		[DispId(8)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccMeasurementTagType
	{
		/// <summary>
		/// The tag holds one IccMeasurement, which can be given to Ctor or set later through the
		/// Measurement property.
		/// </summary>
		[DispId(1)]
		void Ctor(FendeVio.IccMeasurement measurement);
		[DispId(2)]
		FendeVio.IccMeasurement Measurement { get; set; }
		[DispId(3)]
		string ToString();
		[DispId(4)]
		FendeVio.IIccTagTypeBase IccTagTypeBase { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccMultiLocalizedUnicode
	{
		/// <summary>
		/// NameRecordSize (DispId 6) has only a getter, so through this interface the record size
		/// is set only by this Ctor argument.
		/// </summary>
		[DispId(1)]
		void Ctor(int nameRecordSize);
		[DispId(2)]
		RalteRex.IInt32IndexProperty UnicodeCharacters { get; }
		[DispId(3)]
		int UnicodeCharactersCount { get; set; }
		/// <summary>
		/// The name records are IccNameRecord objects reached through IIccNameRecordIndexProperty,
		/// declared below. UnicodeCharacters holds Int32 values, and each array has its own
		/// settable count.
		/// </summary>
		[DispId(4)]
		IIccNameRecordIndexProperty NameRecordsData { get; }
		[DispId(5)]
		int NameRecordsDataCount { get; set; }
		[DispId(6)]
		int NameRecordSize { get; }
		[DispId(7)]
		FendeVio.IccMultiLocalizedUnicode Empty { get; }
		[DispId(8)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccMultiLocalizedUnicodeTagType
	{
		[DispId(1)]
		void Ctor(FendeVio.IccMultiLocalizedUnicode multiLocalizedUnicode);
		[DispId(2)]
		FendeVio.IccMultiLocalizedUnicode MultiLocalizedUnicode { get; set; }
		[DispId(3)]
		string ToString();
		[DispId(4)]
		IIccTagTypeBase IccTagTypeBase { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccNameRecord
	{
		/// <summary>
		/// The arguments are language code, country code, length, offset. The properties run the
		/// other way, NameOffset (2) to NameLanguageCode (5), so match arguments by name, not by
		/// DispId.
		/// </summary>
		[DispId(1)]
		void Ctor(int nameLanguageCode, int nameCountryCode, int nameLength, int nameOffset);
		[DispId(2)]
		int NameOffset { get; set; }
		[DispId(3)]
		int NameLength { get; set; }
		[DispId(4)]
		int NameCountryCode { get; set; }
		[DispId(5)]
		int NameLanguageCode { get; set; }
		[DispId(6)]
		FendeVio.IccNameRecord Empty { get; }
		[DispId(7)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccNameRecordIndexProperty
	{
		[DispId(1)]
		IccNameRecord this[int Index] { get; set; }
		/// <summary>
		/// Both copy methods take a start index in the source, a start index in the destination and
		/// an element count. CopyFrom takes IccNameRecord class objects, but CopyTo's array is
		/// typed IIccNameRecord[], so the two arrays are not interchangeable.
		/// </summary>
		[DispId(2)]
		void CopyFrom(ref IccNameRecord[] source, int sourceIndex, int destinationIndex, int length);
		[DispId(3)]
		void CopyTo(ref FendeVio.IIccNameRecord[] destination, int sourceIndex, int destinationIndex, int length);
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503E9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccNamedColor2
	{
		[DispId(1)]
		void Ctor(int vendorFlag);
		/// <summary>
		/// The named colours are IccNamedColor2Data objects behind their own index interface.
		/// Prefix and Suffix are byte arrays with their own settable counts, and VendorFlag is both
		/// a Ctor argument and a read-write property.
		/// </summary>
		[DispId(2)]
		FendeVio.IIccNamedColor2DataIndexProperty NamedColors { get; }
		[DispId(3)]
		int NamedColorsCount { get; set; }
		[DispId(4)]
		RalteRex.IByteIndexProperty Suffix { get; }
		[DispId(5)]
		int SuffixCount { get; set; }
		[DispId(6)]
		RalteRex.IByteIndexProperty Prefix { get; }
		[DispId(7)]
		int PrefixCount { get; set; }
		[DispId(8)]
		int VendorFlag { get; set; }
		[DispId(9)]
		FendeVio.IccNamedColor2 Empty { get; }
		[DispId(10)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503EA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccNamedColor2Data
	{
		[DispId(1)]
		void Ctor();
		/// <summary>
		/// Ctor takes no arguments. Device coordinates, PCS coordinates and the root name are three
		/// separate arrays, each sized through its own Count property.
		/// </summary>
		[DispId(2)]
		RalteRex.IInt32IndexProperty ColorDeviceCoordinates { get; }
		[DispId(3)]
		int ColorDeviceCoordinatesCount { get; set; }
		[DispId(4)]
		RalteRex.IInt32IndexProperty ColorPcsCoordinates { get; }
		[DispId(5)]
		int ColorPcsCoordinatesCount { get; set; }
		[DispId(6)]
		RalteRex.IByteIndexProperty ColorRootName { get; }
		[DispId(7)]
		int ColorRootNameCount { get; set; }
		[DispId(8)]
		FendeVio.IccNamedColor2Data Empty { get; }
		[DispId(9)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503EB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccNamedColor2DataIndexProperty
	{
		[DispId(1)]
		IccNamedColor2Data this[int Index] { get; set; }
		[DispId(2)]
		void CopyFrom(ref IccNamedColor2Data[] source, int sourceIndex, int destinationIndex, int length);
		[DispId(3)]
		void CopyTo(ref FendeVio.IIccNamedColor2Data[] destination, int sourceIndex, int destinationIndex, int length);
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503EC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccNamedColor2TagType
	{
		[DispId(1)]
		void Ctor(FendeVio.IccNamedColor2 namedColor);
		[DispId(2)]
		FendeVio.IccNamedColor2 NamedColor { get; set; }
		[DispId(3)]
		string ToString();
		[DispId(4)]
		FendeVio.IIccTagTypeBase IccTagTypeBase { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503ED-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccParametricCurve
	{
		/// <summary>
		/// The function type is passed at construction and can also be changed later through
		/// FunctionType (DispId 6); the parameters are an Int32 array with a settable count.
		/// </summary>
		[DispId(1)]
		void Ctor(FendeVio.IccFunctionsType functionType);
		[DispId(2)]
		RalteRex.IInt32IndexProperty Parameters { get; }
		[DispId(3)]
		int ParametersCount { get; set; }
		[DispId(4)]
		RalteRex.IByteIndexProperty Reserved { get; }
		/// <summary>
		/// ReservedCount has only a getter, unlike ParametersCount, so a client can read the
		/// reserved bytes but cannot resize them.
		/// </summary>
		[DispId(5)]
		int ReservedCount { get; }
		[DispId(6)]
		FendeVio.IccFunctionsType FunctionType { get; set; }
		[DispId(7)]
		FendeVio.IccParametricCurve Empty { get; }
		[DispId(8)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503EE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccParametricCurveTagType
	{
		[DispId(1)]
		void Ctor(FendeVio.IccParametricCurve parametricCurve);
		[DispId(2)]
		FendeVio.IccParametricCurve ParametricCurve { get; set; }
		[DispId(3)]
		string ToString();
		[DispId(4)]
		FendeVio.IIccTagTypeBase IccTagTypeBase { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503EF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccProfileDescription
	{
		/// <summary>
		/// Both descriptions are IccMultiLocalizedUnicodeTagType class objects. DeviceAttributes is
		/// not a Ctor argument; it is filled afterwards through its byte index property and
		/// DeviceAttributesCount.
		/// </summary>
		[DispId(1)]
		void Ctor(int deviceManufacturerSignature, int deviceModelSignature, IccTechnologySignatureType deviceTechnologyInformation, IccMultiLocalizedUnicodeTagType deviceManufacturerDescription, IccMultiLocalizedUnicodeTagType deviceModelDescription);
		[DispId(2)]
		IccMultiLocalizedUnicodeTagType DeviceModelDescription { get; set; }
		[DispId(3)]
		IccMultiLocalizedUnicodeTagType DeviceManufacturerDescription { get; set; }
		[DispId(4)]
		IccTechnologySignatureType DeviceTechnologyInformation { get; set; }
		[DispId(5)]
		IByteIndexProperty DeviceAttributes { get; }
		[DispId(6)]
		int DeviceAttributesCount { get; set; }
		[DispId(7)]
		int DeviceModelSignature { get; set; }
		[DispId(8)]
		int DeviceManufacturerSignature { get; set; }
		[DispId(9)]
		IccProfileDescription Empty { get; }
		[DispId(10)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccProfileDescriptionIndexProperty
	{
		/// <summary>
		/// IIccProfileSequenceDescription.ProfileDescription returns this type; its CopyTo array is
		/// typed by the IIccProfileDescription interface, the same split as the other index
		/// properties.
		/// </summary>
		[DispId(1)]
		IccProfileDescription this[int Index] { get; set; }
		[DispId(2)]
		void CopyFrom(ref IccProfileDescription[] source, int sourceIndex, int destinationIndex, int length);
		[DispId(3)]
		void CopyTo(ref IIccProfileDescription[] destination, int sourceIndex, int destinationIndex, int length);
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccProfileExtended
	{
		/// <summary>
		/// The three Ctor overloads have separate DispIds, so a dispatch client picks one by id: 1
		/// builds from a file name, 2 takes nothing, 3 takes a header and a tag list.
		/// </summary>
		[DispId(1)]
		void Ctor(string fileName);
		[DispId(2)]
		void Ctor();
		[DispId(3)]
		void Ctor(IccHeader header, IccTagList tagList);
		[DispId(4)]
		IByteIndexProperty Data { get; }
		[DispId(5)]
		int DataCount { get; set; }
		[DispId(6)]
		IByteIndexProperty TagData { get; }
		[DispId(7)]
		int TagDataCount { get; set; }
		[DispId(8)]
		IccTagList TagList { get; set; }
		[DispId(9)]
		IccHeader Header { get; set; }
		/// <summary>
		/// AddTag records both the tag signature and its tag-type signature. GetTagTypeSignature
		/// takes the tag signature and returns a type signature as int, and DeleteTag returns an
		/// IccTagTypeBase.
		/// </summary>
		[DispId(10)]
		void AddTag(IccTagTypeBase tagTypeObject, int tagSignature, int tagTypeSignature);
		[DispId(11)]
		IccTagTypeBase GetTag(int tagSignature);
		[DispId(12)]
		IccTagTypeBase DeleteTag(int tagSignature);
		[DispId(13)]
		void GenerateIccFile(string fileName);
		[DispId(14)]
		int GetTagTypeSignature(int tagSignature);
		[DispId(15)]
		void GenerateProfileId();
		[DispId(16)]
		void UpdateDataArray();
		/// <summary>
		/// Reading from and writing to an image each come in a Stream overload and a file-name
		/// overload, all taking a page number, under four distinct DispIds (17 to 20).
		/// </summary>
		[DispId(17)]
		void ReadFromImage(System.IO.Stream stream, int pageNumber);
		[DispId(18)]
		void ReadFromImage(string fileName, int pageNumber);
		[DispId(19)]
		void WriteToImage(System.IO.Stream stream, int pageNumber);
		[DispId(20)]
		void WriteToImage(string fileName, int pageNumber);
		[DispId(21)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccProfileSequenceDescription
	{
		[DispId(1)]
		void Ctor();
		[DispId(2)]
		IIccProfileDescriptionIndexProperty ProfileDescription { get; }
		[DispId(3)]
		int ProfileDescriptionCount { get; set; }
		[DispId(4)]
		IccProfileSequenceDescription Empty { get; }
		[DispId(5)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccProfileSequenceDescriptionTagType
	{
		[DispId(1)]
		void Ctor(IccProfileSequenceDescription description);
		[DispId(2)]
		IccProfileSequenceDescription Description { get; set; }
		[DispId(3)]
		string ToString();
		[DispId(4)]
		IIccTagTypeBase IccTagTypeBase { get; }
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccResponse16Number
	{
		/// <summary>
		/// Reserved has only a getter, so through this interface only the device code and the
		/// measurement can be set.
		/// </summary>
		[DispId(1)]
		void Ctor(int deviceCode, int measurement);
		[DispId(2)]
		int Measurement { get; set; }
		[DispId(3)]
		int Reserved { get; }
		[DispId(4)]
		int DeviceCode { get; set; }
		[DispId(5)]
		IccResponse16Number Empty { get; }
		[DispId(6)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccResponse16NumberIndexProperty
	{
		[DispId(1)]
		IccResponse16Number this[int Index] { get; set; }
		[DispId(2)]
		void CopyFrom(ref IccResponse16Number[] source, int sourceIndex, int destinationIndex, int length);
		[DispId(3)]
		void CopyTo(ref FendeVio.IIccResponse16Number[] destination, int sourceIndex, int destinationIndex, int length);
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F6-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccResponseArrays
	{
		[DispId(1)]
		void Ctor();
		/// <summary>
		/// The response numbers are IccResponse16Number objects behind
		/// IIccResponse16NumberIndexProperty, with a settable count.
		/// </summary>
		[DispId(2)]
		IIccResponse16NumberIndexProperty ResponseNumber { get; }
		[DispId(3)]
		int ResponseNumberCount { get; set; }
		[DispId(4)]
		FendeVio.IccResponseArrays Empty { get; }
		[DispId(5)]
		string ToString();
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccResponseArraysIndexProperty
	{
		[DispId(1)]
		IccResponseArrays this[int Index] { get; set; }
		[DispId(2)]
		void CopyFrom(ref IccResponseArrays[] source, int sourceIndex, int destinationIndex, int length);
		[DispId(3)]
		void CopyTo(ref IIccResponseArrays[] destination, int sourceIndex, int destinationIndex, int length);
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016503F8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccResponseCurve
	{
		/// <summary>
		/// The channel count is passed to Ctor and stays settable through ChannelsCount. The curve
		/// structures and the response data offsets are separate arrays, each with its own settable
		/// count.
		/// </summary>
		[DispId(1)]
		void Ctor(int channelsCount);
		[DispId(2)]
		IIccCurveStructureIndexProperty CurveStructure { get; }
		[DispId(3)]
		int CurveStructureCount { get; set; }
		[DispId(4)]
		RalteRex.IInt32IndexProperty ResponseDataOffsets { get; }
		[DispId(5)]
		int ResponseDataOffsetsCount { get; set; }
		[DispId(6)]
		int ChannelsCount { get; set; }
		[DispId(7)]
		FendeVio.IccResponseCurve Empty { get; }
		[DispId(8)]
		string ToString();
	}
}
