/*
 * Exposes a library mosaic-tiles command to COM clients. There are two Ctor overloads, one that
 * takes an origin point and one that does not. Both forward opacity, pen width, tile size, shadow
 * angle, shadow threshold, border and tile colors, and flags to the matching library constructor.
 * Properties forward reads and writes with per-type conversion: points via ToPoint and FromPoint,
 * colors via their TheObject, and enums by numeric cast. RasterCommand wraps the same command for
 * generic execution.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents a MosaicTiles command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016511DC-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.MosaicTilesCmd")]
   public class MosaicTilesCommand : RalteRex.ObjectSafety, IMosaicTilesCommand
   {
      /// <summary>
      /// The wrapped library command that every member uses; it is replaced whenever either Ctor
      /// overload or the internal setter runs.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommand"/> object.
      /// </summary>
      public MosaicTilesCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommand();
      }
      /// <summary>
      /// Wraps an existing library command; another type throws InvalidCastException.
      /// </summary>
      internal MosaicTilesCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommand)theObject;
      }
      /// <summary>
      /// Callers must cast the returned Object back to the library MosaicTilesCommand type.
      /// </summary>
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommand)value;
         }
      }

      /// <summary>
      /// Overload that takes an origin point; the origin is converted with ToPoint, and both colors
      /// are unwrapped from their TheObject, so a color with another inner type fails the cast.
      /// </summary>
      void IMosaicTilesCommand.Ctor(int opacity, int penWidth, RalteRex.Point origin, int width, int height, ShadowCommandAngle shadowAngle, int shadowThreshold, RalteRex.RasterColor borderColor, RalteRex.RasterColor tilesColor, MosaicTilesCommandFlags flags)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommand(opacity, penWidth, origin.ToPoint(), width, height, (Leadtools.ImageProcessing.SpecialEffects.ShadowCommandAngle)shadowAngle, shadowThreshold, (Leadtools.RasterColor)borderColor.TheObject, (Leadtools.RasterColor)tilesColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommandFlags)flags);
      }
      /// <summary>
      /// Overload without an origin; the library constructor chosen here decides the origin, so
      /// read Origin afterwards rather than assuming a value.
      /// </summary>
      void IMosaicTilesCommand.Ctor(int opacity, int penWidth, int width, int height, ShadowCommandAngle shadowAngle, int shadowThreshold, RalteRex.RasterColor borderColor, RalteRex.RasterColor tilesColor, MosaicTilesCommandFlags flags)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommand(opacity, penWidth, width, height, (Leadtools.ImageProcessing.SpecialEffects.ShadowCommandAngle)shadowAngle, shadowThreshold, (Leadtools.RasterColor)borderColor.TheObject, (Leadtools.RasterColor)tilesColor.TheObject, (Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommandFlags)flags);
      }

      MosaicTilesCommandFlags IMosaicTilesCommand.Flags
      {
         get
         {
            // The flags are cast by numeric value, so combined bits pass through unchanged only if
            // both enums share the same bit values.
            return (MosaicTilesCommandFlags)_theObject.Flags;
         }
         set
         {
            _theObject.Flags = (Leadtools.ImageProcessing.SpecialEffects.MosaicTilesCommandFlags)(value);
         }
      }
      RalteRex.RasterColor IMosaicTilesCommand.TilesColor
      {
         get
         {
            // Builds a new color wrapper on each read; write through the setter to change the tile
            // color.
            return new RalteRex.RasterColor(_theObject.TilesColor);
         }
         set
         {
            _theObject.TilesColor = (Leadtools.RasterColor)value.TheObject;
         }
      }
      RalteRex.RasterColor IMosaicTilesCommand.BorderColor
      {
         get
         {
            // Returns a new wrapper per read around the library border color.
            return new RalteRex.RasterColor(_theObject.BorderColor);
         }
         set
         {
            _theObject.BorderColor = (Leadtools.RasterColor)value.TheObject;
         }
      }
      int IMosaicTilesCommand.ShadowThreshold
      {
         get
         {
            return _theObject.ShadowThreshold;
         }
         set
         {
            _theObject.ShadowThreshold = value;
         }
      }
      ShadowCommandAngle IMosaicTilesCommand.ShadowAngle
      {
         get
         {
            // The interop ShadowCommandAngle must keep the library enum's member values, because
            // the conversion is a plain numeric cast in both directions.
            return (VALNODEXImageProcessingSpecialEffectsInterop.ShadowCommandAngle)_theObject.ShadowAngle;
         }
         set
         {
            _theObject.ShadowAngle = (Leadtools.ImageProcessing.SpecialEffects.ShadowCommandAngle)value;
         }
      }
      RalteRex.Point IMosaicTilesCommand.Origin
      {
         get
         {
            // Converts between the library point and the interop point on every read and write.
            return RalteRex.Point.FromPoint(_theObject.Origin);
         }
         set
         {
            _theObject.Origin = value.ToPoint();
         }
      }
      int IMosaicTilesCommand.TileHeight
      {
         get
         {
            return _theObject.TileHeight;
         }
         set
         {
            _theObject.TileHeight = value;
         }
      }
      int IMosaicTilesCommand.TileWidth
      {
         get
         {
            return _theObject.TileWidth;
         }
         set
         {
            _theObject.TileWidth = value;
         }
      }
      int IMosaicTilesCommand.PenWidth
      {
         get
         {
            return _theObject.PenWidth;
         }
         set
         {
            _theObject.PenWidth = value;
         }
      }
      int IMosaicTilesCommand.Opacity
      {
         get
         {
            return _theObject.Opacity;
         }
         set
         {
            _theObject.Opacity = value;
         }
      }
      string IMosaicTilesCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IMosaicTilesCommand.RasterCommand
      {
         get
         {
            // Each read builds a fresh generic wrapper around the current command.
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
   }
}
