/*
 * Gives indexed get and set of IccCurveStructure items, plus range copies to and from arrays,
 * through a dual interface.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccCurveStructureIndexProperty</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("016500FF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccCurveStructureIndexProperty
	{
      [DispId(1)]
      IccCurveStructure this[int Index] { get; set; }

      /// <summary>
      /// CopyFrom reads IccCurveStructure values, while CopyTo writes IIccCurveStructure
      /// references. Both arrays are passed by ref, and sourceIndex, destinationIndex and length
      /// give the range.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref IccCurveStructure[] source, int sourceIndex, int destinationIndex, int length);

      [DispId(3)]
      void CopyTo(ref IIccCurveStructure[] destination, int sourceIndex, int destinationIndex, int length);
	}
}
