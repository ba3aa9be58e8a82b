/*
 * Declares the IDispatch COM contract for XPS file options as X and Y resolution; unlike the
 * metafile and misc options, X takes DispId 1 and Y takes DispId 2.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;


namespace VelviBex
{
   [Guid("01650347-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterDialogXpsFileOptions
   {

      [DispId(1)]
      int XResolution { get; set; }

      [DispId(2)]
      int YResolution { get; set; }
   }
}
