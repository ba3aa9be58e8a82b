/*
 * Defines the dispatch interface of a command that rotates the input image by Angle, using
 * FillColor and Flags.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("01650289-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IRotateCommand 
    {
      [DispId(1)]
      void Ctor(int angle, RotateCommandFlags flags, RalteRex.RasterColor fillColor);
      [DispId(3)]
      RalteRex.RasterColor FillColor  {get;set;}
      /// <summary>
      /// The RotateCommandFlags values are powers of two and combine with OR. For example, Resize
      /// (1) with Bicubic (4) gives 5.
      /// </summary>
      [DispId(4)]
      RotateCommandFlags Flags  {get;set;}
      [DispId(5)]
      int Angle  {get;set;}
      [DispId(6)]
      string ToString();
      [DispId(7)]
      IRasterCommand RasterCommand {get;}
    }
}
