/*
 * Exposes a library perspective command to COM clients. Its corner points live in an array on the
 * wrapped command. CornerPointsCount allocates that array, CornerPoints wraps it for indexed
 * editing, and Ctor builds a new command from the current array plus a fill color and type.
 * Clients must therefore size and fill the corners before calling Ctor, otherwise the default
 * command's corner array is what gets passed.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ImageProcessing.SpecialEffects;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents a Perspective command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.PerspectiveCmd")]
   [Guid("016511DF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class PerspectiveCommand : RalteRex.ObjectSafety, IPerspectiveCommand
   {
      /// <summary>
      /// The wrapped library command; its corner array is carried into the replacement that Ctor
      /// builds.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.PerspectiveCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.PerspectiveCommand"/> object.
      /// </summary>
      public PerspectiveCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.PerspectiveCommand();
      }
      /// <summary>
      /// Wraps an existing library command; another type throws InvalidCastException.
      /// </summary>
      internal PerspectiveCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.PerspectiveCommand)theObject;
      }
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.PerspectiveCommand)value;
         }
      }

      #region IPerspectiveCommand
      void IPerspectiveCommand.Ctor(RalteRex.RasterColor fillColor, PerspectiveCommandType type)
      {
         // Reads CornerPoints from the current command before replacing it, so corners set earlier
         // through CornerPointsCount and CornerPoints are passed to the new command.
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.PerspectiveCommand(_theObject.CornerPoints, (Leadtools.RasterColor)(fillColor.TheObject), (Leadtools.ImageProcessing.SpecialEffects.PerspectiveCommandType)type);
      }
      RalteRex.IPointsIndexProperty IPerspectiveCommand.CornerPoints
      {
         get
         {
            // The points wrapper holds the array returned at this read; setting CornerPointsCount
            // afterwards leaves that wrapper on the old array.
            return new RalteRex.Points(_theObject.CornerPoints);
         }
      }
      int IPerspectiveCommand.CornerPointsCount
      {
         get
         {
            try
            {
               // Only ArgumentException is caught and rethrown with its message; other exceptions
               // pass through unchanged.
               return _theObject.CornerPoints.Length;
            }
            catch (ArgumentException ex)
            {
               throw new ArgumentException(ex.Message);
            }

         }
         set
         {
            try
            {
               // Allocates a new array of default points, discarding existing corners; for
               // example, a value of 4 gives four points at (0,0). A negative value raises
               // OverflowException, which is not caught here.
               _theObject.CornerPoints = new System.Drawing.Point[value];
            }
            catch (ArgumentException ex)
            {
               throw new ArgumentException(ex.Message);
            }
         }
      }

      PerspectiveCommandType IPerspectiveCommand.Type
      {
         get
         {
            // Cast by numeric value between the interop and library PerspectiveCommandType enums.
            return (VALNODEXImageProcessingSpecialEffectsInterop.PerspectiveCommandType)_theObject.Type;
         }
         set
         {
            _theObject.Type = (Leadtools.ImageProcessing.SpecialEffects.PerspectiveCommandType)value;
         }
      }
      RalteRex.RasterColor IPerspectiveCommand.FillColor
      {
         get
         {
            return new RalteRex.RasterColor(_theObject.FillColor);
         }
         set
         {
            // The assigned color's TheObject must be a library RasterColor, otherwise the cast
            // throws.
            _theObject.FillColor = (Leadtools.RasterColor)value.TheObject;
         }
      }
      string IPerspectiveCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IPerspectiveCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
      #endregion
   }
}
