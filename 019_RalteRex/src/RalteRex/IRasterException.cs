/*
 * Declares the IDispatch COM contract for an exception that carries a RasterExceptionCode. It has
 * four Ctor overloads, a read-only Message, a settable Code, and a method that returns a string
 * for a given code.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace RalteRex
{
   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("0165020B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterException 
   {
      [DispId(1)]
      void Ctor(RasterExceptionCode code);

      [DispId(2)]
      void Ctor(String message, RasterExceptionCode code);

      [DispId(3)]
      void Ctor(string message, Exception inner);

      [DispId(4)]
      void Ctor(String message);

      [DispId(6)]
      String Message{ get;}

      [DispId(7)]
      RasterExceptionCode Code { set; get; }

      /// <summary>
      /// Takes the same parameters as ISerializable.GetObjectData, which makes that call reachable
      /// through DispId 8; DispId 5 is unassigned.
      /// </summary>
      [DispId(8)]
      void GetObjectData(SerializationInfo info, StreamingContext context);

      [DispId(9)]
      string GetCodeMessage(RasterExceptionCode code);
   }
}
