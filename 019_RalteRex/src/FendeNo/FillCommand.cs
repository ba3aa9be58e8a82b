/*
 * Wraps a Leadtools FillCommand for COM callers. The one setting, the fill colour, is passed to
 * Ctor or set through Color by unwrapping the Leadtools colour held in the RalteRex colour's
 * TheObject. Reads wrap the Leadtools colour in a new RalteRex.RasterColor. RasterCommand exposes
 * the same instance through the generic command wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The FillCommand class lets you fill an entire raster image with a single 
   /// color.</p>
   /// </summary>
   ///
   [Guid("01651269-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXImgProc.FillCmd")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class FillCommand :  RalteRex.ObjectSafety, IFillCommand
   {
#region private data members

      private Leadtools.ImageProcessing.FillCommand  _theObject;

#endregion
#region Constructors


      public FillCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.FillCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal FillCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.FillCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.FillCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Replaces the default command with one built from the Leadtools colour taken from the
      /// wrapper's TheObject.
      /// </summary>
      void IFillCommand.Ctor(RalteRex.RasterColor color) 
      {
         this._theObject =  new Leadtools.ImageProcessing.FillCommand(
            (RasterColor)color.TheObject);
      }

#endregion
#region ILeadColor Members

      RalteRex.RasterColor IFillCommand.Color 
      {
         // Each read builds a new RalteRex.RasterColor around the command's colour, so changing
         // the colour means assigning a whole value here.
         get 
         {
            return new RalteRex.RasterColor(
               
                   this._theObject.Color
            );
         }
         set 
         {
            this._theObject.Color = 
               (RasterColor)value.TheObject;
         }
      }
#endregion

      string IFillCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand IFillCommand.RasterCommand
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
