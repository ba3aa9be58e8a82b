/*
 * Exposes, through COM dispatch, a command that fills the input image with Color. Ctor gives the
 * color, the property can replace it, and RasterCommand runs the fill.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("01650285-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IFillCommand 
    {
      [DispId(1)]
      void Ctor(RalteRex.RasterColor color);
      [DispId(3)]
      RalteRex.RasterColor Color  {get;set;}
      [DispId(4)]
      string ToString();
      [DispId(5)]
      IRasterCommand RasterCommand {get;}
    }
}
