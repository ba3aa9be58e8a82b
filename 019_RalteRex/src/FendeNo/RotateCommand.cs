/*
 * Wraps a Leadtools RotateCommand for COM callers. The angle, flags and fill colour are given to
 * Ctor together or changed one at a time through Angle, Flags and FillColor. Colours are unwrapped
 * to the Leadtools colour in their TheObject and rewrapped in a new RalteRex.RasterColor when
 * read, and flags are cast by numeric value between the two enums. RasterCommand exposes the same
 * instance through the generic command wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The RotateCommand class implements IRasterCommand to rotate or skew an 
   /// image.</p>
   /// </summary>
   ///
   [Guid("0165126D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProc.RotateCmd")]
   [ComVisible(true)]
   public class RotateCommand :  RalteRex.ObjectSafety, IRotateCommand
   {
#region private data members

      private Leadtools.ImageProcessing.RotateCommand  _theObject;

#endregion
#region Constructors


      public RotateCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.RotateCommand();
      }



      /// <summary>
      /// Lets internal code wrap an existing Leadtools command; an object of any other type makes
      /// the cast throw InvalidCastException.
      /// </summary>
      internal RotateCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.RotateCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.RotateCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Builds the command from all three settings: the angle is passed as given, the flags are
      /// cast by value, and the fill colour is taken from the wrapper's TheObject.
      /// </summary>
      void IRotateCommand.Ctor(int angle,
         RotateCommandFlags flags,
         RalteRex.RasterColor fillColor) 
      {
         this._theObject =  new Leadtools.ImageProcessing.RotateCommand(
            angle,
            (Leadtools.ImageProcessing.RotateCommandFlags)flags,
            (RasterColor)fillColor.TheObject);
      }

#endregion
#region ILeadColor Members

      RalteRex.RasterColor IRotateCommand.FillColor 
      {
         // Each read builds a new RalteRex.RasterColor around the command's fill colour, so
         // changing it means assigning a whole colour here.
         get 
         {
            return new RalteRex.RasterColor(
               
                   this._theObject.FillColor
            );
         }
         set 
         {
            this._theObject.FillColor = 
               (RasterColor)value.TheObject;
         }
      }
#endregion
#region ILeadOwned Members

      RotateCommandFlags IRotateCommand.Flags 
      {
         get 
         {
            return (RotateCommandFlags)
            (
                     this._theObject.Flags
            );
         }
         set 
         {
            this._theObject.Flags = 
               (Leadtools.ImageProcessing.RotateCommandFlags)value;
         }
      }
#endregion
#region ILeadAngleT Members

      /// <summary>
      /// The integer angle is passed both ways unchanged; this wrapper does no scaling or range
      /// check.
      /// </summary>
      int IRotateCommand.Angle 
      {
         get 
         {
            return this._theObject.Angle;
         }
         set 
         {
            this._theObject.Angle = 
               value;
         }
      }
#endregion

      string IRotateCommand.ToString()
      {
         return this._theObject.ToString();
      }

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand IRotateCommand.RasterCommand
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
