/*
 * Wraps a Leadtools CopyDataCommand for COM callers. Its one setting is the destination image,
 * which is given to Ctor or set later through DestinationImage. Images are unwrapped to the
 * Leadtools image in their TheObject before being stored, and rewrapped in a new
 * RalteRex.RasterImage when read. RasterCommand exposes the same instance through the generic
 * command wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The CopyDataCommand class implements IRasterCommand to copy a section 
   /// of an image and then set another image to the copied data.</p>
   /// </summary>
   ///
   [Guid("01651265-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXImgProc.CopyDataCmd")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class CopyDataCommand :  RalteRex.ObjectSafety, ICopyDataCommand
   {
#region private data members

      private Leadtools.ImageProcessing.CopyDataCommand  _theObject;

#endregion
#region Constructors


      public CopyDataCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.CopyDataCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal CopyDataCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.CopyDataCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.CopyDataCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Replaces the default command, passing a null image on as null; exceptions from the
      /// Leadtools constructor reach the caller unchanged because no try block is used here.
      /// </summary>
      void ICopyDataCommand.Ctor(RalteRex.RasterImage destinationImage) 
      {
         this._theObject =  new Leadtools.ImageProcessing.CopyDataCommand(
            destinationImage == null ? null : (RasterImage)destinationImage.TheObject );
      }

#endregion
#region ILeadRaster Members

      RalteRex.RasterImage ICopyDataCommand.DestinationImage
      {
         get
         {
            // A null image is reported as null; otherwise each read builds a new wrapper around
            // the Leadtools image.
            if(this._theObject.DestinationImage == null)
            {
               return null;
            }
            else
            {
               return new RalteRex.RasterImage(
                     this._theObject.DestinationImage

                  );
            }
         }
         // Null clears the destination; otherwise the Leadtools image behind the wrapper is
         // stored.
         set
         {
            this._theObject.DestinationImage                  = value == null ? null : (RasterImage)value.TheObject;
         }
      }

      string ICopyDataCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand ICopyDataCommand.RasterCommand
      {
         get 
         {
            if(this.TheObject == null)
            {
               return null;
            }
            else
            {
               return new RasterCommand(TheObject); 
            }        
         }
      }
#endregion
   }
}
