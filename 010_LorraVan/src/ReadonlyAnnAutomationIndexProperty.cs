using System;
using System.Runtime.InteropServices;

namespace  LorraVan
{

   /// <summary>Represents access to the AnnAutomation in a specified collection.</summary>
   /// <remarks>Every <b>AnnAutomationContainer</b> object has only one <b>ReadOnlyAnnAutomationCollection</b> object associated with it. This is useful because container object can contain only one automation, hence, creates there is no Add method in the <b>ReadOnlyAnnAutomationCollection</b>.One other reason for sub type the <b>RasterIndexedPropertyBase</b> class is to author optimize methods CopyFrom and CopyTo.</remarks>
   [Guid("01651241-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("JalraVia.AnnAutoIndxProp")]
   [ComVisible(false)]
   [ClassInterface(ClassInterfaceType.None)]
   public class ReadonlyAnnAutomationIndexProperty : IReadonlyAnnAutomationIndexProperty
   {
      /// <summary>
      /// Keeps a reference to the library collection, so changes to that collection show through
      /// this view.
      /// </summary>
      private Leadtools.RasterCollection<Leadtools.Annotations.AnnAutomation>  _automation;

      public ReadonlyAnnAutomationIndexProperty(Leadtools.RasterCollection<Leadtools.Annotations.AnnAutomation>  automation)
      {
         _automation = automation;
      }

      public AnnAutomation this[Int32 Index]
      {
         get
         {
            try
            {
               // A null entry comes back as null, not as an empty wrapper. The collection is
               // indexed twice.
               return (_automation[Index] == null) ? null : new AnnAutomation(_automation[Index]);
            } 
            catch( Exception theException )
            {
               // Every failure, including an out-of-range index, reaches the caller as
               // ArgumentException with only the message kept.
               throw new ArgumentException( theException.Message );
            }

         }
      }

      void IReadonlyAnnAutomationIndexProperty.CopyTo( ref IAnnAutomation[] destination, Int32 sourceIndex, Int32 destinationIndex, Int32 length)
      {
         try
         {
            Int32 destinationCounter = destinationIndex;
            // length is used as a count of items in the source. For example,
            // sourceIndex 2 and length 3 copy items 2, 3 and 4.
            for( Int32 sourceCounter = sourceIndex; sourceCounter < sourceIndex + length; sourceCounter++ )
            {
               // Each copied item gets a new wrapper, and null entries are wrapped as they are.
               destination[destinationCounter] = new AnnAutomation( _automation[sourceCounter] );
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
