/*
 * Wraps a library Perlin noise command for COM clients. Ctor takes eleven settings and passes them
 * in the same order to the library constructor. Those settings are the seed, frequency, iteration
 * count, opacity, back and Perlin colors, circle center, layout frequency and density, and layout
 * flags. Each property forwards one of these settings, unwrapping colors through their TheObject
 * and casting the layout enum by numeric value. RasterCommand exposes the same command for generic
 * execution.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents a Perlin command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016511DE-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.PerlinCmd")]
   public class PerlinCommand : RalteRex.ObjectSafety, IPerlinCommand
   {
      /// <summary>
      /// The wrapped library command; every property reads or writes it, and Ctor replaces it.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.PerlinCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.PerlinCommand"/> object.
      /// </summary>
      public PerlinCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.PerlinCommand();
      }
      /// <summary>
      /// Wraps an existing library command; another type throws InvalidCastException.
      /// </summary>
      internal PerlinCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.PerlinCommand)theObject;
      }
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.PerlinCommand)value;
         }
      }

      /// <summary>
      /// The arguments are passed positionally, so adding or reordering a parameter must be matched
      /// in the library call. The colors are unwrapped from their TheObject, and perlinFlags is
      /// cast to the library NoiseLayoutType.
      /// </summary>
      void IPerlinCommand.Ctor(int seed, int frequency, int iteration, int opacity, RalteRex.RasterColor backColor, RalteRex.RasterColor perlinColor, int xCircle, int yCircle, int freqLayout, int denLayout, NoiseLayoutType perlinFlags)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.PerlinCommand(seed, frequency, iteration, opacity, (Leadtools.RasterColor)backColor.TheObject, (Leadtools.RasterColor)perlinColor.TheObject, xCircle, yCircle, freqLayout, denLayout, (Leadtools.ImageProcessing.SpecialEffects.NoiseLayoutType)perlinFlags);
      }
      NoiseLayoutType IPerlinCommand.PerlinFlags
      {
         get
         {
            // PerlinFlags is typed as the layout enum and converted by numeric value, so both
            // enums must keep the same member values.
            return (VALNODEXImageProcessingSpecialEffectsInterop.NoiseLayoutType)_theObject.PerlinFlags;
         }
         set
         {
            _theObject.PerlinFlags = (Leadtools.ImageProcessing.SpecialEffects.NoiseLayoutType)value;
         }
      }
      int IPerlinCommand.DenLayout
      {
         get
         {
            return _theObject.DenLayout;
         }
         set
         {
            _theObject.DenLayout = value;
         }
      }
      int IPerlinCommand.FreqLayout
      {
         get
         {
            return _theObject.FreqLayout;
         }
         set
         {
            _theObject.FreqLayout = value;
         }
      }
      int IPerlinCommand.YCircle
      {
         get
         {
            // XCircle and YCircle are forwarded as two separate integers with no point conversion,
            // unlike the point-typed properties in the other commands.
            return _theObject.YCircle;
         }
         set
         {
            _theObject.YCircle = value;
         }
      }
      int IPerlinCommand.XCircle
      {
         get
         {
            return _theObject.XCircle;
         }
         set
         {
            _theObject.XCircle = value;
         }
      }
      RalteRex.RasterColor IPerlinCommand.PerlinColor
      {
         get
         {
            // Each read wraps the library color in a new RasterColor; assign through the setter to
            // change it.
            return new RalteRex.RasterColor(_theObject.PerlinColor);
         }
         set
         {
            _theObject.PerlinColor = (Leadtools.RasterColor)value.TheObject;
         }
      }
      RalteRex.RasterColor IPerlinCommand.Backcolor
      {
         get
         {
            // The property is spelled Backcolor on both sides, while the Ctor parameter is
            // backColor; both refer to the same library setting.
            return new RalteRex.RasterColor(_theObject.Backcolor);
         }
         set
         {
            _theObject.Backcolor = (Leadtools.RasterColor)value.TheObject;
         }
      }
      int IPerlinCommand.Opacity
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
      int IPerlinCommand.Iteration
      {
         get
         {
            return _theObject.Iteration;
         }
         set
         {
            _theObject.Iteration = value;
         }
      }
      int IPerlinCommand.Frequency
      {
         get
         {
            return _theObject.Frequency;
         }
         set
         {
            _theObject.Frequency = value;
         }
      }
      int IPerlinCommand.Seed
      {
         get
         {
            return _theObject.Seed;
         }
         set
         {
            _theObject.Seed = value;
         }
      }
      string IPerlinCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IPerlinCommand.RasterCommand
      {
         get
         {
            // Each read creates a new generic wrapper around the current command.
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
   }
}
