/*
 * Gives indexed get and set of IccChannelCoordinates values, plus range copies into and out of
 * arrays. IIccChromaticity.Channels returns this interface.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccChannelCoordinatesIndexProperty</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("01650102-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccChannelCoordinatesIndexProperty
	{
      /// <summary>
      /// The interface is dual, so its member order sets the vtable slots that early-bound clients
      /// use. Reordering these members breaks compiled callers even when the DispIds stay the same.
      /// </summary>
      [DispId(1)]
      IccChannelCoordinates this[int Index] { get; set; }

      /// <summary>
      /// CopyFrom reads concrete IccChannelCoordinates values, while CopyTo writes into an
      /// IIccChannelCoordinates array. Both arrays are passed by ref, and sourceIndex,
      /// destinationIndex and length pick the range.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref IccChannelCoordinates[] source, int sourceIndex, int destinationIndex, int length);

      [DispId(3)]
      void CopyTo(ref IIccChannelCoordinates[] destination, int sourceIndex, int destinationIndex, int length);
	}
}
