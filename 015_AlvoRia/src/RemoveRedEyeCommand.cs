/*
 * Wraps the Leadtools RemoveRedEyeCommand for COM, forwarding threshold, lightness and replacement
 * color to one held instance and exposing it as a raster command. Colors cross the boundary as
 * RalteRex.RasterColor wrappers whose TheObject holds the Leadtools color.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651152-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.RemoveRedEyeCmd")]
   public class RemoveRedEyeCommand : RalteRex.ObjectSafety, IRemoveRedEyeCommand
   {
      private Leadtools.ImageProcessing.Color.RemoveRedEyeCommand _theObject;

      public RemoveRedEyeCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.RemoveRedEyeCommand();
      }

      internal RemoveRedEyeCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.RemoveRedEyeCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Color.RemoveRedEyeCommand)value; }
      }

      void IRemoveRedEyeCommand.Ctor(RalteRex.RasterColor newColor, int threshold, int lightness)
      {
         // Builds a fresh inner command, so values set through the properties before this call are
         // lost; set properties after Ctor.
         _theObject = new Leadtools.ImageProcessing.Color.RemoveRedEyeCommand((Leadtools.RasterColor)newColor.TheObject, threshold, lightness);
      }

      int IRemoveRedEyeCommand.Lightness
      {
         get { return _theObject.Lightness; }
         set { _theObject.Lightness = value; }
      }

      int IRemoveRedEyeCommand.Threshold
      {
         get { return _theObject.Threshold; }
         set { _theObject.Threshold = value; }
      }

      RalteRex.RasterColor IRemoveRedEyeCommand.NewColor
      {
         // Returns a new wrapper on each read rather than a shared one.
         get { return new RalteRex.RasterColor(_theObject.NewColor); }
         // Unwraps the incoming color; a null value throws NullReferenceException.
         set { _theObject.NewColor = (Leadtools.RasterColor)value.TheObject; }
      }

      String IRemoveRedEyeCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand IRemoveRedEyeCommand.RasterCommand
      {
         // Reads through the virtual TheObject, so an override in a subclass decides what is
         // wrapped.
         get { return new FendeNo.RasterCommand(this.TheObject); }
      }
   }
}
