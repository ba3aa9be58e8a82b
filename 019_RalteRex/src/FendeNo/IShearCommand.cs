/*
 * Exposes, through COM dispatch, a command that shears the input image by Angle in the direction
 * Horizontal picks, with FillColor as the fill. Ctor takes all three settings at once.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("0165028C-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IShearCommand 
    {
      [DispId(1)]
      void Ctor(int angle, bool horizontal, RalteRex.RasterColor fillColor);
      [DispId(3)]
      RalteRex.RasterColor FillColor  {get;set;}
      [DispId(4)]
      bool Horizontal  {get;set;}
      [DispId(5)]
      int Angle  {get;set;}
      [DispId(6)]
      string ToString();
      [DispId(7)]
      IRasterCommand RasterCommand {get;}
    }
}
