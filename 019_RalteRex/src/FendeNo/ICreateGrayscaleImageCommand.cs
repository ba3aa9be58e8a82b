/*
 * Exposes, through COM dispatch, a command that produces a grayscale image of BitsPerPixel depth
 * using the range LowBit to HighBit. The caller reads the result from DestinationImage, which has
 * no setter.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("01650283-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ICreateGrayscaleImageCommand 
    {
      [DispId(1)]
      void Ctor(int bitsPerPixel, int lowBit, int highBit);
      [DispId(3)]
      RalteRex.RasterImage DestinationImage {get;}
      [DispId(4)]
      int HighBit  {get;set;}
      [DispId(5)]
      int LowBit  {get;set;}
      [DispId(6)]
      int BitsPerPixel {get;set;}
      [DispId(7)]
      string ToString();
      [DispId(8)]
      IRasterCommand RasterCommand {get;}
    }
}
