/*
 * Wraps one IccChromaticity as a tag. The value is passed to Ctor or set through Chromaticity, and
 * shared tag members are reached through IccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccChromaticityTagType</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500D1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccChromaticityTagType
	{
      [DispId(1)]
      void Ctor(IccChromaticity chromaticity);

      /// <summary>
      /// No member uses DispId 2, so Chromaticity starts at 3.
      /// </summary>
      [DispId(3)]
      IccChromaticity Chromaticity { get; set; }

      [DispId(4)]
      string ToString();

      /// <summary>
      /// Shared tag-type members come through this get-only property rather than through interface
      /// inheritance.
      /// </summary>
      [DispId(5)]
      IIccTagTypeBase IccTagTypeBase { get; }
	}
}
