/*
 * Mirrors the 16-bit color lookup table for IDispatch clients, but with byte Data. Precision goes
 * to Ctor, and shared members come through IccColorLookupTableBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccColorLookupTable8Bit</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500D9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccColorLookupTable8Bit
	{
      [DispId(1)]
      void Ctor(byte percision);

      [DispId(3)]
      IByteIndexProperty Data { get; }

      /// <summary>
      /// DispIds here differ from IIccColorLookupTable16Bit: ToString is 4 and NumberOfGridPoints
      /// is 5, against 7 and 4 there. Numbers from one variant cannot be reused on the other.
      /// </summary>
      [DispId(4)]
      string ToString();

      [DispId(5)]
      IByteIndexProperty NumberOfGridPoints { get; }

      [DispId(8)]
      IIccColorLookupTableBase IccColorLookupTableBase { get; }

      /// <summary>
      /// Index property for Data
      /// </summary>
      [DispId(6)]
      int DataCount { get; set; }

      /// <summary>
      /// Index property for NumberOfGridPoints
      /// </summary>
      [DispId(7)]
      int GridPointsCount { get; set; }
	}
}
