/*
 * Wraps the library's list of bits-per-pixel entries for COM. A client calls Ctor with a file type
 * index and data-content flags to create the list. After that it can read Count, reach entries
 * through Items and append with Add; before Ctor the library list is null.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasSvDlgBPPLst")]
   [Guid("016512c0-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterSaveDialogBitsPerPixelList : RalteRex.ObjectSafety, IRasterSaveDialogBitsPerPixelList
   {
      /// <summary>
      /// Null until Ctor or the internal constructor sets it.
      /// </summary>
      private Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixelList _theObject;

      public RasterSaveDialogBitsPerPixelList()
      {
      }

      internal RasterSaveDialogBitsPerPixelList(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixelList) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixelList) value;
         }

      }

      #region Interface _RasterSaveDialogBitsPerPixelList
      void IRasterSaveDialogBitsPerPixelList.Ctor(VelviBex.RasterDialogFileTypesIndex fileTypeIndex, VelviBex.RasterDialogBitsPerPixelDataContent flags)
      { 
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixelList((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex) fileTypeIndex, (Leadtools.WinForms.CommonDialogs.File.RasterDialogBitsPerPixelDataContent) flags); 
      }

      int IRasterSaveDialogBitsPerPixelList.Count
      {
         get
         {
            return _theObject.Count;
         }

      }

      /// <summary>
      /// Unlike Count and Add, this checks for a missing library list and returns null before Ctor.
      /// Otherwise it builds a new index-property object from the list on every read.
      /// </summary>
      VelviBex.IRasterSaveDialogBitsPerPixelListIndexProperty IRasterSaveDialogBitsPerPixelList.Items
      {
         get
         {
            if (_theObject == null) 
               return null;
            return new RasterSaveDialogBitsPerPixelListIndexProperty(_theObject);
         }
      }

      /// <summary>
      /// All three arguments pass through unchanged, apart from casting the two enums by number to
      /// their library types.
      /// </summary>
      void IRasterSaveDialogBitsPerPixelList.Add(VelviBex.RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, VelviBex.RasterDialogFileSubTypeDataContent subTypeDataContent)
      { 
         _theObject.Add((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex) fileTypeIndex, bitsPerPixel, (Leadtools.WinForms.CommonDialogs.File.RasterDialogFileSubTypeDataContent) subTypeDataContent); 
      }
      #endregion
   }
}
