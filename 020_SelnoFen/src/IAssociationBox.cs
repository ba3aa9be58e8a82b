/*
 * Exposes to IDispatch-only COM clients a box with read-only indexed byte Data and a DataCount
 * that can be read and written.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoFen
{
   [Guid("01650393-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IAssociationBox
   {
      [DispId(1)]
      RalteRex.IByteIndexProperty Data
      {
         [DispId(1)]get;
      }
      [DispId(2)]
      int DataCount
      {
         [DispId(2)]set;
         [DispId(2)]get;
      }
   }
}
