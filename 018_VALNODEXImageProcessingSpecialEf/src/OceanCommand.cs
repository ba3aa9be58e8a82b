/*
 * Wraps a library ocean command for COM clients. A default command is created on construction, and
 * Ctor rebuilds it from amplitude, frequency and a lower-transparency switch. The three properties
 * forward directly to the wrapped command. RasterCommand hands that same command to the generic
 * raster-command wrapper so it can be applied.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents an Ocean command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016511DD-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.OceanCmd")]
   public class OceanCommand : RalteRex.ObjectSafety, IOceanCommand
   {
      /// <summary>
      /// The library command all members delegate to; Ctor and the internal setter replace it.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.OceanCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.OceanCommand"/> object.
      /// </summary>
      public OceanCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.OceanCommand();
      }
      /// <summary>
      /// Wraps an existing library command; an object of another type throws InvalidCastException.
      /// </summary>
      internal OceanCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.OceanCommand)theObject;
      }
      /// <summary>
      /// Returned as Object, so callers cast it to the library OceanCommand to use it directly.
      /// </summary>
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.OceanCommand)value;
         }
      }

      /// <summary>
      /// Rebuilds the wrapped command in place of a constructor with arguments; wrappers fetched
      /// earlier through RasterCommand keep the previous command.
      /// </summary>
      void IOceanCommand.Ctor(int amplitude, int frequency, bool lowerTransparency)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.OceanCommand(amplitude, frequency, lowerTransparency);
      }

      bool IOceanCommand.LowerTransparency
      {
         get
         {
            return _theObject.LowerTransparency;
         }
         set
         {
            _theObject.LowerTransparency = value;
         }
      }
      int IOceanCommand.Frequency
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
      int IOceanCommand.Amplitude
      {
         get
         {
            return _theObject.Amplitude;
         }
         set
         {
            _theObject.Amplitude = value;
         }
      }
      string IOceanCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IOceanCommand.RasterCommand
      {
         get
         {
            // A new generic wrapper is built on every read around the command held at that moment.
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
   }
}
