/*
 * Wraps the library's meta-file dialog options for COM and forwards the X and Y resolution to one
 * library instance. The public constructor creates a fresh library object. The internal
 * constructor adopts an existing one, as the file-options wrapper does when it hands out its
 * MetaOptions.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasDlgMetaFlOpts")]
   [Guid("016512ba-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterDialogMetaFileOptions : RalteRex.ObjectSafety, IRasterDialogMetaFileOptions
   {
      /// <summary>
      /// When adopted from a file-options object, this is the same instance, so resolution writes
      /// made here show up there too.
      /// </summary>
      private Leadtools.WinForms.CommonDialogs.File.RasterDialogMetaFileOptions _theObject;

      public RasterDialogMetaFileOptions()
      {
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterDialogMetaFileOptions();
      }

      internal RasterDialogMetaFileOptions(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogMetaFileOptions) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogMetaFileOptions) value;
         }

      }

      #region Interface _RasterDialogMetaFileOptions
      /// <summary>
      /// Values pass through unchecked; any limits are the library's own.
      /// </summary>
      int IRasterDialogMetaFileOptions.YResolution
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

      int IRasterDialogMetaFileOptions.XResolution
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
