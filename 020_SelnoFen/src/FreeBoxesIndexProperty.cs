/*
 * Lets a shared List of Leadtools.Jpeg2000.FreeBox be read and written as SelnoFen.FreeBox
 * objects. The getter and CopyTo wrap entries in new SelnoFen.FreeBox objects. The setter and
 * CopyFrom store each value's TheObject after casting it. The indexer and copy methods rethrow any
 * exception as an ArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.FreeBoxesIndxProp")]
   [Guid("0165134E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class FreeBoxesIndexProperty:IFreeBoxesIndexProperty
   {
      /// <summary>
      /// Holds the same list instance the caller passed in, so this class and the caller share its
      /// contents.
      /// </summary>
      private List<Leadtools.Jpeg2000.FreeBox> _boxes;

      public FreeBoxesIndexProperty(List<Leadtools.Jpeg2000.FreeBox> boxes)
      {
         this._boxes = boxes;
      }

      public SelnoFen.FreeBox this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.FreeBox(_boxes[Index]);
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
               // A null value leaves null in the slot. Any other value needs a FreeBox in
               // TheObject for the cast to succeed.
               _boxes[Index] = (value == null) ? null : ((Leadtools.Jpeg2000.FreeBox)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IFreeBoxesIndexProperty.CopyFrom(ref SelnoFen.FreeBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 2 and length 3 read
            // entries 2 to 4.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // Nulls take no slot. For example, source {A, null, null, B} with sourceIndex 0,
               // length 4 and destinationIndex 3 writes A to slot 3 and B to slot 4.
               if(source[i] != null)
               {
                  _boxes[j] = (Leadtools.Jpeg2000.FreeBox)source[i].TheObject;
                  j++;
               }
            }
         }
         catch(Exception e)
         {
            // Writes made before the failing step are not undone. Only the message of the original
            // exception survives.
            throw new ArgumentException(e.Message);
         }
      }

      void IFreeBoxesIndexProperty.CopyTo(ref SelnoFen.IFreeBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of boxes read from the list. The destination must already have enough slots.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               destination[j] = new SelnoFen.FreeBox(_boxes[i]);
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
