/*
 * Represents a colorant table tag for IDispatch clients. It has a parameterless Ctor, a
 * ColorantsData collection of colorant table entries with its settable count, ToString, and shared
 * tag members via IccTagTypeBase.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccColorantTableTagType</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500D3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccColorantTableTagType
   {
      [DispId(1)]
      void Ctor();

      /// <summary>
      /// ColorantsData returns the dual IIccColorantTableDataIndexProperty. Its count sits at
      /// DispId 5, before IccTagTypeBase at 6, despite the declaration order.
      /// </summary>
      [DispId(3)]
      IIccColorantTableDataIndexProperty ColorantsData { get; }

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
