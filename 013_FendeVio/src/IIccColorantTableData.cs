/*
 * Describes one colorant table entry as a CLS-compliant IDispatch contract. It has a parameterless
 * Ctor, an Int32 PcsValue index property and a byte ColorantName index property, each with a
 * settable count, plus Empty and ToString.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccColorantTableData</summary>   
	[ComVisible(true)]
   [CLSCompliant(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500D2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccColorantTableData
	{
      [DispId(1)]
      void Ctor();

      /// <summary>
      /// PcsValue and ColorantName are get-only references. Their counts, at DispIds 6 and 7, are
      /// the settable members tied to them.
      /// </summary>
      [DispId(2)]
      IInt32IndexProperty PcsValue { get; }

      [DispId(3)]
      IByteIndexProperty ColorantName { get; }

      [DispId(4)]
      IccColorantTableData Empty { [DispId(4)]get; }
      [DispId(5)]
      string ToString();

      /// <summary>
      /// Index property for PcsValue
      /// </summary>
      [DispId(6)]
      int PcsValueCount { get; set; }

      /// <summary>
      /// Index property for ColorantName
      /// </summary>
      [DispId(7)]
      int ColorantNameCount { get; set; }
	}
}
