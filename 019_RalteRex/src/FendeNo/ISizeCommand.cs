/*
 * Defines the dispatch interface of a command that resizes the input image to Width by Height,
 * with Flags shaping the resize. Unlike IResizeCommand, it needs no destination image.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("0165028D-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ISizeCommand 
    {
      [DispId(1)]
      void Ctor(int width, int height, RalteRex.RasterSizeFlags flags);
      [DispId(3)]
      RalteRex.RasterSizeFlags Flags {get;set;}
      [DispId(4)]
      int Height {get;set;}
      [DispId(5)]
      int Width {get;set;}
      [DispId(6)]
      string ToString();
      [DispId(7)]
      IRasterCommand RasterCommand {get;}
    }
}
