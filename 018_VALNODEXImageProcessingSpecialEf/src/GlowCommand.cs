/*
 * Gives COM clients a library glow command. Construction creates a default command, and Ctor
 * rebuilds it from a dimension, a brightness and a threshold. Threshold, Brightness and Dimension
 * each pass reads and writes directly to the wrapped command. RasterCommand wraps that same
 * command so it can be run as a generic raster command.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents a Glow command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016511D7-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.GlowCmd")]
   public class GlowCommand : RalteRex.ObjectSafety, IGlowCommand
   {
      /// <summary>
      /// The library command behind every member of this wrapper; it is replaced as a whole by Ctor
      /// or the internal setter.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.GlowCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.GlowCommand"/> object.
      /// </summary>
      public GlowCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.GlowCommand();
      }
      /// <summary>
      /// Lets other code in this assembly wrap an existing command; a non-GlowCommand value throws
      /// InvalidCastException.
      /// </summary>
      internal GlowCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.GlowCommand)theObject;
      }
      /// <summary>
      /// Callers must cast the returned value back to the library GlowCommand type to use it.
      /// </summary>
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.GlowCommand)value;
         }
      }

      /// <summary>
      /// Replaces the whole wrapped command, so a RasterCommand wrapper or TheObject value fetched
      /// before this call still refers to the old command.
      /// </summary>
      void IGlowCommand.Ctor(int dimension, int brightness, int threshold)
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.GlowCommand(dimension, brightness, threshold);
      }

      int IGlowCommand.Threshold
      {
         get
         {
            return _theObject.Threshold;
         }
         set
         {
            _theObject.Threshold = value;
         }
      }
      int IGlowCommand.Brightness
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
      int IGlowCommand.Dimension
      {
         get
         {
            return _theObject.Dimension;
         }
         set
         {
            _theObject.Dimension = value;
         }
      }
      string IGlowCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand IGlowCommand.RasterCommand
      {
         get
         {
            // A fresh wrapper is built on every read around the current TheObject.
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
   }
}
