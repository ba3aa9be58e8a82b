/*
 * Exposes, through COM dispatch, a command that resizes the input image into DestinationImage,
 * with Flags shaping the resize. Unlike ISizeCommand, it takes no width or height, so the output
 * dimensions come from DestinationImage.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("01650288-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IResizeCommand 
    {
      [DispId(1)]
      void Ctor(RalteRex.RasterImage destinationImage, RalteRex.RasterSizeFlags flags);
      [DispId(3)]
      RalteRex.RasterSizeFlags Flags  {get;set;}
      [DispId(4)]
      RalteRex.RasterImage DestinationImage  {get;set;}
      [DispId(5)]
      string ToString();
      [DispId(6)]
      IRasterCommand RasterCommand {get;}
    }
}
