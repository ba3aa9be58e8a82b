/*
 * Exposes a Leadtools color-threshold command to COM by forwarding each interface member to the
 * one instance held in _theObject. Components and ComponentsCount act on that command's component
 * array, and ColorSpace maps between the two enums by number. The ComponentsCount setter allocates
 * a new array, so it has to come before entries are filled through Components.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;
   using RalteRex;
   using Leadtools;
   using Leadtools.ImageProcessing;
   using Leadtools.ImageProcessing.Color;		

   /// <summary>
   /// With ClassInterfaceType.None, COM clients reach these members only through
   /// IColorThresholdCommand, and they find the class by this Guid and ProgId.
   /// </summary>
   [ComVisible(true),
   Guid("0165113B-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.ClrThresholdCmd")]
   public class ColorThresholdCommand : ObjectSafety, IColorThresholdCommand
   {
      Leadtools.ImageProcessing.Color.ColorThresholdCommand _theObject;

      public ColorThresholdCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.ColorThresholdCommand();
      }
      internal ColorThresholdCommand(object theObject)
      {
         // A null argument leaves a null wrapped command; an object of any other type throws
         // InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.ColorThresholdCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
         }
      }

      void IColorThresholdCommand.Ctor(ColorThresholdCommandType type)
      {
         // Builds a new command of the given type but hands it the current Components array, so
         // components set earlier survive this call.
         _theObject = new Leadtools.ImageProcessing.Color.ColorThresholdCommand((Leadtools.ImageProcessing.Color.ColorThresholdCommandType)type, _theObject.Components);
      }

      IColorThresholdCommandComponentIndexProperty IColorThresholdCommand.Components
      {
         get
         {
            try
            {
               return new ColorThresholdCommandComponentIndexProperty(_theObject.Components);
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }

      int IColorThresholdCommand.ComponentsCount
      {
         get
         {
            try
            {
               return _theObject.Components.Length;
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
         set
         {
            try
            {
               // Setting 3, for example, gives entries 0 to 2 at their default values, and
               // whatever was there before is dropped.
               _theObject.Components = new Leadtools.ImageProcessing.Color.ColorThresholdCommandComponent[value];
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }

      AlvoRia.ColorThresholdCommandType IColorThresholdCommand.ColorSpace
      {
         get
         {
            return (AlvoRia.ColorThresholdCommandType)_theObject.ColorSpace;
         }
         set
         {
            _theObject.ColorSpace = (Leadtools.ImageProcessing.Color.ColorThresholdCommandType)value;
         }
      }
      string IColorThresholdCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand IColorThresholdCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
