/*
 * Defines the dispatch interface of a user match table: a palette set through Palette and
 * PaletteCount, plus read-only Data sized by DataCount.
 */
using System;
using System.Runtime.InteropServices;

namespace FendeNo
{
    // Init interface
    [Guid("01650277-B1BA-11CE-ABC6-F5B2E79D9E3F"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch),ComVisible(true)]
    public interface IRasterUserMatchTable 
    {
      [DispId(2)]
      RalteRex.IReadonlyByteIndexProperty Data {get;}
      /// <summary>
      /// Create, Use and Unuse take no arguments, so they read no inputs beyond this table's own
      /// properties.
      /// </summary>
      [DispId(3)]
      void Create();
      [DispId(4)]
      void Use();
      [DispId(5)]
      void Unuse();
      [DispId(6)]
      RalteRex.IRasterColorIndexProperty Palette {get;}
      [DispId(7)]
      int PaletteCount  {get;set;}
      [DispId(8)]
      int DataCount {get;}
    }
}
