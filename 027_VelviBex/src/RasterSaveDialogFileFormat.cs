/*
 * Wraps one save-dialog file format entry from the library for COM. Ctor builds the library entry
 * from a file type index; until it runs, or the internal constructor adopts an entry, the library
 * object is null. The entry's bits-per-pixel list comes back in a fresh list wrapper on each read.
 * Format and FileTypeIndex are read-only casts of the library values, while the name, extension
 * and default bit depth pass through both ways.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasSvDlgFlFmt")]
   [Guid("016512bf-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterSaveDialogFileFormat : RalteRex.ObjectSafety, IRasterSaveDialogFileFormat
   {
      private Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormat _theObject;

      public RasterSaveDialogFileFormat()
      {
      }

      internal RasterSaveDialogFileFormat(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormat) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormat) value;
         }

      }

      #region Interface _RasterSaveDialogFileFormat
      void IRasterSaveDialogFileFormat.Ctor(VelviBex.RasterDialogFileTypesIndex fileTypeIndex)
      { 
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormat((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex) fileTypeIndex); 
      }

      /// <summary>
      /// A null set clears the list. Otherwise the library list inside the wrapper is assigned, so
      /// later Adds through that wrapper change this format's list.
      /// </summary>
      VelviBex.RasterSaveDialogBitsPerPixelList IRasterSaveDialogFileFormat.BitsPerPixelList
      {
         get
         {
            if (_theObject.BitsPerPixelList == null) 
               return null;
            return new RasterSaveDialogBitsPerPixelList(_theObject.BitsPerPixelList);
         }
         set
         { 
            _theObject.BitsPerPixelList = (value == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixelList) value.TheObject; 
         }
      }

      /// <summary>
      /// Passed through as an int; nothing here ties it to an entry in BitsPerPixelList.
      /// </summary>
      int IRasterSaveDialogFileFormat.DefaultBitsPerPixel
      {
         get
         {
            return _theObject.DefaultBitsPerPixel;
         }
         set
         { 
            _theObject.DefaultBitsPerPixel = value; 
         }
      }

      string IRasterSaveDialogFileFormat.Extension
      {
         get
         {
            return _theObject.Extension;
         }
         set
         { 
            _theObject.Extension = value; 
         }
      }

      /// <summary>
      /// Cast by number from the library image format enum, so the COM enum must keep matching
      /// values.
      /// </summary>
      RalteRex.RasterImageFormat IRasterSaveDialogFileFormat.Format
      {
         get
         {
            return (RalteRex.RasterImageFormat) _theObject.Format;
         }
      }

      string IRasterSaveDialogFileFormat.Name
      {
         get
         {
            return _theObject.Name;
         }
         set
         { 
            _theObject.Name = value; 
         }
      }

      VelviBex.RasterDialogFileTypesIndex IRasterSaveDialogFileFormat.FileTypeIndex
      {
         get
         {
            return (VelviBex.RasterDialogFileTypesIndex) _theObject.FileTypeIndex;
         }
      }
      #endregion
   }
}
