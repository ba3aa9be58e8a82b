/*
 * Defines the dispatch interface of a command that copies Rectangle from the input image, with
 * CreateFlags setting how the copy's memory is created.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("01650282-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ICopyRectangleCommand 
    {
      [DispId(1)]
      void Ctor(RalteRex.Rectangle rc, RalteRex.RasterMemoryFlags createFlags);
      [DispId(3)]
      RalteRex.RasterMemoryFlags CreateFlags  {get;set;}
      [DispId(4)]
      RalteRex.Rectangle Rectangle  {get;set;}
      /// <summary>
      /// This DestinationImage has only a getter, so the caller reads the copy back rather than
      /// supplying a target.
      /// </summary>
      [DispId(5)]
      RalteRex.RasterImage DestinationImage {get;}
      [DispId(6)]
      string ToString();
      [DispId(7)]
      IRasterCommand RasterCommand {get;}
    }
}
