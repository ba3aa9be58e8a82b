/*
 * Dispatch-only COM view of a command holding a single integer Gamma, which is passed to Ctor and
 * exposed as a read-write property.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650147-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IGammaCorrectCommand
   {
      [DispId(1)]
      void Ctor(int gamma); 
      [DispId(3)]
      int Gamma {get ; set ; } 
      /// <summary>
      /// COM interfaces do not carry System.Object members, so ToString is reachable by dispatch
      /// only through this entry.
      /// </summary>
      [DispId(4)]
      string ToString(); 
      [DispId(6)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IGammaCorrectCommand Interface

} // End of AlvoRia Namespace
