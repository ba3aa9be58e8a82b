/*
 * Wraps a library collection of annotation objects, together with the container that owns them,
 * for indexed reading and writing and for bulk copying. Reads wrap each stored object in a new
 * AnnObject. Writes unwrap the value through TheObject, store it, and then point its Container at
 * the held container. Any exception from the collection, a cast or a null value is rethrown as an
 * ArgumentException that keeps only the original message.
 */
using System;
using System.Runtime.InteropServices;

namespace  LorraVan
{
   /// <summary>Represents access to the AnnObject in a specified collection.</summary>
   /// <remarks>One reason for sub type the <b>RasterIndexedPropertyBase</b> class is to author optimize methods CopyFrom and CopyTo.</remarks>
   [Guid("01651242-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("JalraVia.AnnObjIndxProp")]
   [ComVisible(false)]
   [ClassInterface(ClassInterfaceType.None)]
   public class AnnObjectIndexProperty : IAnnObjectIndexProperty
   {
      private Leadtools.RasterCollection<Leadtools.Annotations.AnnObject> _objects;
      private Leadtools.Annotations.AnnContainer _container;

      public AnnObjectIndexProperty(Leadtools.RasterCollection<Leadtools.Annotations.AnnObject> objects, Leadtools.Annotations.AnnContainer container)
      {
         _objects = objects;
         _container = container;
      }

      public AnnObject this[Int32 Index]
      {
         get
         {
            try
            {
                  // Each read builds a new wrapper, so two reads of one index return different
                  // AnnObject instances over the same library object.
                  return new AnnObject(_objects[Index]);
            } 
            catch( Exception theException )
            {
               throw new ArgumentException( theException.Message );
            }
         }
         set 
         {
            try
            {
               // A null value fails on TheObject and reaches the caller as an ArgumentException.
               _objects[Index] = (Leadtools.Annotations.AnnObject)value.TheObject;
               // The stored object's Container is set after storing, so it belongs to this
               // property's container whatever it belonged to before.
               _objects[Index].Container = _container;
            } 
            catch( Exception theException )
            {
               throw new ArgumentException( theException.Message );
            }
         }
      }

      void IAnnObjectIndexProperty.CopyFrom( ref  AnnObject[] source, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
      {
         try
         {
            Int32 destinationCounter = destinationIndex;
            // length is a count of source items, so sourceIndex 1 and length 3 read source
            // items 1 to 3.
            for( Int32 sourceCounter = sourceIndex; sourceCounter < sourceIndex + length; sourceCounter++ )
            {
               // Null source entries are skipped without advancing destinationCounter. For
               // example, source [A, null, B] with sourceIndex 0, length 3 and destinationIndex 5
               // writes A to 5 and B to 6, and leaves 7 untouched.
               if( source[sourceCounter] != null )
               {
                  _objects[destinationCounter] = (Leadtools.Annotations.AnnObject)source[sourceCounter].TheObject;
                  _objects[destinationCounter].Container = _container;
                  destinationCounter++;
               }
            }
         } 
         catch( Exception theException )
         {
            throw new ArgumentException( theException.Message );
         }
      }

      void IAnnObjectIndexProperty.CopyTo( ref IAnnObject[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
      {
         try
         {
            Int32 destinationCounter = destinationIndex;
            // Here too the loop runs for length items from sourceIndex.
            for( Int32 sourceCounter = sourceIndex; sourceCounter < sourceIndex + length; sourceCounter++ )
            {
               // Unlike CopyFrom, nothing is skipped here, so every destination slot in the range
               // gets a fresh wrapper.
               destination[destinationCounter] = new AnnObject( _objects[sourceCounter] );
               destinationCounter++;
            }
         } 
         catch( Exception theException )
         {
            throw new ArgumentException( theException.Message );
         }
      }

   }
}
