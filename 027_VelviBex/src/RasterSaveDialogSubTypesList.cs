/*
 * Exposes a list of save-dialog file subtypes to COM by wrapping a
 * Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogSubTypesList. As with the subtype wrapper,
 * the parameterless constructor leaves the list null until Ctor, the internal constructor or the
 * internal setter supplies one. Count and Add forward straight to that list, and Items returns an
 * indexer wrapper over it.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;
namespace VelviBex
{
   [Guid("016512C2-B1BA-11CE-ABC6-F5B2E79D9E3F"), ComVisible(true), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXWinFrmsCmnDlgsFl.RasSvDlgSubTypsLst")]
   public class RasterSaveDialogSubTypesList: ObjectSafety, IRasterSaveDialogSubTypesList
   {
      private Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogSubTypesList _theObject;
		public RasterSaveDialogSubTypesList() {}

	   internal RasterSaveDialogSubTypesList(object theObject)
	   {
         _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogSubTypesList)theObject;
	   }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogSubTypesList)value;
         }
      }
      void IRasterSaveDialogSubTypesList.Ctor(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, RasterDialogFileSubTypeDataContent flags)
      {
         // The flags and file type cross to the Leadtools list as their numeric values, without
         // any range check here.
         _theObject = new Leadtools.WinForms.CommonDialogs.File.RasterSaveDialogSubTypesList((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex)fileTypeIndex, bitsPerPixel, (Leadtools.WinForms.CommonDialogs.File.RasterDialogFileSubTypeDataContent)flags);
      }
      int IRasterSaveDialogSubTypesList.Count
      {
         get
         {
            return _theObject.Count;
         }
      }
      IRasterSaveDialogSubTypesListIndexProperty IRasterSaveDialogSubTypesList.Items
      {
         get
         {
            // Only this member checks for a missing list: it returns null, while Count and Add
            // throw NullReferenceException in that state.
            if (_theObject == null)
               return null;
            // A new indexer wrapper is created on each get, so two reads return different object
            // instances.
            return new RasterSaveDialogSubTypesListIndexProperty(_theObject);
         }
      }

		void IRasterSaveDialogSubTypesList.Add(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, int subTypeIndex)
		{
			 // No check for duplicates or ranges is made here; the wrapped list alone decides what
			 // an added entry does.
			 _theObject.Add((Leadtools.WinForms.CommonDialogs.File.RasterDialogFileTypesIndex)fileTypeIndex, bitsPerPixel, subTypeIndex);
		}
   }
}
