/*
 * Wraps one IccLookupTable8 as a tag. The table is passed to Ctor or set through LookupTable8,
 * with shared tag members via IccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccLookupTable8TagType</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500C1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccLookupTable8TagType
   {
      [DispId(1)]
      void Ctor(IccLookupTable8 lookupTable8);

      /// <summary>
      /// DispId 2 is unused, and LookupTable8 is at 3, the same numbering as
      /// IIccLookupTable16TagType.
      /// </summary>
      [DispId(3)]
      IccLookupTable8 LookupTable8 { get; 
      set;
      }

      [DispId(4)]
      string ToString();

      [DispId(5)]
      IIccTagTypeBase IccTagTypeBase { get; }
	}
}
