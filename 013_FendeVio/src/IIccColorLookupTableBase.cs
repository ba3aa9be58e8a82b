/*
 * Holds the members shared by the color lookup table interfaces. These are a byte Precision, the
 * byte Pad and NumberOfGridPoints index properties, and their counts.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccColorLookupTableBase</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500D8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccColorLookupTableBase
	{
      [DispId(1)]
      IByteIndexProperty Pad { get; }

      [DispId(2)]
      byte Precision { get; set; }

      [DispId(3)]
      IByteIndexProperty NumberOfGridPoints { get; }

      /// <summary>
      /// PadCount has no setter, unlike GridPointsCount, so Pad's count cannot be changed through
      /// this interface.
      /// </summary>
      [DispId(4)]
      int PadCount { get; }

      [DispId(5)]
      int GridPointsCount { get; set; }
	}
}
