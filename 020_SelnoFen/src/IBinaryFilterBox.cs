/*
 * Exposes to IDispatch-only COM clients a filter box with a settable UuidId FilterType, read-only
 * indexed byte Data and a read-write DataCount.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [Guid("01650399-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IBinaryFilterBox
   {
      [DispId(1)]
      UuidId FilterType { [DispId(1)] get; [DispId(1)] set; }
      [DispId(2)]
      RalteRex.IByteIndexProperty Data
      {
         [DispId(2)]get;
      }
      [DispId(3)]
      int DataCount
      {
         [DispId(3)]set;
         [DispId(3)]get;
      }
   }
}
