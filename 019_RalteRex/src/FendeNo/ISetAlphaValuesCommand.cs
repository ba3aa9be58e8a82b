/*
 * Defines the dispatch interface of a command that sets the input image's alpha values to Alpha.
 * Ctor gives Alpha once, and the property can change it later.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("0165028B-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface ISetAlphaValuesCommand 
    {
      [DispId(1)]
      void Ctor(int alpha);
      [DispId(3)]
      int Alpha  {get;set;}
      [DispId(4)]
      string ToString();
      [DispId(5)]
      IRasterCommand RasterCommand {get;}
    }
}
