/*
 * Declares an IDispatch COM interface with two conversion calls, each taking two buffer offsets, a
 * width and input and output format enums, beside read-only byte buffers whose counts can be set.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteRex
{
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165020E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterColorSpace
   {
      /// <summary>
      /// Convert8 and Convert16 differ only in their format enum types; DispIds 1, 3 and 7 are
      /// unassigned.
      /// </summary>
      [DispId(2)]
      void Convert8(int inBufferOffset, int outBufferOffset, int width, RasterColorSpaceFormat8 inFormat, RasterColorSpaceFormat8 outFormat);
      [DispId(4)]
      void Convert16(int inBufferOffset, int outBufferOffset, int width, RasterColorSpaceFormat16 inFormat, RasterColorSpaceFormat16 outFormat);

      [DispId(5)]
      IByteIndexProperty InBuffer { get; }
      [DispId(6)]
      int InBufferCount { set; get; }

      [DispId(8)]
      IByteIndexProperty OutBuffer { get; }
      [DispId(9)]
      int OutBufferCount { set; get; }
   }
}
