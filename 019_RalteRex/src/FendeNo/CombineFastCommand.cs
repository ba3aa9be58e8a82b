/*
 * Wraps a Leadtools CombineFastCommand for COM callers, forwarding the destination image,
 * destination rectangle, source point and flags to the wrapped instance. RalteRex rectangles,
 * points, images and enums are converted to their Leadtools forms on the way in and converted back
 * on the way out. Ctor replaces the default command with a configured one, and the property
 * setters then change single settings on that same instance. The command holds the Leadtools image
 * taken from a wrapper's TheObject, never the RalteRex wrapper itself.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The CombineFastCommand class implements IRasterCommand to combine part of 
   /// an image with part of another image using a rectangular source and rectangular 
   /// destination.</p>
   /// </summary>
   ///
   [Guid("01651263-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.CombineFastCmd")]
   [ComVisible(true)]
   public class CombineFastCommand :  RalteRex.ObjectSafety, ICombineFastCommand
   {
#region private data members

      /// <summary>
      /// The wrapped command that holds every setting read and written by this class.
      /// </summary>
      private Leadtools.ImageProcessing.CombineFastCommand  _theObject;

#endregion
#region Constructors


      public CombineFastCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.CombineFastCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal CombineFastCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.CombineFastCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.CombineFastCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Builds the command in one step from all four settings: a null destination image is passed
      /// as null, the rectangle and point are converted with ToRectangle and ToPoint, and the flags
      /// are cast by numeric value.
      /// </summary>
      void ICombineFastCommand.Ctor(RalteRex.RasterImage destinationImage,
         RalteRex.Rectangle destinationRectangle,
         RalteRex.Point sourcePoint,
         CombineFastCommandFlags flags) 
      {
         try
         {
            this._theObject =  new Leadtools.ImageProcessing.CombineFastCommand(
               destinationImage == null ? null : (RasterImage)destinationImage.TheObject,
               destinationRectangle.ToRectangle(),
               sourcePoint.ToPoint(),
               (Leadtools.ImageProcessing.CombineFastCommandFlags)flags);
         }
         catch (Exception ex)
         {
            // Any failure from the Leadtools constructor reaches the COM caller as an
            // ArgumentException that carries only the original message.
            throw new ArgumentException(ex.Message);
         }
      }

#endregion
#region ILeadOwned Members

      CombineFastCommandFlags ICombineFastCommand.Flags 
      {
         get 
         {
            return (CombineFastCommandFlags)
            (
                     this._theObject.Flags
            );
         }
         set 
         {
            this._theObject.Flags = 
               (Leadtools.ImageProcessing.CombineFastCommandFlags)value;
         }
      }
#endregion
#region ILeadPoint Members

      /// <summary>
      /// Reads convert the command's point with FromPoint and writes convert with ToPoint, so a new
      /// point takes effect only when assigned here.
      /// </summary>
      RalteRex.Point ICombineFastCommand.SourcePoint 
      {
         get 
         {
            return RalteRex.Point.FromPoint(this._theObject.SourcePoint);
         }
         set 
         {
            this._theObject.SourcePoint = 
               value.ToPoint();
         }
      }
#endregion
#region ILeadRect Members

      /// <summary>
      /// Reads convert with FromRectangle and writes convert with ToRectangle, so the rectangle is
      /// changed only by assigning a whole new value here.
      /// </summary>
      RalteRex.Rectangle ICombineFastCommand.DestinationRectangle 
      {
         get 
         {
            return RalteRex.Rectangle.FromRectangle(this._theObject.DestinationRectangle);
         }
         set 
         {
            this._theObject.DestinationRectangle = 
               value.ToRectangle();
         }
      }
#endregion
#region ILeadRaster Members

      RalteRex.RasterImage ICombineFastCommand.DestinationImage
      {
         get
         {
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

      string ICombineFastCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand ICombineFastCommand.RasterCommand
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
