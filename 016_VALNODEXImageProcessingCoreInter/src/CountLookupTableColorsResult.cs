/*
 * Wraps the Leadtools result of a lookup-table color count so COM clients can read and change its
 * FirstIndex and NumberOfEntries. CoreUtilities.CountLookupTableColors creates instances through
 * the internal constructor. The public parameterless constructor leaves _theObject null.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingCoreInterop
{
   [
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcCore.CountLkupTblClrsResult"),
   Guid("0165116A-B1BA-11CE-ABC6-F5B2E79D9E3F")
   ]
	public class CountLookupTableColorsResult: RalteRex.ObjectSafety
    , ICountLookupTableColorsResult
   {
      private Leadtools.ImageProcessing.Core.CountLookupTableColorsResult _theObject;
		
		public CountLookupTableColorsResult( )
		{
		}

      /// <summary>
      /// The cast fails with InvalidCastException for any other type; null is accepted and stored.
      /// </summary>
      internal CountLookupTableColorsResult(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Core.CountLookupTableColorsResult)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Core.CountLookupTableColorsResult)value;
         }
      }

      Int32 ICountLookupTableColorsResult.FirstIndex
      {
         get 
         { 
            // Both properties read and write the held Leadtools result directly.
            return _theObject.FirstIndex;
         }

         set 
         {
            _theObject.FirstIndex = value;
         }
      }

      Int32 ICountLookupTableColorsResult.NumberOfEntries
      {
         get 
         { 
            return _theObject.NumberOfEntries;  
         }

         set 
         {
            _theObject.NumberOfEntries = value;
         }
      }
   }
}
