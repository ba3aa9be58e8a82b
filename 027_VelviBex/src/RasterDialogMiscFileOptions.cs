/*
 * Wraps the library's miscellaneous-file dialog options for COM and forwards X and Y resolution to
 * one library instance. The public constructor creates its own library object. The internal
 * constructor adopts an existing object, which is how the file-options wrapper returns
 * MiscOptions.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasDlgMiscFlOpts")]
   [Guid("016512bb-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterDialogMiscFileOptions : RalteRex.ObjectSafety, IRasterDialogMiscFileOptions
   {
      /// <summary>
      /// When adopted from a file-options object, the same library instance serves both, so a
      /// resolution set here is seen there as well.
      /// </summary>
      private Leadtools.WinForms.CommonDialogs.File.RasterDialogMiscFileOptions _theObject;

      public RasterDialogMiscFileOptions()
      {
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterDialogMiscFileOptions();
      }

      internal RasterDialogMiscFileOptions(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogMiscFileOptions) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogMiscFileOptions) value;
         }

      }

      #region Interface _RasterDialogMiscFileOptions
      /// <summary>
      /// Values pass through unchecked; any limits are the library's own.
      /// </summary>
      int IRasterDialogMiscFileOptions.YResolution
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

      int IRasterDialogMiscFileOptions.XResolution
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
      #endregion
   }
}
