/*
 * Exposes, through COM dispatch, a command that combines image data into DestinationImage, placed
 * by SourcePoint and DestinationRectangle and shaped by Flags.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("0165027F-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ICombineFastCommand 
    {
      /// <summary>
      /// Ctor sets all four settings in one call. Late-bound IDispatch callers bind by these DispId
      /// numbers, so renumbering a member breaks them.
      /// </summary>
      [DispId(1)]
      void Ctor(RalteRex.RasterImage destinationImage, RalteRex.Rectangle destinationRectangle, RalteRex.Point sourcePoint, CombineFastCommandFlags flags);
      [DispId(3)]
      CombineFastCommandFlags Flags  {get;set;}
      [DispId(4)]
      RalteRex.Point SourcePoint  {get;set;}
      [DispId(5)]
      RalteRex.Rectangle DestinationRectangle  {get;set;}
      [DispId(6)]
      RalteRex.RasterImage DestinationImage  {get;set;}
      [DispId(7)]
      string ToString();
      [DispId(8)]
      IRasterCommand RasterCommand {get;}
    }
}
