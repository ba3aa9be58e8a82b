/*
 * Gives COM clients indexed read and write access to frame information objects, along with bulk
 * copies to and from arrays.
 */
using System;
using System.Runtime.InteropServices;


namespace SelnoFen
{
   /// <summary>
   /// InterfaceIsDual exposes these members both through the vtable and through IDispatch.
   /// </summary>
   [ComVisible(true)]
   [Guid("01650378-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [InterfaceType(ComInterfaceType.InterfaceIsDual)]
   public interface IJpeg2000FrameInformationIndexProperty
   {
      [DispId(1)]
      Jpeg2000FrameInformation this[int Index] { get; set; }
      
      /// <summary>
      /// CopyFrom reads from an array of the concrete Jpeg2000FrameInformation type, while CopyTo
      /// writes into an array of the interface type. Both arrays are passed by ref, so they are
      /// marshaled in both directions.
      /// </summary>
      [DispId(2)]
      void CopyFrom(ref Jpeg2000FrameInformation[] source, int sourceIndex, int destinationIndex, int length);
      
      [DispId(3)]      
      void CopyTo(ref IJpeg2000FrameInformation[] destination, int sourceIndex, int destinationIndex, int length);      
   }
}
