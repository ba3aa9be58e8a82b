/*
 * Wraps a shared List of Leadtools.Jpeg2000.Fragment so it can be read and written as
 * SelnoFen.Fragment objects. Reads build a new SelnoFen.Fragment from the entry. Writes cast the
 * value's TheObject back to Leadtools.Jpeg2000.Fragment. The indexer and copy methods turn any
 * exception into an ArgumentException with the same message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.FragmentIndxProp")]
   [Guid("01651343-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class FragmentIndexProperty : IFragmentIndexProperty
   {
      /// <summary>
      /// Holds the caller's list, not a copy, so writes show up in that list.
      /// </summary>
      private List<Leadtools.Jpeg2000.Fragment> _fragments;

      public FragmentIndexProperty(List<Leadtools.Jpeg2000.Fragment> fragments)
      {
         this._fragments = fragments;
      }

      public SelnoFen.Fragment this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.Fragment(_fragments[Index]);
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
               // There is no null check here. A null value throws when TheObject is read, and the
               // catch reports it as an ArgumentException, so null cannot be stored through this
               // setter.
               _fragments[Index] = (Leadtools.Jpeg2000.Fragment)value.TheObject;
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      /// <summary>
      /// This is an explicit interface implementation, so it can only be called through an
      /// IFragmentIndexProperty reference.
      /// </summary>
      void IFragmentIndexProperty.CopyFrom(ref SelnoFen.Fragment[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 2 and
            // length 2 read entries 2 and 3.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // A null entry is skipped and does not advance j. For example, {A, null, B} from
               // index 0 fills slots 0 and 1.
               if(source[i] != null)
               {
               _fragments[j] = (Leadtools.Jpeg2000.Fragment)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IFragmentIndexProperty.CopyTo(ref SelnoFen.IFragment[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of boxes read from the list. The destination array must be preallocated.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // For example, sourceIndex 1, length 3 and destinationIndex 2 copy list entries 1,
               // 2 and 3 into slots 2, 3 and 4.
               destination[j] = new SelnoFen.Fragment(_fragments[i]);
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
