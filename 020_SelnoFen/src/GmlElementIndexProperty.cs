/*
 * Serves a shared List of Leadtools.Jpeg2000.GmlElement as SelnoFen.GmlElement objects through an
 * indexer and range copies. Reads wrap the entry in a new SelnoFen.GmlElement. Writes cast the
 * value's TheObject to the Leadtools type and store it in place. The indexer and copy methods
 * rethrow any exception as an ArgumentException with the original message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.GmlElementIndxProp")]
   [Guid("01651340-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class GmlElementIndexProperty:IGmlElementIndexProperty
   {
      /// <summary>
      /// Holds the list passed to the constructor itself, so writes change the caller's list.
      /// </summary>
      private List<Leadtools.Jpeg2000.GmlElement> _data;

      public GmlElementIndexProperty(List<Leadtools.Jpeg2000.GmlElement> data)
      {
         this._data = data;
      }

      public SelnoFen.GmlElement this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.GmlElement(_data[Index]);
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
               // A null value fails when TheObject is read, and that surfaces as an
               // ArgumentException. This setter never stores null.
               _data[Index] = (Leadtools.Jpeg2000.GmlElement)value.TheObject;
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IGmlElementIndexProperty.CopyFrom(ref SelnoFen.GmlElement[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 0 and length 3 read
            // entries 0, 1 and 2.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // Null entries do not advance j, so later entries shift down. For example, {A,
               // null, B} from index 0 to destinationIndex 1 fills slots 1 and 2.
               if(source[i] != null)
               {
               _data[j] = (Leadtools.Jpeg2000.GmlElement)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IGmlElementIndexProperty.CopyTo(ref SelnoFen.IGmlElement[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i runs over length boxes of the list from sourceIndex. The destination array must already
            // be large enough.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // Each slot receives a new SelnoFen.GmlElement. For example, sourceIndex 0,
               // destinationIndex 3 and length 2 fill slots 3 and 4.
               destination[j] = new SelnoFen.GmlElement(_data[i]);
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
