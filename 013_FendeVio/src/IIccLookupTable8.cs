/*
 * Defines an 8-bit ICC lookup table with the same members as IIccLookupTable16. The difference is
 * that its three tables are byte index properties and the interface is not marked CLS-compliant.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
using Leadtools.ColorConversion;
using Leadtools;


namespace FendeVio
{
	// <summary>Interface IccLookupTable8</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500C0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccLookupTable8
	{
      /// <summary>
      /// Every DispId matches IIccLookupTable16 member for member, so a late-bound caller can use
      /// the same numbers on either. Only the table element type differs.
      /// </summary>
      [DispId(1)]
      void Ctor(int inputChannels, int outputChannels, int colorLookupTablePoints, int e00, int e01, int e02, int e10, int e11, int e12, int e20, int e21, int e22);

      [DispId(2)]
      IByteIndexProperty OutputTables { get; }


      [DispId(3)]
      IByteIndexProperty ColorLookupTableTables { get; }


      [DispId(4)]
      IByteIndexProperty InputTables { get; }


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

      [DispId(14)]
      byte Pad { get; }

      [DispId(15)]
      int ColorLookupTablePoints { get; set; }

      [DispId(16)]
      int OutputChannels { get; set; }

      [DispId(17)]
      int InputChannels { get; set; }

      [DispId(18)]
      IccLookupTable8 Empty { [DispId(18)]get; }

      [DispId(19)]
      string ToString();

      /// <summary>
      /// InputTablesCount, ColorLookupTableTablesCount and OutputTablesCount pair by name with the
      /// three tables, in the reverse of the tables' DispId order.
      /// </summary>
      [DispId(20)]
      int InputTablesCount { get; set; }

      [DispId(21)]
      int ColorLookupTableTablesCount { get; set; }

      [DispId(22)]
      int OutputTablesCount { get; set; }
	}
}
