/*
 * Wraps the library's save-dialog list of file formats for COM; the save dialog exposes this
 * object as FileFormatsList. Ctor creates the library list from data-content flags, and Count,
 * Items and Add all use that list afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasSvDlgFlFmtsLst")]
   [Guid("016512be-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterSaveDialogFileFormatsList : RalteRex.ObjectSafety, IRasterSaveDialogFileFormatsList
   {
      /// <summary>
      /// Null until Ctor or the internal constructor assigns it.
      /// </summary>
      private Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormatsList _theObject;

      public RasterSaveDialogFileFormatsList()
      {
      }

      internal RasterSaveDialogFileFormatsList(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormatsList) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormatsList) value;
         }

      }

      #region Interface _RasterSaveDialogFileFormatsList
      void IRasterSaveDialogFileFormatsList.Ctor(VelviBex.RasterDialogFileFormatDataContent flags)
      { 
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileFormatsList((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileFormatDataContent) flags); 
      }

      int IRasterSaveDialogFileFormatsList.Count
      {
         get
         {
            return _theObject.Count;
         }

      }

      /// <summary>
      /// Has no null check, so it always returns a new index-property object, even before Ctor
      /// while the library list is still null.
      /// </summary>
      VelviBex.IRasterSaveDialogFileFormatsListIndexProperty IRasterSaveDialogFileFormatsList.Items
      {
         get
         {
            return new VelviBex.RasterSaveDialogFileFormatsListIndexProperty(_theObject);
         }
      }

      /// <summary>
      /// Each added entry is defined by a file type index and bits-per-pixel data-content flags,
      /// both cast by number to the library enums.
      /// </summary>
      void IRasterSaveDialogFileFormatsList.Add(VelviBex.RasterDialogFileTypesIndex fileTypeIndex, VelviBex.RasterDialogBitsPerPixelDataContent bitsPerPixelDataContent)
      { 
         _theObject.Add((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex) fileTypeIndex, (Leadtools.WinForms.CommonDialogs.File.RasterDialogBitsPerPixelDataContent) bitsPerPixelDataContent); 
      }
      #endregion
   }
}
