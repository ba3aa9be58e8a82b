using System;
using System.Runtime.InteropServices;

namespace  LorraVan
{

   /// <summary>Represents the Automation in a specified collection as an AnnObjectIndexProperty (similar to IEnumerator).</summary>
   /// <remarks>One reason for sub type the <b>RasterIndexedPropertyBase</b> class is to author optimize methods CopyTo.</remarks>
   [Guid("01651244-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("JalraVia.ReadonlyAnnObjIndxProp")]
   [ComVisible(false)]
   [ClassInterface(ClassInterfaceType.None)]
   public class ReadonlyAnnObjectIndexProperty : IReadonlyAnnObjectIndexProperty
   {
      /// <summary>
      /// A reference to the library collection, giving read-only indexed access for COM.
      /// </summary>
      private Leadtools.RasterCollection<Leadtools.Annotations.AnnObject>  _objects;

      public ReadonlyAnnObjectIndexProperty(Leadtools.RasterCollection<Leadtools.Annotations.AnnObject>  objects)
      {
         _objects = objects;
      }
      public AnnObject this[Int32 Index]
      {
         get
         {
            try
            {
                  // A null entry comes back as null, not as a wrapper.
                  return (_objects[Index] == null) ? null : new AnnObject(_objects[Index]);
            } 
            catch( Exception theException )
            {
               throw new ArgumentException( theException.Message );
            }
         }
      }
      void IReadonlyAnnObjectIndexProperty.CopyTo( ref  IAnnObject[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
      {
         try
         {
            Int32 destinationCounter = destinationIndex;
            // The loop ends at index sourceIndex plus length.
            for( Int32 sourceCounter = sourceIndex; sourceCounter < sourceIndex + length; sourceCounter++ )
            {
               // Each item is wrapped anew and written in order from destinationIndex on.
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
