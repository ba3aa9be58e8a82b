/*
 * Wraps one IccLookupTable16 as a tag. The table is passed to Ctor or set through LookupTable16,
 * with shared tag members via IccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccLookupTable16TagType</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500BF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccLookupTable16TagType
   {
      [DispId(1)]
      void Ctor(IccLookupTable16 lookupTable16);

      /// <summary>
      /// DispId 2 is unused. LookupTable16 is bound at 3 and IccTagTypeBase at 5.
      /// </summary>
      [DispId(3)]
      IccLookupTable16 LookupTable16 { get; 
      set;
      }

      [DispId(4)]
      string ToString();

      [DispId(5)]
      IIccTagTypeBase IccTagTypeBase { get; }
	}
}
