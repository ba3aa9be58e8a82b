namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("01650145-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IDesaturateCommand
   {
      /// <summary>
      /// Has no Ctor and no settings, so DispIds start at 1 with ToString.
      /// </summary>
      [DispId(1)]
      string ToString(); 
      [DispId(2)]
      FendeNo.IRasterCommand RasterCommand { get ; } 
   } // End of IDesaturateCommand Interface

} // End of AlvoRia Namespace
