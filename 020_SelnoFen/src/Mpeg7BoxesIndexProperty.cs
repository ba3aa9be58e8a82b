/*
 * Maps a shared List of Leadtools.Jpeg2000.Mpeg7Box to SelnoFen.Mpeg7Box objects. The getter and
 * CopyTo wrap entries in new SelnoFen.Mpeg7Box objects. The setter and CopyFrom store the cast
 * TheObject of each value. The indexer and copy methods report any exception inside them as an
 * ArgumentException carrying the original message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.Mpeg7BoxesIndxProp")]
   [Guid("01651350-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class Mpeg7BoxesIndexProperty:IMpeg7BoxesIndexProperty
   {
      /// <summary>
      /// The constructor's list, kept by reference, so this class and its caller see the same
      /// entries.
      /// </summary>
      private List<Leadtools.Jpeg2000.Mpeg7Box> _boxes;

      public Mpeg7BoxesIndexProperty(List<Leadtools.Jpeg2000.Mpeg7Box> boxes)
      {
         this._boxes = boxes;
      }

      public SelnoFen.Mpeg7Box this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.Mpeg7Box(_boxes[Index]);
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
               // Null is stored directly. Other values go through TheObject and a cast to
               // Mpeg7Box.
               _boxes[Index] = (value == null)?null:((Leadtools.Jpeg2000.Mpeg7Box)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IMpeg7BoxesIndexProperty.CopyFrom(ref SelnoFen.Mpeg7Box[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 1 and length 2 read
            // entries 1 and 2.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // Nulls are skipped without advancing j. For example, {A, null, B} from sourceIndex
               // 0 with destinationIndex 0 fills slots 0 and 1.
               if(source[i] != null)
               {
               _boxes[j] = (Leadtools.Jpeg2000.Mpeg7Box)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IMpeg7BoxesIndexProperty.CopyTo(ref SelnoFen.IMpeg7Box[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of boxes read from the list. The destination must already be allocated.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // For example, sourceIndex 3, destinationIndex 1 and length 2 put list entries 3
               // and 4 into slots 1 and 2.
               destination[j] = new SelnoFen.Mpeg7Box(_boxes[i]);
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
