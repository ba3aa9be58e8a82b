/*
 * Wraps a Leadtools CombineWarpCommand for COM callers and adds a staged array of destination
 * points. Callers set DestinationPointsCount to allocate the array, reach it through
 * DestinationPoints, then either call Ctor, which passes the staged points with the image, source
 * rectangle and flags, or call SetDestinationPoints to push them into the existing command.
 * GetDestinationPoints copies the command's points back into the staged array and resets the count
 * to match. The remaining properties forward to the wrapped command with type conversions.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools;
using Leadtools.ImageProcessing;


namespace FendeNo
{
   /// <summary>
   /// <p> The CombineWarpCommand class implements IRasterCommand to combine part of 
   /// an image with part of another image using a irregularly shaped 
   /// destination.</p>
   /// </summary>
   ///
   [Guid("01651264-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ProgId("VALNODEXImgProc.CombineWarpCmd")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   public class CombineWarpCommand :  RalteRex.ObjectSafety, ICombineWarpCommand
   {
#region private data members

      /// <summary>
      /// The wrapped command that holds every setting read and written by this class.
      /// </summary>
      private Leadtools.ImageProcessing.CombineWarpCommand  _theObject;
      /// <summary>
      /// Staged point array shared by Ctor, SetDestinationPoints, GetDestinationPoints and
      /// DestinationPoints; it stays null until the count is set or points are fetched.
      /// </summary>
      private System.Drawing.Point[] _destinationPoints;
      /// <summary>
      /// The count is updated by the setter and by GetDestinationPoints when it replaces the
      /// array.
      /// </summary>
      private int _destinationPointsCount;

#endregion
#region Constructors


      public CombineWarpCommand() 
      {
         this._theObject =  new Leadtools.ImageProcessing.CombineWarpCommand();
      }



      internal CombineWarpCommand(object theObject) 
      {
         this._theObject = (Leadtools.ImageProcessing.CombineWarpCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return this._theObject; }
         internal set { this._theObject = (Leadtools.ImageProcessing.CombineWarpCommand)value;}
      }
#endregion
#region Instantiation

      /// <summary>
      /// Passes the staged points as they are, so the count must be set and the points filled
      /// before this call; a null destination image is passed as null.
      /// </summary>
      void ICombineWarpCommand.Ctor(RalteRex.RasterImage destinationImage,
         RalteRex.Rectangle sourceRectangle,
         CombineWarpCommandFlags flags) 
      {
         try
         {
            this._theObject =  new Leadtools.ImageProcessing.CombineWarpCommand(
               destinationImage == null ? null : (RasterImage)destinationImage.TheObject,
               _destinationPoints,
               sourceRectangle.ToRectangle(),
               (Leadtools.ImageProcessing.CombineWarpCommandFlags)flags);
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

      CombineWarpCommandFlags ICombineWarpCommand.Flags 
      {
         get 
         {
            return (CombineWarpCommandFlags)
            (
                     this._theObject.Flags
            );
         }
         set 
         {
            this._theObject.Flags = 
               (Leadtools.ImageProcessing.CombineWarpCommandFlags)value;
         }
      }
#endregion
#region ILeadRect Members

      /// <summary>
      /// Reads convert with FromRectangle and writes convert with ToRectangle, so the source area
      /// is changed only by assigning a whole rectangle.
      /// </summary>
      RalteRex.Rectangle ICombineWarpCommand.SourceRectangle 
      {
         get 
         {
            return RalteRex.Rectangle.FromRectangle(this._theObject.SourceRectangle);
         }
         set 
         {
            this._theObject.SourceRectangle = 
               value.ToRectangle();
         }
      }
#endregion
#region ILeadRaster Members

      RalteRex.RasterImage ICombineWarpCommand.DestinationImage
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

      string ICombineWarpCommand.ToString()
      {
         return this._theObject.ToString();
      }
#endregion       
#region ICombineWarpCommand member
      /// <summary>
      /// Replaces the staged array with the command's points and updates DestinationPointsCount
      /// to match.
      /// </summary>
      void ICombineWarpCommand.GetDestinationPoints()
      {
         _destinationPoints = this._theObject.GetDestinationPoints();
         // A null result from the command gives a count of 0.
         _destinationPointsCount = _destinationPoints == null ? 0 : _destinationPoints.Length;
      }
      /// <summary>
      /// Pushes the staged array as it stands; entries never filled after the count was set are
      /// still (0,0).
      /// </summary>
      void ICombineWarpCommand.SetDestinationPoints()
      {
         this._theObject.SetDestinationPoints(_destinationPoints);
      }
      int ICombineWarpCommand.DestinationPointsCount
      {
         get{return this._destinationPointsCount;}
         // Always allocates a new array of default (0,0) points and discards staged points, so the
         // count must be set before the points are filled. For example, setting 4 after filling
         // two points leaves four zero points. A negative value throws OverflowException.
         set 
         {
            this._destinationPointsCount = value;
            this._destinationPoints = new System.Drawing.Point[this._destinationPointsCount];
         }
      }
      RalteRex.IPointsIndexProperty ICombineWarpCommand.DestinationPoints
      {
        // Wraps the staged array as it is at the time of the read; when nothing is staged, null is
        // wrapped.
        get{return new RalteRex.Points(_destinationPoints);}
      }

#endregion

      /// <summary>
      /// Returns the generic RasterCommand wrapper over this same underlying command, so it shares
      /// every setting with this object.
      /// </summary>
      IRasterCommand ICombineWarpCommand.RasterCommand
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
