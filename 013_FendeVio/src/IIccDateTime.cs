/*
 * Describes an ICC date and time as a CLS-compliant IDispatch contract. It has six settable int
 * fields from Year down to Seconds, a Ctor taking all six, an Empty value and ToString.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IccDateTime</summary>   
	[ComVisible(true)]
   [CLSCompliant(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500B9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccDateTime
	{
      /// <summary>
      /// Ctor takes year first and seconds last, while the DispIds run the other way, from Seconds
      /// at 2 up to Year at 7. Keep both orders in mind when calling by number.
      /// </summary>
      [DispId(1)]
      void Ctor(int year, int month, int day, int hours, int minutes, int seconds);

      [DispId(2)]
      int Seconds { get; set; }

      [DispId(3)]
      int Minutes { get; set; }

      [DispId(4)]
      int Hours { get; set; }

      [DispId(5)]
      int Day { get; set; }

      [DispId(6)]
      int Month { get; set; }

      [DispId(7)]
      int Year { get; set; }

      [DispId(8)]
      IccDateTime Empty { [DispId(8)]get; }

      [DispId(9)]
      string ToString();
   }
}
