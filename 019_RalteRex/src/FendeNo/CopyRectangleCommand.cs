/*
 * Wraps a Leadtools CopyRectangleCommand for COM callers, forwarding the source rectangle and the
 * memory flags for the new image. Ctor builds the command from both values, and the Rectangle and
 * CreateFlags properties then adjust that same instance. DestinationImage has only a getter and
 * wraps whatever image the command holds. RasterCommand exposes the same instance through the
 * generic command wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The CopyRectangleCommand class implements IRasterCommand to copy a 
   /// rectangular section of an image.</p>
   /// </summary>
   ///
   [Guid("01651266-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXImgProc.CopyRectCmd")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class CopyRectangleCommand :  RalteRex.ObjectSafety, ICopyRectangleCommand
   {
#region private data members

      private Leadtools.ImageProcessing.CopyRectangleCommand  _theObject;

#endregion
#region Constructors


      public CopyRectangleCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.CopyRectangleCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal CopyRectangleCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.CopyRectangleCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.CopyRectangleCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// The rectangle is converted with ToRectangle and the flags are cast by numeric value, so
      /// both flag enums must share values.
      /// </summary>
      void ICopyRectangleCommand.Ctor(RalteRex.Rectangle rc,
         RalteRex.RasterMemoryFlags createFlags) 
      {
         this._theObject =  new Leadtools.ImageProcessing.CopyRectangleCommand(
            rc.ToRectangle(),
            (Leadtools.RasterMemoryFlags )createFlags);
      }

#endregion
#region ILeadOwned Members

      /// <summary>
      /// Both directions cast between the RalteRex and Leadtools memory flag enums by numeric
      /// value.
      /// </summary>
      RalteRex.RasterMemoryFlags ICopyRectangleCommand.CreateFlags 
      {
         get 
         {
            return (RalteRex.RasterMemoryFlags)
            (
                     this._theObject.CreateFlags
            );
         }
         set 
         {
            this._theObject.CreateFlags = 
               (Leadtools.RasterMemoryFlags)value;
         }
      }
#endregion
#region ILeadRect Members

      /// <summary>
      /// Reads convert with FromRectangle and writes convert with ToRectangle, so the area changes
      /// only when a whole rectangle is assigned.
      /// </summary>
      RalteRex.Rectangle ICopyRectangleCommand.Rectangle 
      {
         get 
         {
            return RalteRex.Rectangle.FromRectangle(this._theObject.Rectangle);
         }
         set 
         {
            this._theObject.Rectangle = 
               value.ToRectangle ( );
         }
      }
#endregion
#region ILeadRaster Members

 
      /// <summary>
      /// Stays null until the command holds an image; each read after that builds a new wrapper.
      /// </summary>
      RalteRex.RasterImage ICopyRectangleCommand.DestinationImage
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
      }

      string ICopyRectangleCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand ICopyRectangleCommand.RasterCommand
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
