/*
 * Wraps a Leadtools GrayscaleCommand for COM callers. Its one setting, the output bits per pixel,
 * is passed to Ctor or changed through BitsPerPixel as a plain integer with no conversion or range
 * check in this wrapper. RasterCommand exposes the same instance through the generic command
 * wrapper, which is how it can be run.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The GrayscaleCommand class implements IRasterCommand to select the color 
   /// bit depth of the output raster image. </p>
   /// </summary>
   ///
   [Guid("0165126B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.GrayscaleCmd")]
   [ComVisible(true)]
   public class GrayscaleCommand :  RalteRex.ObjectSafety, IGrayscaleCommand
   {
#region private data members

      private Leadtools.ImageProcessing.GrayscaleCommand  _theObject;

#endregion
#region Constructors


      public GrayscaleCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.GrayscaleCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal GrayscaleCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.GrayscaleCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.GrayscaleCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Replaces the default command; the bit depth is passed on unchecked, so invalid values are
      /// handled only by Leadtools.
      /// </summary>
      void IGrayscaleCommand.Ctor(int bitsPerPixel) 
      {
         this._theObject =  new Leadtools.ImageProcessing.GrayscaleCommand(
            bitsPerPixel);
      }

#endregion
#region ILeadColoredBits Members

      int IGrayscaleCommand.BitsPerPixel 
      {
         get 
         {
            return this._theObject.BitsPerPixel;
         }
         set 
         {
            this._theObject.BitsPerPixel = 
               value;
         }
      }
#endregion

      string IGrayscaleCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand IGrayscaleCommand.RasterCommand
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
   }
}
