/*
 * Exposes a Leadtools contrast, brightness and intensity command to COM, forwarding each property
 * straight to the instance in _theObject with no checks or state of its own. Ctor replaces that
 * instance, and RasterCommand wraps whatever instance is current when it is read. ToString is an
 * explicit interface member and is reached only through IContrastBrightnessIntensityCommand.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;
   using RalteRex;
   using Leadtools;
   using Leadtools.ImageProcessing;
   using Leadtools.ImageProcessing.Color;

   [ComVisible(true),
   Guid("0165113C-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.ContrastBrightIntnstyCmd")]
   public class ContrastBrightnessIntensityCommand : ObjectSafety, IContrastBrightnessIntensityCommand
   {
      Leadtools.ImageProcessing.Color.ContrastBrightnessIntensityCommand _theObject;

      public ContrastBrightnessIntensityCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.ContrastBrightnessIntensityCommand();
      }

      internal ContrastBrightnessIntensityCommand(object theObject)
      {
         // Unlike the public constructor, this adopts an existing command; a null argument is kept
         // as null and any other type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.ContrastBrightnessIntensityCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.ContrastBrightnessIntensityCommand)value;
         }
      }

      void IContrastBrightnessIntensityCommand.Ctor(int contrast, int brightness, int intensity)
      {
         // Values set earlier through the properties are lost here, and any caller still holding
         // the old TheObject keeps the old instance.
         _theObject = new Leadtools.ImageProcessing.Color.ContrastBrightnessIntensityCommand(contrast, brightness, intensity);
      }

      int IContrastBrightnessIntensityCommand.Intensity
      {
         get
         {
            return _theObject.Intensity;
         }
         set
         {
            _theObject.Intensity = value;
         }
      }
      int IContrastBrightnessIntensityCommand.Brightness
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

      int IContrastBrightnessIntensityCommand.Contrast
      {
         get
         {
            return _theObject.Contrast;
         }
         set
         {
            _theObject.Contrast = value;
         }
      }
      string IContrastBrightnessIntensityCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand IContrastBrightnessIntensityCommand.RasterCommand
      {
         get
         {
            // A new FendeNo.RasterCommand is made on each read, and it takes the virtual
            // TheObject, so an override in a subclass changes what is wrapped.
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
