namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650150-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IInvertCommand
   {
      /// <summary>
      /// Has no settings. It exposes only ToString and the underlying raster command.
      /// </summary>
      [DispId(1)]
      string ToString(); 
      [DispId(2)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IInvertCommand Interface

} // End of AlvoRia Namespace
