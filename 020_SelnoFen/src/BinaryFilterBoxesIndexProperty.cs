/*
 * Gives indexed and bulk access to a shared List of Leadtools.Jpeg2000.BinaryFilterBox. Reads wrap
 * a list entry in a new SelnoFen.BinaryFilterBox. Writes take the TheObject of a
 * SelnoFen.BinaryFilterBox and cast it to the Leadtools type. The indexer and copy methods rethrow
 * any exception as an ArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.BinaryFilterBoxesIndxProp")]
   [Guid("0165134C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class BinaryFilterBoxesIndexProperty:IBinaryFilterBoxesIndexProperty
   {
      /// <summary>
      /// This is the same list object the constructor received, so changes made here are seen by
      /// anyone else who holds it.
      /// </summary>
      private List<Leadtools.Jpeg2000.BinaryFilterBox> _boxes;

      public BinaryFilterBoxesIndexProperty(List<Leadtools.Jpeg2000.BinaryFilterBox> boxes)
      {
         this._boxes = boxes;
      }

      public SelnoFen.BinaryFilterBox this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.BinaryFilterBox(_boxes[Index]);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
         set
         {
            try
            {
               // Null is stored as null. Any other value must carry a
               // Leadtools.Jpeg2000.BinaryFilterBox in TheObject, or the cast fails.
               _boxes[Index] = (value == null)?null:((Leadtools.Jpeg2000.BinaryFilterBox)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IBinaryFilterBoxesIndexProperty.CopyFrom(ref SelnoFen.BinaryFilterBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 3 and
            // length 3 read entries 3, 4 and 5.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // Nulls close up. For example, source {A, B, null, C} with sourceIndex 1, length 3
               // and destinationIndex 5 writes B to slot 5 and C to slot 6.
               if(source[i] != null)
               {
               _boxes[j] = (Leadtools.Jpeg2000.BinaryFilterBox)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            // Slots written before a failure keep their new values. The new exception carries only
            // the message, not the original type or stack trace.
            throw new ArgumentException(e.Message);
         }
      }

      void IBinaryFilterBoxesIndexProperty.CopyTo(ref SelnoFen.IBinaryFilterBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of boxes read from the list. The destination array must be large enough already.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               destination[j] = new SelnoFen.BinaryFilterBox(_boxes[i]);
               j++;
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }
   }
}
