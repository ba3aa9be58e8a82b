/*
 * Defines a CLS-compliant 16-bit ICC lookup table for IDispatch clients. It has channel counts and
 * grid points, nine ints E00 to E22 and a read-only Pad. Its input, color-lookup and output tables
 * are Int32 index properties with settable counts, and it adds Empty and ToString.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools;
using Leadtools.ColorConversion;

namespace FendeVio
{
	// <summary>Interface IccLookupTable16</summary>   
	[ComVisible(true)]
   [CLSCompliant(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500BE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccLookupTable16
	{
      /// <summary>
      /// Ctor takes the channel counts, the grid points and all nine E values. It takes no table
      /// contents and no Pad.
      /// </summary>
      [DispId(1)]
      void Ctor(int inputChannels, int outputChannels, int colorLookupTablePoints, int e00, int e01, int e02, int e10, int e11, int e12, int e20, int e21, int e22);

      /// <summary>
      /// The tables are declared output, color-lookup, input at DispIds 2 to 4. Their counts are
      /// declared input, color-lookup, output at DispIds 20 to 22.
      /// </summary>
      [DispId(2)]
      IInt32IndexProperty OutputTables { get; }

      [DispId(3)]
      IInt32IndexProperty ColorLookupTableTables { get; }

      [DispId(4)]
      IInt32IndexProperty InputTables { get; }

      /// <summary>
      /// The E members are numbered in reverse, from E22 at DispId 5 down to E00 at 13, the
      /// opposite of their Ctor order.
      /// </summary>
      [DispId(5)]
      int E22 { get; set; }

      [DispId(6)]
      int E21 { get; set; }

      [DispId(7)]
      int E20 { get; set; }

      [DispId(8)]
      int E12 { get; set; }

      [DispId(9)]
      int E11 { get; set; }

      [DispId(10)]
      int E10 { get; set; }

      [DispId(11)]
      int E02 { get; set; }

      [DispId(12)]
      int E01 { get; set; }

      [DispId(13)]
      int E00 { get; set; }

      /// <summary>
      /// Pad is get-only and is not a Ctor argument, so clients can only read it.
      /// </summary>
      [DispId(14)]
      byte Pad { get; }

      [DispId(15)]
      int ColorLookupTablePoints { get; set; }

      [DispId(16)]
      int OutputChannels { get; set; }

      [DispId(17)]
      int InputChannels { get; set; }

      [DispId(18)]
      IccLookupTable16 Empty { [DispId(18)]get; }

      [DispId(19)]
      string ToString();

      /// <summary>
      /// Index property for InputTables
      /// </summary>
      [DispId(20)]
      int InputTablesCount { get; set; }

      /// <summary>
      /// Index property for ColorLookupTableTables
      /// </summary>
      [DispId(21)]
      int ColorLookupTableTablesCount { get; set; }

      /// <summary>
      /// Index property for OutputTables
      /// </summary>
      [DispId(22)]
      int OutputTablesCount { get; set; }
	}
}
