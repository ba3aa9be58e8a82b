/*
 * Describes one channel's coordinates for IDispatch clients. It has a parameterless Ctor, an Int32
 * Coordinates index property with its settable CoordinatesCount, an Empty value and ToString.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IccChannelCoordinates</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500CF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccChannelCoordinates
	{
      /// <summary>
      /// Ctor takes no arguments, so nothing here fixes the number of coordinates. CoordinatesCount
      /// is the only settable member tied to Coordinates.
      /// </summary>
      [DispId(1)]
      void Ctor();

      [DispId(2)]
      IInt32IndexProperty Coordinates { get; }

      [DispId(3)]
      IccChannelCoordinates Empty { [DispId(3)]get; }
      [DispId(4)]
      string ToString();

      /// <summary>
      /// Index property for Coordinates
      /// </summary>
      [DispId(5)]
      int CoordinatesCount { get; set; }
	}
}
