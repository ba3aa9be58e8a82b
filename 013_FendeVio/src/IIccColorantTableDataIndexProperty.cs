/*
 * Gives indexed get and set of IccColorantTableData items, plus range copies to and from arrays.
 * IIccColorantTableTagType.ColorantsData returns this interface.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccColorantTableDataIndexProperty</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("01650105-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccColorantTableDataIndexProperty
	{
      [DispId(1)]
      IccColorantTableData this[int Index] { get; set; }

      /// <summary>
      /// CopyFrom takes concrete IccColorantTableData values, and CopyTo fills an
      /// IIccColorantTableData array. Both arrays are passed by ref, with sourceIndex,
      /// destinationIndex and length marking the range.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref IccColorantTableData[] source, int sourceIndex, int destinationIndex, int length);

      [DispId(3)]
      void CopyTo(ref IIccColorantTableData[] destination, int sourceIndex, int destinationIndex, int length);
	}
}
