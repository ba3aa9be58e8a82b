/*
 * Defines a UUID box as an id of type UuidId plus an indexed byte payload whose count is writable.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

namespace SelnoFen
{
   [ComVisible(true)]
   [Guid("01650384-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IUuidBox
   {
      [DispId(1)]
      UuidId Id { get; set; }
      
      [DispId(2)]      
      IByteIndexProperty Data { get; }
      
      [DispId(3)]
      int DataCount { get; set; }
   }
}
