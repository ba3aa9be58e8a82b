/*
 * Forwards each IRasterTagMetadata member to one wrapped Leadtools.RasterTagMetadata, keeping one
 * staging array per value type because COM clients do not pass typed arrays here. Each To* call
 * replaces its array with the toolkit's result, and each From* call hands that array to the
 * toolkit. The raw byte array _data serves Ctor, GetData and SetData. Only the two rational types
 * are converted element by element between toolkit structs and COM wrappers; every other array
 * reference is passed as it stands. The arrays persist between calls, so a later To* call
 * overwrites whatever a client staged before.
 */
namespace RalteRex
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// COM wrapper of a tag (identifier, data type, values). As in RasterCommentMetadata, arrays cross to COM clients
	/// through staging: set a *DataCount, fill the *Data index property, then call From*; To* and GetData fill the
	/// staged array for reading.
	/// </summary>
	[Guid("01651277-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ProgId("RalteRex.RasTagMetadata")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class RasterTagMetadata : ObjectSafety, IRasterTagMetadata
	{
		/// <summary>
		/// Set by both constructors and replaced by Ctor, so TheObject and RasterMetadata refer to
		/// the latest tag.
		/// </summary>
		Leadtools.RasterTagMetadata _theObject;

		/// <summary>
		/// Holds the raw bytes for Ctor, GetData and SetData. It is separate from _byteData, which
		/// only ToByte and FromByte use.
		/// </summary>
		byte[] _data = new byte[0];
		byte[] _byteData = new byte[0];
		sbyte[] _sByteData = new sbyte[0];
		uint[] _uInt32Data = new uint[0];
		int[] _int32Data = new int[0];
		ushort[] _uInt16Data = new ushort[0];
		short[] _int16Data = new short[0];
		/// <summary>
		/// These hold COM wrappers rather than toolkit structs, which is why the rational To and
		/// From methods convert each element.
		/// </summary>
		RasterMetadataURational[] _uRationalData = new RasterMetadataURational[0];
		RasterMetadataRational[] _rationalData = new RasterMetadataRational[0];
		double[] _doubleData = new double[0];
		float[] _singleData = new float[0];

		public RasterTagMetadata()
		{
			_theObject = new Leadtools.RasterTagMetadata();
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing toolkit tag. An argument of any
		/// other type throws InvalidCastException.
		/// </summary>
		internal RasterTagMetadata(object theObject)
		{
			_theObject = (Leadtools.RasterTagMetadata)theObject;
		}

		public virtual object TheObject
		{
			get { return _theObject; }
			internal set { _theObject = (Leadtools.RasterTagMetadata)value; }
		}

		/// <summary>
		/// COM interfaces carry no static members, so the toolkit's static values are read through
		/// an instance.
		/// </summary>
		int IRasterTagMetadata.Copyright { get { return Leadtools.RasterTagMetadata.Copyright; } }
		int IRasterTagMetadata.GeneralExif { get { return Leadtools.RasterTagMetadata.GeneralExif; } }
		int IRasterTagMetadata.ExifGps { get { return Leadtools.RasterTagMetadata.ExifGps; } }
		int IRasterTagMetadata.AnnotationTiff { get { return Leadtools.RasterTagMetadata.AnnotationTiff; } }

		/// <summary>
		/// The values come from the staged Data array (DataCount and Data).
		/// </summary>
		void IRasterTagMetadata.Ctor(int id, RasterTagMetadataDataType dataType)
		{
			// Stage DataCount and Data before calling. If nothing was staged since construction,
			// the tag gets an empty byte array.
			_theObject = new Leadtools.RasterTagMetadata(id, (Leadtools.RasterTagMetadataDataType)dataType, _data);
		}

		int IRasterTagMetadata.Count { get { return _theObject.Count; } }
		RasterTagMetadataDataType IRasterTagMetadata.DataType { get { return (RasterTagMetadataDataType)_theObject.DataType; } set { _theObject.DataType = (Leadtools.RasterTagMetadataDataType)value; } }
		int IRasterTagMetadata.Id { get { return _theObject.Id; } set { _theObject.Id = value; } }
		RasterTagMetadata IRasterTagMetadata.Clone() { return new RasterTagMetadata(_theObject.Clone()); }
		/// <summary>
		/// Replaces the staging array with the toolkit's result, so DataCount and Data then
		/// describe the current value.
		/// </summary>
		void IRasterTagMetadata.GetData() { _data = _theObject.GetData(); }
		void IRasterTagMetadata.SetData() { _theObject.SetData(_data); }
		/// <summary>
		/// Static in the toolkit, so the result does not depend on this object's tag.
		/// </summary>
		int IRasterTagMetadata.GetDataTypeSize(RasterTagMetadataDataType dataType) { return Leadtools.RasterTagMetadata.GetDataTypeSize((Leadtools.RasterTagMetadataDataType)dataType); }

		void IRasterTagMetadata.ToByte() { _byteData = _theObject.ToByte(); }
		void IRasterTagMetadata.FromByte() { _theObject.FromByte(_byteData); }
		void IRasterTagMetadata.ToSByte() { _sByteData = _theObject.ToSByte(); }
		void IRasterTagMetadata.FromSByte() { _theObject.FromSByte(_sByteData); }
		/// <summary>
		/// Strings cross COM directly, so ASCII needs no staging array.
		/// </summary>
		string IRasterTagMetadata.ToAscii() { return _theObject.ToAscii(); }
		void IRasterTagMetadata.FromAscii(string value) { _theObject.FromAscii(value); }
		void IRasterTagMetadata.ToUInt16() { _uInt16Data = _theObject.ToUInt16(); }
		void IRasterTagMetadata.FromUInt16() { _theObject.FromUInt16(_uInt16Data); }
		void IRasterTagMetadata.ToInt16() { _int16Data = _theObject.ToInt16(); }
		void IRasterTagMetadata.FromInt16() { _theObject.FromInt16(_int16Data); }
		void IRasterTagMetadata.ToUInt32() { _uInt32Data = _theObject.ToUInt32(); }
		void IRasterTagMetadata.FromUInt32() { _theObject.FromUInt32(_uInt32Data); }
		void IRasterTagMetadata.ToInt32() { _int32Data = _theObject.ToInt32(); }
		void IRasterTagMetadata.FromInt32() { _theObject.FromInt32(_int32Data); }
		void IRasterTagMetadata.ToSingle() { _singleData = _theObject.ToSingle(); }
		void IRasterTagMetadata.FromSingle() { _theObject.FromSingle(_singleData); }
		void IRasterTagMetadata.ToDouble() { _doubleData = _theObject.ToDouble(); }
		void IRasterTagMetadata.FromDouble() { _theObject.FromDouble(_doubleData); }

		void IRasterTagMetadata.ToURational()
		{
			// Each toolkit struct gets a new COM wrapper, and the staging array is rebuilt to the
			// toolkit's length, so URationalDataCount then equals that length.
			Leadtools.RasterMetadataURational[] values = _theObject.ToURational();
			_uRationalData = new RasterMetadataURational[values.Length];
			for (int i = 0; i < values.Length; ++i)
				_uRationalData[i] = new RasterMetadataURational(values[i]);
		}

		void IRasterTagMetadata.FromURational()
		{
			// Every staged slot must hold a wrapper. A slot left unassigned after setting
			// URationalDataCount is null and throws when its TheObject is read, before the toolkit
			// is called.
			Leadtools.RasterMetadataURational[] values = new Leadtools.RasterMetadataURational[_uRationalData.Length];
			for (int i = 0; i < values.Length; ++i)
				values[i] = (Leadtools.RasterMetadataURational)_uRationalData[i].TheObject;
			_theObject.FromURational(values);
		}

		void IRasterTagMetadata.ToRational()
		{
			Leadtools.RasterMetadataRational[] values = _theObject.ToRational();
			_rationalData = new RasterMetadataRational[values.Length];
			for (int i = 0; i < values.Length; ++i)
				_rationalData[i] = new RasterMetadataRational(values[i]);
		}

		void IRasterTagMetadata.FromRational()
		{
			// The same rule as FromURational applies: fill every slot of RationalData first,
			// because new slots start as null.
			Leadtools.RasterMetadataRational[] values = new Leadtools.RasterMetadataRational[_rationalData.Length];
			for (int i = 0; i < values.Length; ++i)
				values[i] = (Leadtools.RasterMetadataRational)_rationalData[i].TheObject;
			_theObject.FromRational(values);
		}

		// Setting a count allocates a new zeroed staging array of that size.
		IByteIndexProperty IRasterTagMetadata.Data { get { return new ByteIndexProperty(_data); } }
		int IRasterTagMetadata.DataCount { get { return _data.Length; } set { _data = new byte[value]; } }
		IByteIndexProperty IRasterTagMetadata.ByteData { get { return new ByteIndexProperty(_byteData); } }
		int IRasterTagMetadata.ByteDataCount { get { return _byteData.Length; } set { _byteData = new byte[value]; } }
		ISByteIndexProperty IRasterTagMetadata.SByteData { get { return new SByteIndexProperty(_sByteData); } }
		int IRasterTagMetadata.SByteDataCount { get { return _sByteData.Length; } set { _sByteData = new sbyte[value]; } }
		IUInt32IndexProperty IRasterTagMetadata.UInt32Data { get { return new UInt32IndexProperty(_uInt32Data); } }
		int IRasterTagMetadata.UInt32DataCount { get { return _uInt32Data.Length; } set { _uInt32Data = new uint[value]; } }
		IInt32IndexProperty IRasterTagMetadata.Int32Data { get { return new Int32IndexProperty(_int32Data); } }
		int IRasterTagMetadata.Int32DataCount { get { return _int32Data.Length; } set { _int32Data = new int[value]; } }
		IUInt16IndexProperty IRasterTagMetadata.UInt16Data { get { return new UInt16IndexProperty(_uInt16Data); } }
		int IRasterTagMetadata.UInt16DataCount { get { return _uInt16Data.Length; } set { _uInt16Data = new ushort[value]; } }
		IInt16IndexProperty IRasterTagMetadata.Int16Data { get { return new Int16IndexProperty(_int16Data); } }
		int IRasterTagMetadata.Int16DataCount { get { return _int16Data.Length; } set { _int16Data = new short[value]; } }
		IURationalIndexProperty IRasterTagMetadata.URationalData { get { return new URationalIndexProperty(_uRationalData); } }
		/// <summary>
		/// For the two rational wrapper arrays, the new slots are null references rather than zero
		/// values.
		/// </summary>
		int IRasterTagMetadata.URationalDataCount { get { return _uRationalData.Length; } set { _uRationalData = new RasterMetadataURational[value]; } }
		IRationalIndexProperty IRasterTagMetadata.RationalData { get { return new RationalIndexProperty(_rationalData); } }
		int IRasterTagMetadata.RationalDataCount { get { return _rationalData.Length; } set { _rationalData = new RasterMetadataRational[value]; } }
		IDoubleIndexProperty IRasterTagMetadata.DoubleData { get { return new DoubleIndexProperty(_doubleData); } }
		int IRasterTagMetadata.DoubleDataCount { get { return _doubleData.Length; } set { _doubleData = new double[value]; } }
		ISingleIndexProperty IRasterTagMetadata.SingleData { get { return new SingleIndexProperty(_singleData); } }
		int IRasterTagMetadata.SingleDataCount { get { return _singleData.Length; } set { _singleData = new float[value]; } }

		IRasterMetadata IRasterTagMetadata.RasterMetadata
		{
			// Uses the virtual TheObject, so a subclass override decides what is wrapped. Returns
			// null when no tag is held.
			get { return TheObject == null ? null : new RasterMetadata(TheObject); }
		}
	}
}
