/*
 * Wraps the Leadtools SegmentCommand for COM with one held instance whose threshold and flags are
 * read and written straight through. Ctor rebuilds the command from both values at once, and
 * RasterCommand exposes the result to be run.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651154-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.SegmentCmd")]
   public class SegmentCommand : RalteRex.ObjectSafety, ISegmentCommand
   {
      private Leadtools.ImageProcessing.Color.SegmentCommand _theObject;

      public SegmentCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.SegmentCommand();
      }

      internal SegmentCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.SegmentCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Color.SegmentCommand)value; }
      }

      void ISegmentCommand.Ctor(int threshold, SegmentCommandFlags flags)
      {
         // Discards the previous instance, so a threshold and flags set earlier are replaced by
         // these arguments.
         _theObject = new Leadtools.ImageProcessing.Color.SegmentCommand(threshold, (Leadtools.ImageProcessing.Color.SegmentCommandFlags)flags);
      }

      SegmentCommandFlags ISegmentCommand.Flags
      {
         get { return (AlvoRia.SegmentCommandFlags)_theObject.Flags; }
         // Numeric cast between the two flag enums; values are not validated here.
         set { _theObject.Flags = (Leadtools.ImageProcessing.Color.SegmentCommandFlags)value; }
      }

      int ISegmentCommand.Threshold
      {
         get { return _theObject.Threshold; }
         set { _theObject.Threshold = value; }
      }

      String ISegmentCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand ISegmentCommand.RasterCommand
      {
         // Goes through the virtual TheObject and builds a new wrapper on each read.
         get { return new FendeNo.RasterCommand(this.TheObject); }
      }
   }
}
