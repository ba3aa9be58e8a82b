/*
 * Wraps the Leadtools SolarizeCommand for COM, forwarding its single threshold to one held
 * instance and exposing it as a raster command to be run.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651157-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.SolarizeCmd")]
   public class SolarizeCommand : RalteRex.ObjectSafety, ISolarizeCommand
   {
      private Leadtools.ImageProcessing.Color.SolarizeCommand _theObject;

      public SolarizeCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.SolarizeCommand();
      }

      internal SolarizeCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.SolarizeCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         // The cast runs before the assignment, so an object of another type throws
         // InvalidCastException and leaves the field unchanged.
         internal set { _theObject = (Leadtools.ImageProcessing.Color.SolarizeCommand)value; }
      }

      void ISolarizeCommand.Ctor(int threshold)
      {
         // Replaces the held command with a new one built from this threshold.
         _theObject = new Leadtools.ImageProcessing.Color.SolarizeCommand(threshold);
      }

      int ISolarizeCommand.Threshold
      {
         get { return _theObject.Threshold; }
         set { _theObject.Threshold = value; }
      }

      String ISolarizeCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand ISolarizeCommand.RasterCommand
      {
         // Reads through the virtual TheObject, so a subclass can change what gets wrapped.
         get { return new FendeNo.RasterCommand(this.TheObject); }
      }
   }
}
