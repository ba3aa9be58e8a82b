/*
 * Presents a caller-supplied List of Leadtools.Jpeg2000.AssociationBox through
 * SelnoFen.AssociationBox objects. The indexer getter and CopyTo build a new
 * SelnoFen.AssociationBox from a list entry, and the setter and CopyFrom cast a
 * SelnoFen.AssociationBox's TheObject back to the Leadtools type before storing it. The indexer
 * and both copy methods rethrow any exception, such as a bad index or a failed cast, as an
 * ArgumentException with the same message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.AssociationBoxesIndxProp")]
   [Guid("0165134B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class AssociationBoxesIndexProperty:IAssociationBoxesIndexProperty
   {
      /// <summary>
      /// Holds the caller's list itself, not a copy, so every write made here changes that list.
      /// </summary>
      private List<Leadtools.Jpeg2000.AssociationBox> _boxes;

      public AssociationBoxesIndexProperty(List<Leadtools.Jpeg2000.AssociationBox> boxes)
      {
         this._boxes = boxes;
      }

      public SelnoFen.AssociationBox this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.AssociationBox(_boxes[Index]);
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
               // A null value stores null in the slot; it does not fail on TheObject.
               _boxes[Index] = (value == null)?null:((Leadtools.Jpeg2000.AssociationBox)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IAssociationBoxesIndexProperty.CopyFrom(ref SelnoFen.AssociationBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 0 and
            // length 2 read entries 0 and 1.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // j moves only on non-null entries, so a null source entry uses up no destination
               // slot. For example, source {A, null, B} with sourceIndex 0, length 3 and
               // destinationIndex 0 writes A to slot 0 and B to slot 1.
               if(source[i] != null)
               {
               _boxes[j] = (Leadtools.Jpeg2000.AssociationBox)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IAssociationBoxesIndexProperty.CopyTo(ref SelnoFen.IAssociationBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i runs over length boxes of the list from sourceIndex. The destination must have room from
            // destinationIndex.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               destination[j] = new SelnoFen.AssociationBox(_boxes[i]);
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
