/*
 * Exposes, through COM dispatch, a command that copies image data into DestinationImage. Ctor or
 * the setter supplies that target, and RasterCommand hands the command to IRasterCommand.Run.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("01650281-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ICopyDataCommand 
    {
      [DispId(1)]
      void Ctor(RalteRex.RasterImage destinationImage);
      [DispId(2)]
      RalteRex.RasterImage DestinationImage  {get;set;}
      [DispId(3)]
      string ToString();
      [DispId(4)]
      IRasterCommand RasterCommand {get;}
    }
}
