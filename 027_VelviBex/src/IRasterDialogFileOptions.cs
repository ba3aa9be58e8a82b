/*
 * Declares the IDispatch COM contract for a file-options object. It holds Meta, Misc, Pdf and Xps
 * option groups as settable properties, beside a read-only FileType; Ctor takes an options type
 * and Copy takes another RasterDialogFileOptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;


namespace VelviBex
{
   /// <summary>
   /// Clients bind by this Guid and by the DispId numbers, so changing either breaks existing
   /// callers.
   /// </summary>
   [Guid("016502E0-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
   ComVisible(true)]
   public interface IRasterDialogFileOptions
   {
      [DispId(1)]
      void Ctor(RasterDialogFileOptionsType optionsType);

      [DispId(2)]
       RasterDialogMetaFileOptions MetaOptions { get; set; }

      [DispId(3)]
       RasterDialogMiscFileOptions MiscOptions { get; set; }

      [DispId(4)]
       RasterDialogPdfFileOptions PdfOptions { get; set; }

      [DispId(5)]
       RasterDialogFileOptionsType FileType { get; }

      [DispId(6)]
      void Copy(RasterDialogFileOptions sourceFileOptions);

      [DispId(7)]
      RasterDialogXpsFileOptions XpsOptions { get; set; }
   }

}
