namespace AlvoRia
{
   using System;
   using System.Collections.Generic;
   using System.Runtime.InteropServices;
   using RalteRex;
   using FendeNo;
   using Leadtools;
   using Leadtools.ImageProcessing;
   using Leadtools.ImageProcessing.Color;


   /// <summary>
   /// An index wrapper over an array of selective color data. It is hidden from COM registration
   /// and reached only through other interop types.
   /// </summary>
   [ComVisible(false),
   Guid("0165123C-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("RalteRex.SelectiveClrCmdDataIndxProp")]
   public class SelectiveColorCommandDataIndexProperty : ISelectiveColorCommandDataIndexProperty
   {
      Leadtools.ImageProcessing.Color.SelectiveColorCommandData[] _colorsData;
      /// <summary>
      /// Keeps a reference to the caller's array, not a copy, so every write through this wrapper
      /// changes that array.
      /// </summary>
      public SelectiveColorCommandDataIndexProperty(Leadtools.ImageProcessing.Color.SelectiveColorCommandData[] colorsData)
      {
         _colorsData = colorsData;
      }
      public SelectiveColorCommandData this[int Index]
      {
         get
         {
            try
            {
               // Each read builds a new interop wrapper around the stored entry. Any failure,
               // including a bad index, surfaces as ArgumentException.
               return new SelectiveColorCommandData(_colorsData[Index]);
            }
            catch (Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
         set
         {
				try
				{
					// A null value is stored as null; otherwise the toolkit object is unwrapped
					// through TheObject.
					_colorsData[Index] = value == null ? null : (Leadtools.ImageProcessing.Color.SelectiveColorCommandData) value.TheObject;
				}
				catch(Exception e)
				{
					throw new ArgumentException(e.Message);
			   }
         }
      }
      void ISelectiveColorCommandDataIndexProperty.CopyFrom(ref SelectiveColorCommandData[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Copies while j is less than sourceIndex plus length, so length is a count: source index 1
            // with length 3 copies source entries 1 to 3. Null entries are skipped and the
            // destination index advances only on a copy, so the results are packed together.
            for (int i = destinationIndex, j = sourceIndex; j < sourceIndex + length; j++)
            {
              if (source[j] != null)
               {
                  _colorsData[i] = (Leadtools.ImageProcessing.Color.SelectiveColorCommandData)source[j].TheObject;
                  i++;
               }
            }
         }
         catch (Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void ISelectiveColorCommandDataIndexProperty.CopyTo(ref ISelectiveColorCommandData[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // Here length is the number of entries to copy. Each copied entry gets a new interop
            // wrapper, and any failure is rethrown as ArgumentException.
            for (int i = destinationIndex, j = sourceIndex; j < sourceIndex + length; j++)
            {
               destination[i] = new SelectiveColorCommandData(_colorsData[j]);
               i++;
            }
         }
         catch (Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }
   }
}
