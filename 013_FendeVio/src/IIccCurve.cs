/*
 * Describes an ICC curve as a CLS-compliant IDispatch contract. It has a parameterless Ctor, an
 * Int32 Data index property with settable DataCount, an Empty value and ToString. IIccCurveTagType
 * wraps it.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;


namespace FendeVio
{
	// <summary>Interface IccCurve</summary>   
	[ComVisible(true)]
   [CLSCompliant(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500B7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccCurve
	{
      
      [DispId(1)]
      void Ctor();

      /// <summary>
      /// Data has no setter, so through this interface its size is reachable only via DataCount at
      /// DispId 5.
      /// </summary>
      [DispId(2)]
      IInt32IndexProperty Data { get; }

      [DispId(3)]
      IccCurve Empty { [DispId(3)]get; }

      [DispId(4)]
         string ToString();

      /// <summary>
      /// Index property for Data
      /// </summary>
      [DispId(5)]
      int DataCount { get; set; }
	}
}
