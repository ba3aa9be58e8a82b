/*
 * Wraps a Leadtools ResizeCommand for COM callers. The destination image and size flags are given
 * to Ctor together or set later through DestinationImage and Flags. Images are unwrapped to the
 * Leadtools image in their TheObject before being stored and rewrapped in a new
 * RalteRex.RasterImage when read. Flags are cast by numeric value between the RalteRex and
 * Leadtools enums. RasterCommand exposes the same instance through the generic command wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The ResizeCommand class implements IRasterCommand to resize an image</p>
   /// </summary>
   ///
   [Guid("0165126C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXImgProc.ResizeCmd")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class ResizeCommand :  RalteRex.ObjectSafety, IResizeCommand
   {
#region private data members

      private Leadtools.ImageProcessing.ResizeCommand  _theObject;

#endregion
#region Constructors


      public ResizeCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.ResizeCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal ResizeCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.ResizeCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.ResizeCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// A null destination image is passed as null; exceptions from the Leadtools constructor
      /// reach the caller unchanged because no try block is used here.
      /// </summary>
      void IResizeCommand.Ctor(RalteRex.RasterImage destinationImage,
         RalteRex.RasterSizeFlags flags) 
      {
         this._theObject =  new Leadtools.ImageProcessing.ResizeCommand(
            destinationImage == null ? null : (RasterImage)destinationImage.TheObject,
            (Leadtools.RasterSizeFlags)flags);
      }

#endregion
#region ILeadOwned Members

      /// <summary>
      /// Both directions cast between the RalteRex and Leadtools size flag enums by numeric value.
      /// </summary>
      RalteRex.RasterSizeFlags IResizeCommand.Flags 
      {
         get 
         {
            return (RalteRex.RasterSizeFlags)
            (
                     this._theObject.Flags
            );
         }
         set 
         {
            this._theObject.Flags = 
               (Leadtools.RasterSizeFlags)value;
         }
      }
#endregion
#region ILeadRaster Members

      RalteRex.RasterImage IResizeCommand.DestinationImage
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

      string IResizeCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand IResizeCommand.RasterCommand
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
