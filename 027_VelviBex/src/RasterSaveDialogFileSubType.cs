/*
 * Exposes a save-dialog file subtype to COM by wrapping one
 * Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileSubType and forwarding each interface
 * member to it. The wrapped object comes from the internal constructor, the internal TheObject
 * setter, or the interface Ctor method. The public parameterless constructor leaves it null, so
 * one of those must run first. Enum values cross between the VelviBex, RalteRex and Leadtools
 * types by numeric casts.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
namespace VelviBex
{
	/// <summary>
	/// With ClassInterfaceType.None, COM clients see no generated class interface, only the
	/// interfaces the class implements.
	/// </summary>
	[Guid("016512C3-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXWinFrmsCmnDlgsFl.RasSvDlgFlSubTyp")]
   public class RasterSaveDialogFileSubType: ObjectSafety, IRasterSaveDialogFileSubType
   {
      private Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileSubType _theObject;
      public RasterSaveDialogFileSubType()
      {
      }

      internal RasterSaveDialogFileSubType(object theObject)
      {
         // A null argument passes the cast and leaves the wrapper empty, while an object of
         // another type throws InvalidCastException.
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileSubType)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileSubType)value;
         }
      }
      /// <summary>
      /// COM activation passes no constructor arguments, so this method builds the wrapped object;
      /// calling it again replaces the previous one.
      /// </summary>
      void IRasterSaveDialogFileSubType.Ctor(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, int subTypeIndex)
      {
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogFileSubType((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex)fileTypeIndex, bitsPerPixel, subTypeIndex);
      }
      RasterSaveDialogFormatFlags IRasterSaveDialogFileSubType.FormatFlags
      {
         get
         {
            // The cast keeps the numeric value unchecked, so the two flag types must share their
            // numbering.
            return (VelviBex.RasterSaveDialogFormatFlags)_theObject.FormatFlags;
         }
      }
      string IRasterSaveDialogFileSubType.Extension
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
      RasterImageFormat IRasterSaveDialogFileSubType.Format
      {
         get
         {
            return (RalteRex.RasterImageFormat)_theObject.Format;
         }
      }
      string IRasterSaveDialogFileSubType.Name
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
      int IRasterSaveDialogFileSubType.BitsPerPixel
      {
         get
         {
            return _theObject.BitsPerPixel;
         }
      }
      RasterDialogFileTypesIndex IRasterSaveDialogFileSubType.FileTypeIndex
      {
         get
         {
            return (VelviBex.RasterDialogFileTypesIndex)_theObject.FileTypeIndex;
         }
      }
   }
}
