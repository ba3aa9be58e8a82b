/*
 * Wraps a library lens-flare command for COM clients. Values arriving as interop types are
 * converted on the way in: points via ToPoint, colors by unwrapping their TheObject, and the type
 * enum by numeric cast. The reverse conversions happen on the way out. Ctor rebuilds the command
 * from a center point, brightness, type and color, and RasterCommand exposes the same command for
 * generic execution.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ImageProcessing.SpecialEffects;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents a LensFlare command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.LensFlareCmd")]
   [Guid("016511D9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class LensFlareCommand : RalteRex.ObjectSafety, ILensFlareCommand
   {
      /// <summary>
      /// The library command behind all members; Ctor and the internal setter replace it.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.LensFlareCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.LensFlareCommand"/> object.
      /// </summary>
      public LensFlareCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.LensFlareCommand();
      }
      /// <summary>
      /// Wraps an existing library command; another type fails with InvalidCastException.
      /// </summary>
      internal LensFlareCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.LensFlareCommand)theObject;
      }
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.LensFlareCommand)value;
         }
      }

      /// <summary>
      /// The color argument is unwrapped through its TheObject, so a color whose inner object is
      /// not a library RasterColor fails the cast; the center point is converted to a library point
      /// first.
      /// </summary>
      void ILensFlareCommand.Ctor(RalteRex.Point centerPoint, int brightness, LensFlareCommandType type, RalteRex.RasterColor color)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.LensFlareCommand(centerPoint.ToPoint(), brightness, (Leadtools.ImageProcessing.SpecialEffects.LensFlareCommandType)type, (Leadtools.RasterColor)color.TheObject);
      }
      RalteRex.RasterColor ILensFlareCommand.Color
      {
         get
         {
            // Each read builds a new RasterColor wrapper around the current color; to change the
            // command's color, assign through the setter.
            return new RalteRex.RasterColor(_theObject.Color);
         }
         set
         {
            _theObject.Color = (Leadtools.RasterColor)value.TheObject;
         }
      }
      LensFlareCommandType ILensFlareCommand.Type
      {
         get
         {
            // Converted by numeric value, so the interop LensFlareCommandType must mirror the
            // library enum's member values.
            return (VALNODEXImageProcessingSpecialEffectsInterop.LensFlareCommandType)_theObject.Type;
         }
         set
         {
            _theObject.Type = (Leadtools.ImageProcessing.SpecialEffects.LensFlareCommandType)value;
         }
      }
      int ILensFlareCommand.Brightness
      {
         get
         {
            return _theObject.Brightness;
         }
         set
         {
            _theObject.Brightness = value;
         }
      }
      RalteRex.Point ILensFlareCommand.CenterPoint
      {
         get
         {
            // Converts the library point to the interop point on read, and back with ToPoint on
            // write.
            return RalteRex.Point.FromPoint(_theObject.CenterPoint);
         }
         set
         {
            _theObject.CenterPoint = value.ToPoint();
         }
      }
      string ILensFlareCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand ILensFlareCommand.RasterCommand
      {
         get
         {
            // A new wrapper around the current command is built on every read.
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
   }
}
