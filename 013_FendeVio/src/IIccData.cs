/*
 * Carries raw ICC data for IDispatch clients. It has a Ctor taking an IccDataType, a settable
 * Type, a byte Data index property with settable DataCount, an Empty value and ToString.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IccData</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500BB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IIccData
   {

      [DispId(1)]
      void Ctor(IccDataType type);

      [DispId(2)]
      IccDataType Type { get; set; }

      /// <summary>
      /// Data has no setter, so the bytes are reached through the returned IByteIndexProperty and
      /// through DataCount at DispId 6.
      /// </summary>
      [DispId(3)]
      IByteIndexProperty Data { get; }

      [DispId(4)]
      IccData Empty { [DispId(4)]get; }

      [DispId(5)]
      string ToString();

      /// <summary>
      /// Index property for Data
      /// </summary>
      [DispId(6)]
      int DataCount { get; set; }
   }
}
