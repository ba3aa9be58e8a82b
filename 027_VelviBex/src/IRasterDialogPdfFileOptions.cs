/*
 * Declares the IDispatch COM contract for PDF file options as read-write properties: a password
 * string, a library-fonts flag, X and Y resolution, text and graphics alpha, and a display depth.
 * DispIds run from 2 to 8.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;


namespace VelviBex
{
   [Guid("016502E3-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterDialogPdfFileOptions
   {

      [DispId(2)]
      string Password { get; set; }

      [DispId(3)]
      bool UseLibFonts { get; set; }

      [DispId(4)]
      int YResolution { get; set; }

      [DispId(5)]
      int XResolution { get; set; }

      [DispId(6)]
      int TextAlpha { get; set; }

      [DispId(7)]
      int GraphicsAlpha { get; set; }

      [DispId(8)]
      int DisplayDepth { get; set; }
   }

}
