/*
 * Exposes a Leadtools clone command to COM callers by wrapping one
 * Leadtools.ImageProcessing.CloneCommand held in _theObject. Every interface member forwards to
 * that instance, converting RalteRex enums and images to their Leadtools forms by casting. The
 * instance comes from the parameterless constructor, from Ctor with memory flags, or from internal
 * code through the internal constructor or the TheObject setter. The copied image is read back
 * through DestinationImage.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The CloneCommand class implements IRasterCommand to copy an image.</p>
   /// </summary>
   ///
   [Guid("01651260-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXImgProc.CloneCmd")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class CloneCommand :  RalteRex.ObjectSafety, ICloneCommand
   {
#region private data members

      /// <summary>
      /// The one wrapped command that holds all settings; replacing it through Ctor or TheObject
      /// drops any settings made earlier.
      /// </summary>
      private Leadtools.ImageProcessing.CloneCommand  _theObject;

#endregion


#region Constructors


      public CloneCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.CloneCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal CloneCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.CloneCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.CloneCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Replaces the default-constructed command with one built from the given flags; the enum is
      /// converted by a plain cast, so both flag enums must share numeric values.
      /// </summary>
      void ICloneCommand.Ctor(RalteRex.RasterMemoryFlags createFlags) 
      {
         this._theObject =  new Leadtools.ImageProcessing.CloneCommand((Leadtools.RasterMemoryFlags)createFlags);
      }

#endregion
#region ILeadOwned Members

      RalteRex.RasterMemoryFlags ICloneCommand.CreateFlags 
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
#region ILeadRaster Members

      RalteRex.RasterImage ICloneCommand.DestinationImage
      {
         get
         {
            // A null Leadtools image is reported as null; otherwise a new RalteRex.RasterImage
            // wrapper is built on each read, so two reads give two wrapper objects.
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

      string ICloneCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand ICloneCommand.RasterCommand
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
