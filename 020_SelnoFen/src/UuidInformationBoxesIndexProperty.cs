/*
 * Presents a shared List of Leadtools.Jpeg2000.UuidInformationBox as SelnoFen.UuidInformationBox
 * objects. The indexer getter and CopyTo build a new SelnoFen.UuidInformationBox from an entry.
 * The setter and CopyFrom cast a value's TheObject back to the Leadtools type. The indexer and
 * copy methods turn any exception into an ArgumentException with the same message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.UuidInfoBoxesIndxProp")]
   [Guid("01651352-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class UuidInformationBoxesIndexProperty:IUuidInformationBoxesIndexProperty
   {
      /// <summary>
      /// The list reference from the constructor, not a copy, so writes are shared with the caller.
      /// </summary>
      private List<Leadtools.Jpeg2000.UuidInformationBox> _boxes;

      public UuidInformationBoxesIndexProperty(List<Leadtools.Jpeg2000.UuidInformationBox> boxes)
      {
         this._boxes = boxes;
      }

      public SelnoFen.UuidInformationBox this[int Index]
      {
         get
         {
            try
            {
               // A new SelnoFen.UuidInformationBox is built on every read, so repeated reads of
               // one index return distinct objects.
               return new SelnoFen.UuidInformationBox(_boxes[Index]);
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
               // Null goes straight into the slot. Other values must carry a UuidInformationBox in
               // TheObject.
               _boxes[Index] = (value == null)?null:((Leadtools.Jpeg2000.UuidInformationBox)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IUuidInformationBoxesIndexProperty.CopyFrom(ref SelnoFen.UuidInformationBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 1 and
            // length 3 read entries 1, 2 and 3.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // For example, {A, null, B} from sourceIndex 0 with destinationIndex 4 writes A to
               // slot 4 and B to slot 5.
               if(source[i] != null)
               {
               _boxes[j] = (Leadtools.Jpeg2000.UuidInformationBox)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            // Slots already written keep their values. The original exception type and stack trace
            // are lost.
            throw new ArgumentException(e.Message);
         }
      }

      void IUuidInformationBoxesIndexProperty.CopyTo(ref SelnoFen.IUuidInformationBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of boxes read from the list. The destination array must be preallocated.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               destination[j] = new SelnoFen.UuidInformationBox(_boxes[i]);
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
