/*
 * Wraps the library's PDF dialog options for COM, passing each property straight through to one
 * library instance with no checks or conversion. The public constructor creates that instance. The
 * internal constructor adopts an existing one, which is how the file-options wrapper returns its
 * PdfOptions, so changes made through either path land in the same library object.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasDlgPdfFlOpts")]
   [Guid("016512bc-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterDialogPdfFileOptions : RalteRex.ObjectSafety, IRasterDialogPdfFileOptions
   {
      /// <summary>
      /// Assigned in both constructors, so unlike the file-options wrapper it is not null after
      /// construction unless the internal constructor or the TheObject setter is given null.
      /// </summary>
      private Leadtools.WinForms.CommonDialogs.File.RasterDialogPdfFileOptions _theObject;

      public RasterDialogPdfFileOptions()
      {
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterDialogPdfFileOptions();
      }

      internal RasterDialogPdfFileOptions(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogPdfFileOptions) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogPdfFileOptions) value;
         }

      }

      #region Interface _RasterDialogPdfFileOptions
      /// <summary>
      /// Get and set pass the string unchanged, null included; this wrapper does not check it.
      /// </summary>
      string IRasterDialogPdfFileOptions.Password
      {
         get
         {
            return _theObject.Password;
         }
         set
         { 
            _theObject.Password = value; 
         }
      }

      bool IRasterDialogPdfFileOptions.UseLibFonts
      {
         get
         {
            return _theObject.UseLibFonts;
         }
         set
         { 
            _theObject.UseLibFonts = value; 
         }
      }

      int IRasterDialogPdfFileOptions.YResolution
      {
         get
         {
            return _theObject.YResolution;
         }
         set
         { 
            _theObject.YResolution = value; 
         }
      }

      int IRasterDialogPdfFileOptions.XResolution
      {
         get
         {
            return _theObject.XResolution;
         }
         set
         { 
            _theObject.XResolution = value; 
         }
      }

      /// <summary>
      /// TextAlpha, GraphicsAlpha and DisplayDepth go through as plain ints. Any range limits are
      /// the library's, since nothing here checks them.
      /// </summary>
      int IRasterDialogPdfFileOptions.TextAlpha
      {
         get
         {
            return _theObject.TextAlpha;
         }
         set
         { 
            _theObject.TextAlpha = value; 
         }
      }

      int IRasterDialogPdfFileOptions.GraphicsAlpha
      {
         get
         {
            return _theObject.GraphicsAlpha;
         }
         set
         { 
            _theObject.GraphicsAlpha = value; 
         }
      }

      int IRasterDialogPdfFileOptions.DisplayDepth
      {
         get
         {
            return _theObject.DisplayDepth;
         }
         set
         { 
            _theObject.DisplayDepth = value; 
         }
      }
      #endregion
   }
}
