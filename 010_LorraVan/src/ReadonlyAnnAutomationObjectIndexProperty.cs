using System;
using System.Runtime.InteropServices;

namespace  LorraVan
{

   /// <summary>Represents the readonly access to the Automation in a specified collection (similar to IList).</summary>
   /// <remarks>Every <b>AnnAutomationObject</b> object has only one <b>ReadOnlyAnnAutomationObjectIndexProperty</b> object associated with it. This is useful because container object can contain only one automation object, hence, creates there is no Add method in the <b>ReadOnlyAnnAutomationObjectIndexProperty</b>.One other reason for sub type the <b>RasterIndexedPropertyBase</b> class is to author optimize methods CopyFrom and CopyTo.</remarks>
   [Guid("01651243-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("JalraVia.ReadonlyAnnAutoObjIndxProp")]
   [ComVisible(false)]
   [ClassInterface(ClassInterfaceType.None)]
   public class ReadonlyAnnAutomationObjectIndexProperty : IReadonlyAnnAutomationObjectIndexProperty
   {
      /// <summary>
      /// A reference to the library collection; this view can read it but has no way to add to it.
      /// </summary>
      private Leadtools.RasterCollection<Leadtools.Annotations.AnnAutomationObject>  _objects;

      public ReadonlyAnnAutomationObjectIndexProperty(Leadtools.RasterCollection<Leadtools.Annotations.AnnAutomationObject>  objects)
      {
         _objects = objects;
      }
      public AnnAutomationObject this[Int32 Index]
      {
         get
         {
            try
            {
               // A null entry comes back as null.
               return (_objects[Index] == null) ? null : new AnnAutomationObject(_objects[Index]);
            } 
            catch( Exception theException )
            {
               // Every failure is re-raised as ArgumentException with only the message kept.
               throw new ArgumentException( theException.Message );
            }

         }
      }

      void IReadonlyAnnAutomationObjectIndexProperty.CopyTo( ref IAnnAutomationObject[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
      {
         try
         {
            Int32 destinationCounter = destinationIndex;
            // length is a count of source items: sourceIndex 0 and length 3 copy three items.
            for( Int32 sourceCounter = sourceIndex; sourceCounter < sourceIndex + length; sourceCounter++ )
            {
               destination[destinationCounter] = new AnnAutomationObject( _objects[sourceCounter] );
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
