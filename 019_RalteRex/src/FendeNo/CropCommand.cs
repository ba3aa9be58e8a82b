/*
 * Wraps a Leadtools CropCommand for COM callers. Its one setting is the crop rectangle, which is
 * passed to Ctor or changed later through Rectangle, with conversion between the RalteRex and
 * Leadtools rectangle types. RasterCommand exposes the same instance through the generic command
 * wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The CropCommand class will let you cut off image area outside a 
   /// rectangular region.</p>
   /// </summary>
   ///
   [Guid("01651268-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXImgProc.CropCmd")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class CropCommand :  RalteRex.ObjectSafety, ICropCommand
   {
#region private data members

      private Leadtools.ImageProcessing.CropCommand  _theObject;

#endregion
#region Constructors


      public CropCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.CropCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal CropCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.CropCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.CropCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Replaces the default command with one built from the converted rectangle.
      /// </summary>
      void ICropCommand.Ctor(RalteRex.Rectangle rc) 
      {
         this._theObject =  new Leadtools.ImageProcessing.CropCommand(
            rc.ToRectangle());
      }

#endregion
#region ILeadRect Members

      /// <summary>
      /// Reads convert with FromRectangle and writes convert with ToRectangle, so the crop area
      /// changes only when a whole rectangle is assigned.
      /// </summary>
      RalteRex.Rectangle ICropCommand.Rectangle 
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

      string ICropCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand ICropCommand.RasterCommand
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
