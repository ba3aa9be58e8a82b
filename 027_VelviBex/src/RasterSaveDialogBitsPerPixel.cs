/*
 * Wraps one library bits-per-pixel entry of the save dialog for COM. The public constructor leaves
 * the library object null, so Ctor, which takes a file type index and a bit depth, must be called
 * before any property; the internal constructor adopts an existing entry. Flags and BitsPerPixel
 * are read-only here. The sub-format list, default sub-format index and default extension can be
 * read and written.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasSvDlgBPP")]
   [Guid("016512c1-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterSaveDialogBitsPerPixel : RalteRex.ObjectSafety, IRasterSaveDialogBitsPerPixel
   {
      private Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixel _theObject;

      public RasterSaveDialogBitsPerPixel()
      {
      }

      internal RasterSaveDialogBitsPerPixel(object theObject)
      {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixel) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixel) value;
         }

      }

      #region Interface _RasterSaveDialogBitsPerPixel
      /// <summary>
      /// The file type index is cast by number to the library enum. For example, a COM value of 5
      /// becomes the library member with value 5, so the two enums must stay aligned.
      /// </summary>
      void IRasterSaveDialogBitsPerPixel.Ctor(VelviBex.RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel)
      { 
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogBitsPerPixel((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex) fileTypeIndex, bitsPerPixel); 
      }

      VelviBex.RasterSaveDialogFormatFlags IRasterSaveDialogBitsPerPixel.Flags
      {
         get
         {
            return (VelviBex.RasterSaveDialogFormatFlags) _theObject.Flags;
         }
      }

      /// <summary>
      /// Each read returns a new wrapper around the same library list. A null set clears the list,
      /// and any other set assigns the library list held by the wrapper.
      /// </summary>
      VelviBex.RasterSaveDialogSubTypesList IRasterSaveDialogBitsPerPixel.SubFormatsList
      {
         get
         {
            if (_theObject.SubFormatsList == null) 
               return null;
            return new RasterSaveDialogSubTypesList(_theObject.SubFormatsList);
         }
         set
         { 
            _theObject.SubFormatsList = (value == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogSubTypesList) value.TheObject; 
         }
      }

      int IRasterSaveDialogBitsPerPixel.DefaultSubFormatIndex
      {
         get
         {
            return _theObject.DefaultSubFormatIndex;
         }
         set
         { 
            _theObject.DefaultSubFormatIndex = value; 
         }
      }

      string IRasterSaveDialogBitsPerPixel.DefaultExtension
      {
         get
         {
            return _theObject.DefaultExtension;
         }
         set
         { 
            _theObject.DefaultExtension = value; 
         }
      }

      int IRasterSaveDialogBitsPerPixel.BitsPerPixel
      {
         get
         {
            return _theObject.BitsPerPixel;
         }
      }
      #endregion
   }
}
