/*
 * Serves a shared List of Leadtools.Jpeg2000.UuidUrl as SelnoFen.UuidUrl objects. Reads wrap an
 * entry in a new SelnoFen.UuidUrl. Writes cast the value's TheObject to the Leadtools type and
 * store it. The indexer and copy methods rethrow any exception as an ArgumentException.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("01651342-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXJpeg2000.UuidUrlIndxProp")]
   [ComVisible(false)]
   public class UuidUrlIndexProperty : IUuidUrlIndexProperty
   {
      /// <summary>
      /// Holds the list the constructor received, so writes made here reach the caller's list.
      /// </summary>
      private List<Leadtools.Jpeg2000.UuidUrl> _urls;

      public UuidUrlIndexProperty(List<Leadtools.Jpeg2000.UuidUrl> urls)
      {
         this._urls = urls;
      }

      public SelnoFen.UuidUrl this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.UuidUrl(_urls[Index]);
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
               // There is no null branch. A null value throws on TheObject, which the catch
               // reports as an ArgumentException, so null cannot be stored through this setter.
               _urls[Index] = (Leadtools.Jpeg2000.UuidUrl)value.TheObject;
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }
      /// <summary>
      /// Implemented explicitly, so this method is callable only through an IUuidUrlIndexProperty
      /// reference.
      /// </summary>
      void IUuidUrlIndexProperty.CopyFrom(ref SelnoFen.UuidUrl[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 1 and
            // length 2 read entries 1 and 2.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // A null entry is skipped and j stays. For example, {null, A} from index 0 writes
               // only A, to destinationIndex.
               if(source[i] != null)
               {
               _urls[j] = (Leadtools.Jpeg2000.UuidUrl)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IUuidUrlIndexProperty.CopyTo(ref SelnoFen.IUuidUrl[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i runs over length boxes of the list from sourceIndex. The destination must already be sized.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // For example, sourceIndex 1, destinationIndex 0 and length 2 copy entries 1 and 2
               // into slots 0 and 1.
               destination[j] = new SelnoFen.UuidUrl(_urls[i]);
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
