/*
 * Wraps a library light command for COM clients. Its lighting entries live in a Data array held by
 * the command. DataCount allocates that array, Data wraps it for indexed access, and Ctor then
 * builds a new command around whatever array is current. The call order is therefore to set
 * DataCount, fill the entries through Data, and then call Ctor with the brightness and ambient
 * settings.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
   /// <summary>
   /// Represents a Light command.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016511DB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcSpecEffcts.LightCmd")]
   public class LightCommand : RalteRex.ObjectSafety, ILightCommand
   {
      /// <summary>
      /// The wrapped library command; its Data array is carried into the replacement that Ctor
      /// builds.
      /// </summary>
      private Leadtools.ImageProcessing.SpecialEffects.LightCommand _theObject;
      /// <summary>
      /// Constructs a new <see cref="Leadtools.ImageProcessing.SpecialEffects.LightCommand"/> object.
      /// </summary>
      public LightCommand()
      {
         _theObject = new Leadtools.ImageProcessing.SpecialEffects.LightCommand();
      }
      /// <summary>
      /// Wraps an existing library command; another type throws InvalidCastException.
      /// </summary>
      internal LightCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.SpecialEffects.LightCommand)theObject;
      }
      public virtual Object TheObject   // Public because we need access from another .NET Class
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.SpecialEffects.LightCommand)value;
         }
      }

      /// <summary>
      /// Passes the current command's Data array into the new command, so entries filled before
      /// this call are kept. Any failure, such as a rejected argument, is rethrown as
      /// ArgumentException carrying only the original message.
      /// </summary>
      void ILightCommand.Ctor(int bright, int ambient, RalteRex.RasterColor ambientColor)
      {
         try
         {
            _theObject = new Leadtools.ImageProcessing.SpecialEffects.LightCommand(_theObject.Data, bright, ambient, (Leadtools.RasterColor)ambientColor.TheObject);
         }
         catch (Exception ex)
         {
            throw new ArgumentException(ex.Message);
         }
      }
      RalteRex.RasterColor ILightCommand.AmbientColor
      {
         get
         {
            return new RalteRex.RasterColor(_theObject.AmbientColor);
         }
         set
         {
            _theObject.AmbientColor = (Leadtools.RasterColor)value.TheObject;
         }
      }
      int ILightCommand.Ambient
      {
         get
         {
            return _theObject.Ambient;
         }
         set
         {
            _theObject.Ambient = value;
         }
      }
      int ILightCommand.Bright
      {
         get
         {
            return _theObject.Bright;
         }
         set
         {
            _theObject.Bright = value;
         }
      }
      ILightCommandDataIndexProperty ILightCommand.Data
      {
         get
         {
            // The index wrapper holds the array returned at the time of this read; if DataCount is
            // later set, that wrapper still refers to the replaced array.
            return new LightCommandDataIndexProperty(_theObject.Data);
         }
      }
      int ILightCommand.DataCount
      {
         get
         {
            return _theObject.Data.Length;
         }
         set
         {
            // Allocates a fresh array of that length, which discards all existing entries; for
            // example, setting 3 gives three default entries to fill through Data[0] to Data[2]. A
            // negative value throws OverflowException.
            _theObject.Data = new Leadtools.ImageProcessing.SpecialEffects.LightCommandData[value];
         }
      }
      string ILightCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand ILightCommand.RasterCommand
      {
         get
         {
            // Each read wraps the current command in a new generic wrapper.
            return new FendeNo.RasterCommand(this.TheObject);
         }
      }
   }
}
