/*
 * Gives indexed and range access to a shared List of Leadtools.Jpeg2000.MediaDataBox through
 * SelnoFen.MediaDataBox objects. Reads build a new SelnoFen.MediaDataBox from the entry. Writes
 * cast each value's TheObject back to the Leadtools type. The indexer and copy methods rethrow any
 * exception as an ArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.MediaDataBoxesIndxProp")]
   [Guid("0165134F-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class MediaDataBoxesIndexProperty:IMediaDataBoxesIndexProperty
   {
      /// <summary>
      /// Holds the caller's list reference as is, so writes here change the caller's list.
      /// </summary>
      private List<Leadtools.Jpeg2000.MediaDataBox> _boxes;

      public MediaDataBoxesIndexProperty(List<Leadtools.Jpeg2000.MediaDataBox> boxes)
      {
         this._boxes = boxes;
      }

      public SelnoFen.MediaDataBox this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.MediaDataBox(_boxes[Index]);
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
               // A null value puts null into the slot. Any other value must hold a MediaDataBox in
               // TheObject.
               _boxes[Index] = (value == null) ? null : ((Leadtools.Jpeg2000.MediaDataBox)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IMediaDataBoxesIndexProperty.CopyFrom(ref SelnoFen.MediaDataBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example,
            // sourceIndex 0 and length 3 read entries 0, 1 and 2.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // j advances only after a write. For example, {null, A, B} from index 0 with
               // destinationIndex 2 writes A to slot 2 and B to slot 3.
               if(source[i] != null)
               {
                  _boxes[j] = (Leadtools.Jpeg2000.MediaDataBox)source[i].TheObject;
                  j++;
               }
            }
         }
         catch(Exception e)
         {
            // Earlier writes stay in place when a later step throws. Only the message of the
            // original exception is passed on.
            throw new ArgumentException(e.Message);
         }
      }

      void IMediaDataBoxesIndexProperty.CopyTo(ref SelnoFen.IMediaDataBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i runs over length boxes of the list from sourceIndex. The destination must be sized to hold all writes.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // A length of zero or less skips the loop, so the destination is left unchanged.
               destination[j] = new SelnoFen.MediaDataBox(_boxes[i]);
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
