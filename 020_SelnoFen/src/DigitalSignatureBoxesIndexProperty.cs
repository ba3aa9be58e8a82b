/*
 * Exposes a shared List of Leadtools.Jpeg2000.DigitalSignatureBox through
 * SelnoFen.DigitalSignatureBox objects. The getter and CopyTo wrap list entries in new
 * SelnoFen.DigitalSignatureBox objects. The setter and CopyFrom unwrap values through TheObject
 * and a cast. The indexer and copy methods report every failure as an ArgumentException carrying
 * the original message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using VARIANT = System.Object;

namespace SelnoFen
{
   /// <summary>
   /// With ClassInterfaceType.None no class interface is generated, so only the implemented
   /// interface describes this class to COM.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXJpeg2000.DigSigBoxesIndxProp")]
   [Guid("0165134D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(false)]
   public class DigitalSignatureBoxesIndexProperty:IDigitalSignatureBoxesIndexProperty
   {
      /// <summary>
      /// The constructor's list reference, kept as is; writes here land in the caller's list.
      /// </summary>
      private List<Leadtools.Jpeg2000.DigitalSignatureBox> _boxes;

      public DigitalSignatureBoxesIndexProperty(List<Leadtools.Jpeg2000.DigitalSignatureBox> boxes)
      {
         this._boxes = boxes;
      }

      public SelnoFen.DigitalSignatureBox this[int Index]
      {
         get
         {
            try
            {
               return new SelnoFen.DigitalSignatureBox(_boxes[Index]);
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
               // Null is kept as null. Other values go through TheObject and a cast that throws on
               // a wrong type.
               _boxes[Index] = (value == null)?null:((Leadtools.Jpeg2000.DigitalSignatureBox)value.TheObject);
            }
            catch(Exception e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      void IDigitalSignatureBoxesIndexProperty.CopyFrom(ref SelnoFen.DigitalSignatureBox[] source, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // length is the count of entries read from source. For example, sourceIndex 1 and
            // length 3 read entries 1, 2 and 3.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // For example, source {X, A, null, B} with sourceIndex 1, length 3 and
               // destinationIndex 0 writes A to slot 0 and B to slot 1, and leaves slot 2 as it
               // was.
               if(source[i] != null)
               {
               _boxes[j] = (Leadtools.Jpeg2000.DigitalSignatureBox)source[i].TheObject;
               j++;
               }
            }
         }
         catch(Exception e)
         {
            throw new ArgumentException(e.Message);
         }
      }

      void IDigitalSignatureBoxesIndexProperty.CopyTo(ref SelnoFen.IDigitalSignatureBox[] destination, int sourceIndex, int destinationIndex, int length)
      {
         try
         {
            // i runs over length boxes of the list from sourceIndex. The destination must be preallocated from
            // destinationIndex.
            for(int i = sourceIndex, j = destinationIndex; i < sourceIndex + length; i++)
            {
               // A length of zero or less never enters the loop and writes nothing.
               destination[j] = new SelnoFen.DigitalSignatureBox(_boxes[i]);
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
