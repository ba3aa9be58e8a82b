/*
 * Declares the IDispatch COM contract for a comment metadata item: a settable type, a read-only
 * data type, a generic byte Data view and typed views for bytes, Int16, rational and unsigned
 * rational values, each paired with a settable count, plus conversion members. Most To/From
 * members take no arguments and return nothing, so whatever they produce does not come back from
 * the call itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalteRex
{
   [ComVisible(true)] 
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]   
   [Guid("0165028E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterCommentMetadata
   {
      [DispId(1)]
      int IptcSeparator { get; }

      [DispId(3)]
      void Ctor(RasterCommentMetadataType type);

      [DispId(4)]
      RasterCommentMetadataDataType DataType { get; }

      [DispId(5)]
      RasterCommentMetadataType Type { set; get; }

      /// <summary>
      /// GetDataTypeSize and GetDataType take their input as an argument instead of reading
      /// DataType or Type.
      /// </summary>
      [DispId(6)]
      int GetDataTypeSize(RasterCommentMetadataDataType dataType);

      [DispId(7)]
      RasterCommentMetadataDataType GetDataType(RasterCommentMetadataType type);

      /// <summary>
      /// Clone returns the concrete RasterCommentMetadata class, not this interface.
      /// </summary>
      [DispId(8)]
      RasterCommentMetadata Clone();

      [DispId(9)]
      void GetData();

      [DispId(10)]
      void SetData();

      [DispId(11)]
      void ToByte();

      [DispId(12)]
      void FromByte();

      /// <summary>
      /// ToAscii and FromAscii are the only conversions that pass a value across the call, one
      /// string each way.
      /// </summary>
      [DispId(13)]
      string ToAscii();

      [DispId(14)]
      void FromAscii(string value);

      [DispId(15)]
      void ToURational();

      [DispId(16)]
      void FromURational();

      [DispId(17)]
      void ToRational();

      [DispId(18)]
      void FromRational();

      [DispId(19)]
      void ToInt16();

      [DispId(20)]
      void FromInt16();

      [DispId(21)]
      IByteIndexProperty Data { get; }

      [DispId(22)]
      int DataCount { set; get; }

      [DispId(23)]
      IByteIndexProperty ByteData { get; }

      [DispId(24)]
      int ByteDataCount { set; get; }

      [DispId(25)]
      IInt16IndexProperty Int16Data { get; }

      [DispId(26)]
      int Int16DataCount { set; get; }

      [DispId(27)]
      IRationalIndexProperty RationalData { get; }

      [DispId(28)]
      int RationalDataCount { set; get; }

      [DispId(29)]
      IURationalIndexProperty URationalData { get; }

      [DispId(30)]
      int URationalDataCount { set; get; }

      [DispId(31)]
      IRasterMetadata RasterMetadata { get; }
   }
}
