/*
 * Represents a colorant-order tag for IDispatch clients. It has a byte ColorantsData index
 * property with its settable count, ToString, and shared tag members via IccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccColorantOrderTagType</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500D7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IIccColorantOrderTagType
   {
      /// <summary>
      /// Unlike most neighbouring interfaces, this one declares no Ctor. ColorantsDataCount takes
      /// DispId 5, although it is declared after IccTagTypeBase at 6.
      /// </summary>
      [DispId(3)]
      IByteIndexProperty ColorantsData { get; }

      [DispId(4)]
      string ToString();

      [DispId(6)]
      IIccTagTypeBase IccTagTypeBase { get; }

      /// <summary>
      /// Index property for ColorantsData
      /// </summary>
      [DispId(5)]
      int ColorantsDataCount { get; set; }
   }
}
