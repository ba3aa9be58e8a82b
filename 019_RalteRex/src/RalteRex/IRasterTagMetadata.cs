/*
 * Dispatch-only, CLS-compliant COM contract for one tagged metadata entry. It holds an Id and a
 * DataType, set together by Ctor, plus a raw byte Data view. Typed views for Byte, SByte, UInt32,
 * Int32, UInt16, Int16, URational, Rational, Double and Single each have a settable count. The To
 * and From pairs take no arguments and return nothing, except ASCII, which returns or accepts a
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Guid("01650293-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRasterTagMetadata
    {
        /// <summary>
        /// These four get-only ints live beside the instance members because an interface can't
        /// declare constants; they share the int type of Id.
        /// </summary>
        [DispId(1)]
        int Copyright { get; }

        [DispId(2)]
        int GeneralExif { get; }

        [DispId(3)]
        int ExifGps { get; }

        [DispId(4)]
        int AnnotationTiff { get; }

        /// <summary>
        /// COM creation takes no arguments, so Id and DataType are passed through this method
        /// instead of a constructor.
        /// </summary>
        [DispId(6)]
        void Ctor(int id, RasterTagMetadataDataType dataType);

        /// <summary>
        /// Count is get-only, unlike DataCount and the typed counts, which all have setters.
        /// </summary>
        [DispId(7)]
        int Count { get; }

        [DispId(8)]
        RasterTagMetadataDataType DataType { get; set; }

        [DispId(9)]
        int Id { get; set; }

        [DispId(10)]
        RasterTagMetadata Clone();

        [DispId(11)]
        void GetData();

        [DispId(12)]
        void SetData();

        /// <summary>
        /// It takes a data type as an argument rather than reading the entry's own DataType, and it
        /// returns an int.
        /// </summary>
        [DispId(13)]
        int GetDataTypeSize(RasterTagMetadataDataType dataType);

        /// <summary>
        /// This and the other non-ASCII To and From methods return nothing and take nothing, so
        /// only the views and counts declared below carry values in or out.
        /// </summary>
        [DispId(14)]
        void ToByte();

        [DispId(15)]
        void FromByte();

        [DispId(16)]
        void ToSByte();

        [DispId(17)]
        void FromSByte();

        /// <summary>
        /// ASCII is the one pair that passes its value directly as a string rather than through a
        /// view.
        /// </summary>
        [DispId(18)]
        string ToAscii();

        [DispId(19)]
        void FromAscii(string value);

        [DispId(20)]
        void ToUInt16();

        [DispId(21)]
        void FromUInt16();

        [DispId(22)]
        void ToInt16();

        [DispId(23)]
        void FromInt16();

        [DispId(24)]
        void ToUInt32();

        [DispId(25)]
        void FromUInt32();

        [DispId(26)]
        void ToInt32();

        [DispId(27)]
        void FromInt32();

        [DispId(28)]
        void ToURational();

        [DispId(29)]
        void FromURational();

        [DispId(30)]
        void ToRational();

        [DispId(31)]
        void FromRational();

        [DispId(32)]
        void ToSingle();

        [DispId(33)]
        void FromSingle();

        [DispId(34)]
        void ToDouble();

        [DispId(35)]
        void FromDouble();

        /// <summary>
        /// Data is a byte view separate from ByteData, and each has its own settable count.
        /// </summary>
        [DispId(36)]
        IByteIndexProperty Data { get; }

        [DispId(37)]
        int DataCount { get; set; }

        [DispId(38)]
        IByteIndexProperty ByteData { get; }

        [DispId(39)]
        int ByteDataCount { get; set; }

        [DispId(40)]
        ISByteIndexProperty SByteData { get; }

        [DispId(41)]
        int SByteDataCount { get; set; }

        [DispId(42)]
        IUInt32IndexProperty UInt32Data { get; }

        [DispId(43)]
        int UInt32DataCount { get; set; }

        [DispId(44)]
        IInt32IndexProperty Int32Data { get; }

        [DispId(45)]
        int Int32DataCount { get; set; }

        [DispId(46)]
        IUInt16IndexProperty UInt16Data { get; }

        [DispId(47)]
        int UInt16DataCount { get; set; }

        [DispId(48)]
        IInt16IndexProperty Int16Data { get; }

        [DispId(49)]
        int Int16DataCount { get; set; }

        [DispId(50)]
        IURationalIndexProperty URationalData { get; }

        [DispId(51)]
        int URationalDataCount { get; set; }

        [DispId(52)]
        IRationalIndexProperty RationalData { get; }

        [DispId(53)]
        int RationalDataCount { get; set; }

        [DispId(54)]
        IDoubleIndexProperty DoubleData { get; }

        [DispId(55)]
        int DoubleDataCount { get; set; }

        [DispId(56)]
        ISingleIndexProperty SingleData { get; }

        [DispId(57)]
        int SingleDataCount { get; set; }

        /// <summary>
        /// A get-only property that links the entry to an IRasterMetadata.
        /// </summary>
        [DispId(58)]
        IRasterMetadata RasterMetadata { get; }
    }
}
