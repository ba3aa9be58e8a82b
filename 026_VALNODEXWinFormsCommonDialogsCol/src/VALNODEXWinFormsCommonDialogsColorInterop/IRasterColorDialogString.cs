/*
 * Exposes a dialog text keyed by a RasterColorDialogStringsId as a late-bound IDispatch COM
 * interface. Ctor takes the default text and the id because a COM interface cannot declare a
 * constructor.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using VALNODEXImports = RalteRex;

namespace VALNODEXWinFormsCommonDialogsColorInterop
{
   [ComVisible(true), GuidAttribute("016502D4-B1BA-11CE-ABC6-F5B2E79D9E3F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IRasterColorDialogString
   {
      [DispId(1)]
      void Ctor(string defaultString, RasterColorDialogStringsId id);
      [DispId(2)]
      RasterColorDialogStringsId DialogStringId{get;}
      [DispId(3)]
      String String{get;set;}
      [DispId(4)]
      String ToString();
   }
}
