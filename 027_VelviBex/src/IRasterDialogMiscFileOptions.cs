/*
 * Declares the IDispatch COM contract for miscellaneous file options, exposing Y and X resolution
 * under the same DispIds, 2 and 3, as the metafile options.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;


namespace VelviBex
{
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true),
   Guid("016502E2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public interface IRasterDialogMiscFileOptions
   {

      [DispId(2)]
      int YResolution { get; set; }

      [DispId(3)]
      int XResolution { get; set; }

   }
}
