/*
 * Wraps the library's XPS dialog options for COM. Unlike the other option wrappers, it keeps
 * XResolution and YResolution in fields of this wrapper and does not pass them to the library
 * object, so the values stay with the wrapper instance.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasDlgXpsFlOpts")]
   [Guid("0165131a-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterDialogXpsFileOptions : RalteRex.ObjectSafety, IRasterDialogXpsFileOptions
   {
      private Leadtools.WinForms.CommonDialogs.File.RasterDialogXpsFileOptions _theObject;
      /// <summary>
      /// Both fields start at 0. The file-options XpsOptions getter builds a new wrapper on each
      /// read, so a resolution set on one such wrapper reads back as 0 from the next.
      /// </summary>
      private int _xResolution = 0;
      private int _yResolution = 0;

      public RasterDialogXpsFileOptions()
      {
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterDialogXpsFileOptions();
      }

      internal RasterDialogXpsFileOptions(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogXpsFileOptions) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogXpsFileOptions) value;
         }

      }

      #region Interface _RasterDialogXpsFileOptions
      int IRasterDialogXpsFileOptions.XResolution
      {
         get
         {
            return _xResolution;
         }
         set
         { 
            _xResolution = value; 
         }
      }

      int IRasterDialogXpsFileOptions.YResolution
      {
         get
         {
            return _yResolution;
         }
         set
         { 
            _yResolution = value; 
         }
      }
      #endregion
   }
}
