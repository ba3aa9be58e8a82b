/*
 * Defines a CLS-compliant, IDispatch-only 16-bit color lookup table. It has a Ctor taking a byte
 * precision, Int32 Data and byte NumberOfGridPoints index properties with settable counts, and
 * shared members through IccColorLookupTableBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccColorLookupTable16Bit</summary>   
	[ComVisible(true)]
   [CLSCompliant(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500DA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccColorLookupTable16Bit
	{
      [DispId(1)]
      void Ctor(byte percision);

      /// <summary>
      /// Data holds Int32 entries here, unlike the byte Data of IIccColorLookupTable8Bit.
      /// </summary>
      [DispId(3)]
      IInt32IndexProperty Data { get; }

      [DispId(4)]
      IByteIndexProperty NumberOfGridPoints { get; }

      [DispId(7)]
      string ToString();

      /// <summary>
      /// IIccColorLookupTableBase also declares NumberOfGridPoints and GridPointsCount, at DispIds
      /// 3 and 5 there against 4 and 6 here. A DispId must therefore be looked up on the interface
      /// actually held.
      /// </summary>
      [DispId(8)]
      IIccColorLookupTableBase IccColorLookupTableBase { get; }

      /// <summary>
      /// Index property for Data
      /// </summary>
      [DispId(5)]
      int DataCount { get; set; }

      /// <summary>
      /// Index property for NumberOfGridPoints
      /// </summary>
      [DispId(6)]
      int GridPointsCount { get; set; }
	}
}
