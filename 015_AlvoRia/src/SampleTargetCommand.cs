/*
 * Wraps the Leadtools SampleTargetCommand for COM, holding one instance and forwarding a sample
 * color, a target color and flags to it. Colors pass in and out as RalteRex.RasterColor wrappers
 * around Leadtools colors, and flags pass by numeric cast between the two enum types.
 * RasterCommand hands the configured command on to be applied.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651153-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.SampleTargetCmd")]
   public class SampleTargetCommand : RalteRex.ObjectSafety, ISampleTargetCommand
   {
      private Leadtools.ImageProcessing.Color.SampleTargetCommand _theObject;

      public SampleTargetCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.SampleTargetCommand();
      }

      internal SampleTargetCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.SampleTargetCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Color.SampleTargetCommand)value; }
      }

      void ISampleTargetCommand.Ctor(RalteRex.RasterColor sampleColor, RalteRex.RasterColor targetColor, SampleTargetCommandFlags flags)
      {
         // Replaces the whole inner command. Both colors are unwrapped first, so a null argument
         // throws NullReferenceException before the field changes.
         _theObject = new Leadtools.ImageProcessing.Color.SampleTargetCommand((Leadtools.RasterColor)sampleColor.TheObject, (Leadtools.RasterColor)targetColor.TheObject, (Leadtools.ImageProcessing.Color.SampleTargetCommandFlags)flags);
      }

      SampleTargetCommandFlags ISampleTargetCommand.Flags
      {
         get { return (AlvoRia.SampleTargetCommandFlags)_theObject.Flags; }
         // The cast keeps the numeric value without checking it against either enum, so unknown
         // bits reach the inner command unchanged.
         set { _theObject.Flags = (Leadtools.ImageProcessing.Color.SampleTargetCommandFlags)value; }
      }

      RalteRex.RasterColor ISampleTargetCommand.SampleColor
      {
         get { return new RalteRex.RasterColor(_theObject.SampleColor); }
         set { _theObject.SampleColor = (Leadtools.RasterColor)value.TheObject; }
      }

      RalteRex.RasterColor ISampleTargetCommand.TargetColor
      {
         // Each read builds a new wrapper around the current target color.
         get { return new RalteRex.RasterColor(_theObject.TargetColor); }
         set { _theObject.TargetColor = (Leadtools.RasterColor)value.TheObject; }
      }

      String ISampleTargetCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand ISampleTargetCommand.RasterCommand
      {
         get { return new FendeNo.RasterCommand(this.TheObject); }
      }
   }
}
