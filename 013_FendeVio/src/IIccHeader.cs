/*
 * Models an ICC profile header for IDispatch clients. It has sixteen settable fields, among them
 * Size, Version, DeviceClass, ColorSpace, Pcs, DateTime, RenderingIntent and Illuminant, and a
 * Ctor that takes all sixteen. It also has the byte index properties Reserved and ProfileId with
 * settable counts, an Empty value and ToString.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IccHeader</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500EC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccHeader
	{
      /// <summary>
      /// Ctor parameters run from Size to Creator, while the property DispIds run in exactly the
      /// reverse order, from Creator at 4 up to Size at 19. Reserved and ProfileId are not Ctor
      /// arguments.
      /// </summary>
      [DispId(1)]
      void Ctor(int Size, int CmmID, int Version, IccProfileClassType DeviceClass, IccColorspaceType ColorSpace, IccColorspaceType Pcs, IccDateTime DateTime, int ProfileSignature, IccPlatformSignatureType Platform, IccProfileFlags Flags, int Manufacturer, int Model, IccProfileMediaFlags Attributes, IccRenderingIntentType RenderingIntent, IccXyzNumber Illuminant, int Creator);

      /// <summary>
      /// Reserved and ProfileId are get-only. Their counts are ProfileIdCount at 22 and
      /// ReservedCount at 23, the reverse of the property order.
      /// </summary>
      [DispId(2)]
      IByteIndexProperty Reserved { get; }

      [DispId(3)]
      IByteIndexProperty ProfileId { get; }

      [DispId(4)]
      int Creator { get; set; }

      [DispId(5)]
      IccXyzNumber Illuminant { get; set; }

      [DispId(6)]
      IccRenderingIntentType RenderingIntent { get; set; }

      [DispId(7)]
      IccProfileMediaFlags Attributes { get; set; }

      [DispId(8)]
      int Model { get; set; }

      [DispId(9)]
      int Manufacturer { get; set; }

      [DispId(10)]
      IccProfileFlags Flags { get; set; }

      [DispId(11)]
      IccPlatformSignatureType Platform { get; set; }

      [DispId(12)]
      int ProfileSignature { get; set; }

      /// <summary>
      /// DateTime is an IccDateTime, the same type that IIccDateTime describes and
      /// IIccDateTimeTagType wraps.
      /// </summary>
      [DispId(13)]
      IccDateTime DateTime { get; set; }

      [DispId(14)]
      IccColorspaceType Pcs { get; set; }

      [DispId(15)]
      IccColorspaceType ColorSpace { get; set; }

      [DispId(16)]
      IccProfileClassType DeviceClass { get; set; }

      [DispId(17)]
      int Version { get; set; }

      [DispId(18)]
      int CmmID { get; set; }

      [DispId(19)]
      int Size { get; set; }

      [DispId(20)]
      IccHeader Empty { [DispId(20)]get; }

      [DispId(21)]
      string ToString();

      /// <summary>
      /// Index property for ProfileId
      /// </summary>
      [DispId(22)]
      int ProfileIdCount { get; set; }

      /// <summary>
      /// Index property for Reserved
      /// </summary>
      [DispId(23)]
      int ReservedCount { get; set; }
      
   }
}
