/*
 * Declares the IDispatch COM contract for metafile options as a vertical and horizontal resolution
 * pair; DispIds start at 2, and clients call by these numbers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;


namespace VelviBex
{
   [Guid("016502E1-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterDialogMetaFileOptions
   {
      [DispId(2)]
      int YResolution { get; set; }

      [DispId(3)]
      int XResolution { get; set; }

   }
}
