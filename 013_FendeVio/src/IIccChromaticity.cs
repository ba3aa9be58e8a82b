/*
 * Carries chromaticity data for IDispatch clients. It has a Ctor taking an IccColorantsType, a
 * settable ColorantType, a Channels collection of channel coordinates with ChannelsCount, an Empty
 * value and ToString.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IccChromaticity</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500D0-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccChromaticity
   {
      [DispId(1)]
      void Ctor(IccColorantsType colorantType);

      /// <summary>
      /// Channels returns the dual IIccChannelCoordinatesIndexProperty and has no setter. Its
      /// ChannelsCount is bound at DispId 219, not the next free number, so late-bound callers must
      /// use 219.
      /// </summary>
      [DispId(2)]
      IIccChannelCoordinatesIndexProperty Channels { get; }

      [DispId(3)]
      IccColorantsType ColorantType { get; set; }

      [DispId(4)]
      IccChromaticity Empty { [DispId(4)]get; }

      [DispId(5)]
      string ToString();

      /// <summary>
      /// Index property for Channels
      /// </summary>
      [DispId(219)]
      int ChannelsCount { get; set; }
	}
}
