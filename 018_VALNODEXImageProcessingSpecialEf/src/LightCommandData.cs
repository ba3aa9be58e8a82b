/*
 * Represents one lighting entry, with a center point, size, angle, brightness, edge, fill color,
 * opacity and light type, by wrapping a library light-data value. COM clients create it empty and
 * fill it through Ctor or the individual properties. The index property also wraps existing array
 * elements in this class. TheObject is the value that the index property writes back into a light
 * command's Data array, so it must hold a library LightCommandData before it is stored.
 */
using System;
using System.Runtime.InteropServices;
using Leadtools.ImageProcessing.SpecialEffects;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents a LightCommand data.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.LightCmdData")]
   [Guid("016511DA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class LightCommandData : RalteRex.ObjectSafety, ILightCommandData
   {
      /// <summary>
      /// The wrapped library light entry; every property reads or writes it.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.LightCommandData _theObject;
      /// <summary>
      /// Leaves the wrapped entry at its default value, so Ctor or the properties must fill it
      /// before it is stored in a light command.
      /// </summary>
      public LightCommandData()
      {
      }
      /// <summary>
      /// Used by the index property and Empty to wrap an existing library entry; a value of another
      /// type throws InvalidCastException.
      /// </summary>
      internal LightCommandData(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.LightCommandData)theObject;
      }
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.LightCommandData)value;
         }
      }

      #region ILightCommandData
      /// <summary>
      /// Builds the library entry in one step; the arguments must follow the library constructor's
      /// order, with the center point converted by ToPoint and the fill color unwrapped from its
      /// TheObject.
      /// </summary>
      void ILightCommandData.Ctor(RalteRex.Point centerPoint, int width, int height, int angle, int brightness, int edge, RalteRex.RasterColor fillColor, int opacity, LightCommandType type)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.LightCommandData(centerPoint.ToPoint(), width, height, angle, brightness, edge, (Leadtools.RasterColor)fillColor.TheObject, opacity, (Leadtools.ImageProcessing.SpecialEffects.LightCommandType)type);
      }
      LightCommandType ILightCommandData.Type
      {
         get
         {
            // Converted by numeric value between the interop and library LightCommandType enums.
            return (VALNODEXImageProcessingSpecialEffectsInterop.LightCommandType)_theObject.Type;
         }
         set
         {
            _theObject.Type = (Leadtools.ImageProcessing.SpecialEffects.LightCommandType)value;
         }
      }
      int ILightCommandData.Opacity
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
      RalteRex.RasterColor ILightCommandData.FillColor
      {
         get
         {
            // Returns a new color wrapper on each read; write through the setter to change the
            // entry.
            return new RalteRex.RasterColor(_theObject.FillColor);
         }
         set
         {
            // The assigned color's TheObject must be a library RasterColor, otherwise the cast
            // throws.
            _theObject.FillColor = (Leadtools.RasterColor)(value.TheObject);
         }
      }
      int ILightCommandData.Edge
      {
         get
         {
            return _theObject.Edge;
         }
         set
         {
            _theObject.Edge = value;
         }
      }
      int ILightCommandData.Brightness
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
      int ILightCommandData.Angle
      {
         get
         {
            return _theObject.Angle;
         }
         set
         {
            _theObject.Angle = value;
         }
      }
      int ILightCommandData.Height
      {
         get
         {
            return _theObject.Height;
         }
         set
         {
            _theObject.Height = value;
         }
      }
      int ILightCommandData.Width
      {
         get
         {
            return _theObject.Width;
         }
         set
         {
            _theObject.Width = value;
         }
      }
      RalteRex.Point ILightCommandData.CenterPoint
      {
         get
         {
            // Converts the library point to the interop point type on read, and back with ToPoint
            // on write.
            return RalteRex.Point.FromPoint(_theObject.CenterPoint);
         }
         set
         {
            _theObject.CenterPoint = value.ToPoint();
         }
      }
      LightCommandData ILightCommandData.Empty
      {
         get
         {
            // Each read wraps the library's Empty entry in a new object, so the result can be
            // compared or stored like any other entry.
            return new LightCommandData(Leadtools.ImageProcessing.SpecialEffects.LightCommandData.Empty);
         }
      }
      #endregion
   }
}
