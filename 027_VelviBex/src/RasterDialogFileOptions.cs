/*
 * Exposes the library's dialog file-options object to COM clients by holding one library instance
 * and forwarding members to it. The public constructor leaves that instance null, so a client must
 * call Ctor before any other member. The internal constructor and the TheObject setter instead
 * adopt an instance made elsewhere. Each read of the Meta, Misc, Pdf or Xps options puts a new
 * wrapper around the sub-object the library holds. Each set unwraps the wrapper through TheObject
 * and assigns the library object itself, so the wrapper and the library share state.
 */
using System;
using System.Runtime.InteropServices;

namespace VelviBex
{
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXWinFrmsCmnDlgsFl.RasDlgFlOpts")]
   [Guid("016512b9-b1ba-11ce-abc6-f5b2e79d9e3f")]
   public class RasterDialogFileOptions : RalteRex.ObjectSafety, IRasterDialogFileOptions
   {
      /// <summary>
      /// Null until Ctor, the internal constructor or the TheObject setter assigns it. Every
      /// interface member other than Ctor dereferences it.
      /// </summary>
      private Leadtools.WinForms.CommonDialogs.File.RasterDialogFileOptions _theObject;

      public RasterDialogFileOptions()
      {
      }

      internal RasterDialogFileOptions(object theObject)
      {
         // The cast throws InvalidCastException when the object is of another type; null passes
         // through.
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogFileOptions) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }

         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterDialogFileOptions) value;
         }

      }

      #region Interface _RasterDialogFileOptions
      /// <summary>
      /// The COM enum is cast by number to the library enum, so both enums must keep the same
      /// values. Calling Ctor again replaces the library instance, and wrappers read earlier still
      /// refer to the old instance's sub-objects.
      /// </summary>
      void IRasterDialogFileOptions.Ctor(VelviBex.RasterDialogFileOptionsType optionsType)
      { 
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterDialogFileOptions((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileOptionsType) optionsType); 
      }

      VelviBex.RasterDialogMetaFileOptions IRasterDialogFileOptions.MetaOptions
      {
         get
         {
            if (_theObject.MetaOptions == null) 
               return null;
            return new RasterDialogMetaFileOptions(_theObject.MetaOptions);
         }
         set
         { 
            // A null wrapper clears the library's meta options; otherwise the library object
            // inside the wrapper is assigned, with no copy made here.
            _theObject.MetaOptions = (value == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterDialogMetaFileOptions) value.TheObject; 
         }
      }

      VelviBex.RasterDialogMiscFileOptions IRasterDialogFileOptions.MiscOptions
      {
         get
         {
            if (_theObject.MiscOptions == null) 
               return null;
            return new RasterDialogMiscFileOptions(_theObject.MiscOptions);
         }
         set
         { 
            _theObject.MiscOptions = (value == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterDialogMiscFileOptions) value.TheObject; 
         }
      }

      VelviBex.RasterDialogPdfFileOptions IRasterDialogFileOptions.PdfOptions
      {
         get
         {
            if (_theObject.PdfOptions == null) 
               return null;
            return new RasterDialogPdfFileOptions(_theObject.PdfOptions);
         }
         set
         { 
            _theObject.PdfOptions = (value == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterDialogPdfFileOptions) value.TheObject; 
         }
      }

      VelviBex.RasterDialogFileOptionsType IRasterDialogFileOptions.FileType
      {
         get
         {
            return (VelviBex.RasterDialogFileOptionsType) _theObject.FileType;
         }

      }

      void IRasterDialogFileOptions.Copy(VelviBex.RasterDialogFileOptions sourceFileOptions)
      { 
         _theObject.Copy((sourceFileOptions == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterDialogFileOptions) sourceFileOptions.TheObject); 
      }

      VelviBex.RasterDialogXpsFileOptions IRasterDialogFileOptions.XpsOptions
      {
         get
         {
            if (_theObject.XpsOptions == null) 
               return null;
            return new RasterDialogXpsFileOptions(_theObject.XpsOptions);
         }
         set
         { 
            _theObject.XpsOptions = (value == null) ? null : (Leadtools.WinForms.CommonDialogs.File.RasterDialogXpsFileOptions) value.TheObject; 
         }
      }
      #endregion
   }
}
