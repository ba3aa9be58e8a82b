/*
 * Exposes a parameterless Leadtools desaturate command to COM; the wrapper has no settings, so
 * clients only create it and take RasterCommand or ToString from the instance in _theObject.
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
   Guid("0165113E-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.DesaturateCmd")]
   public class DesaturateCommand : ObjectSafety, IDesaturateCommand
   {
      Leadtools.ImageProcessing.Color.DesaturateCommand _theObject;

      public DesaturateCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.DesaturateCommand();
      }

      internal DesaturateCommand(object theObject)
      {
         // A null argument is stored as null; an object of another type throws
         // InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.DesaturateCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.DesaturateCommand)value;
         }
      }


      string IDesaturateCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IDesaturateCommand.RasterCommand
      {
         get
         {
            // Each read makes a new FendeNo.RasterCommand around the current TheObject.
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
