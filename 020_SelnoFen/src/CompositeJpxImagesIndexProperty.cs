/*
 * Maps a shared List of Leadtools.Jpeg2000.CompositeJpxImages to SelnoFen.CompositeJpxImages
 * objects, one at a time through the indexer or in ranges through CopyFrom and CopyTo. Reads build
 * a new SelnoFen.CompositeJpxImages from the list entry. Writes store the value's TheObject, cast
 * to the Leadtools type. Any exception in these members comes out as an ArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.CompositeJpxImagesIndxProp")]
   [Guid("01651341-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class CompositeJpxImagesIndexProperty : ICompositeJpxImagesIndexProperty
   {
      /// <summary>
      /// Holds the caller's list by reference, so edits here and there are the same edits.
      /// </summary>
      private List<Leadtools.Jpeg2000.CompositeJpxImages> _compositeImages;

      public CompositeJpxImagesIndexProperty(List<Leadtools.Jpeg2000.CompositeJpxImages> compositeImages)
      {
         this._compositeImages = compositeImages;
      }

      public SelnoFen.CompositeJpxImages this[int Index]
      {
         get
         {
            try
            {
               // A new SelnoFen.CompositeJpxImages is built on every read, so two reads of one
               // index give two distinct objects.
               return new SelnoFen.CompositeJpxImages(_compositeImages[Index]);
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
               // Null passes straight into the list slot, with no cast.
               _compositeImages[Index] = (value == null)?null:((Leadtools.Jpeg2000.CompositeJpxImages)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void ICompositeJpxImagesIndexProperty.CopyFrom(ref SelnoFen.CompositeJpxImages[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example,
            // sourceIndex 2 and length 3 read three entries.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // Null entries are skipped without advancing j. Only existing slots are overwritten
               // and nothing is added, so destinationIndex plus the count of non-null entries must
               // stay within the list's Count, or the List indexer throws.
               if(source[i] != null)
               {
                  _compositeImages[j] = (Leadtools.Jpeg2000.CompositeJpxImages)source[i].TheObject;
                  j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void ICompositeJpxImagesIndexProperty.CopyTo(ref SelnoFen.ICompositeJpxImages[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of boxes read from the list. The destination must have room from
            // destinationIndex onward.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // Entry sourceIndex+k goes to destinationIndex+k. For example, sourceIndex 2,
               // destinationIndex 0 and length 2 put list entries 2 and 3 into destination slots 0
               // and 1.
               destination[j] = new SelnoFen.CompositeJpxImages(_compositeImages[i]);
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
