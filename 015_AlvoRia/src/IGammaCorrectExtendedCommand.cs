/*
 * Dispatch-only COM view of a command holding an integer Gamma and a
 * GammaCorrectExtendedCommandType. Both are taken together by Ctor and exposed as separate
 * read-write properties.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650148-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IGammaCorrectExtendedCommand
   {
      [DispId(1)]
      void Ctor(int gamma, GammaCorrectExtendedCommandType type); 
      /// <summary>
      /// Type is an enum, so COM clients pass its underlying integer value.
      /// </summary>
      [DispId(3)]
      GammaCorrectExtendedCommandType Type {get ; set ; } 
      [DispId(4)]
      int Gamma {get ; set ; } 
      [DispId(5)]
      string ToString(); 
      [DispId(6)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IGammaCorrectExtendedCommand Interface

} // End of AlvoRia Namespace
