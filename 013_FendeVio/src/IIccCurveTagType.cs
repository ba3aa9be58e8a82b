/*
 * Wraps one IccCurve as a tag. The curve is passed to Ctor or set through Curve, with shared tag
 * members via IccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccCurveTagType</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500B8-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccCurveTagType
	{
      [DispId(1)]
      void Ctor(IccCurve curve);

      /// <summary>
      /// DispId 2 is unused, so Curve is bound at 3.
      /// </summary>
      [DispId(3)]
      IccCurve Curve { get; 
      set;
      }

      [DispId(4)]
      string ToString();
      [DispId(5)]
      IIccTagTypeBase IccTagTypeBase { get; }
	}
}
