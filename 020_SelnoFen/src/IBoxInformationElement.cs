/*
 * Describes for IDispatch-only COM clients where a box and its data lie, as four read-write int
 * sizes and offsets, each with its own DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [Guid("0165038E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IBoxInformationElement
   {
      [DispId(1)]
      int DataSize { [DispId(1)] get; [DispId(1)] set; }
      [DispId(2)]
      int DataOffset { [DispId(2)] get; [DispId(2)] set; }
      [DispId(3)]
      int BoxSize { [DispId(3)] get; [DispId(3)] set; }
      [DispId(4)]
      int BoxOffset { [DispId(4)] get; [DispId(4)] set; }
   }
}
