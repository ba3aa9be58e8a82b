/*
 * Exposes a shared List of Leadtools.Jpeg2000.UuidBox through SelnoFen.UuidBox objects. Reads,
 * through the getter or CopyTo, wrap entries in new SelnoFen.UuidBox objects. Writes, through the
 * setter or CopyFrom, cast each value's TheObject back to the Leadtools type. The indexer and copy
 * methods rethrow any exception as an ArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.UuidBoxesIndxProp")]
   [Guid("01651351-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class UuidBoxesIndexProperty:IUuidBoxesIndexProperty
   {
      /// <summary>
      /// Holds the caller's list, not a copy, so writes here change it for every holder.
      /// </summary>
      private List<Leadtools.Jpeg2000.UuidBox> _boxes;

      public UuidBoxesIndexProperty(List<Leadtools.Jpeg2000.UuidBox> boxes)
      {
         this._boxes = boxes;
      }

      public SelnoFen.UuidBox this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.UuidBox(_boxes[Index]);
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
               // A null value becomes a null entry. A non-null value needs a UuidBox in TheObject.
               _boxes[Index] = (value == null)?null:((Leadtools.Jpeg2000.UuidBox)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IUuidBoxesIndexProperty.CopyFrom(ref SelnoFen.UuidBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 2 and
            // length 2 read entries 2 and 3.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // j skips over null source entries. Only existing slots are replaced, so
               // destinationIndex plus the count of non-null entries must stay within the list's
               // Count.
               if(source[i] != null)
               {
               _boxes[j] = (Leadtools.Jpeg2000.UuidBox)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IUuidBoxesIndexProperty.CopyTo(ref SelnoFen.IUuidBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i runs over length boxes of the list from sourceIndex. The destination must have room from
            // destinationIndex.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // For example, sourceIndex 0, destinationIndex 2 and length 3 fill destination
               // slots 2, 3 and 4 with list entries 0, 1 and 2.
               destination[j] = new SelnoFen.UuidBox(_boxes[i]);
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
