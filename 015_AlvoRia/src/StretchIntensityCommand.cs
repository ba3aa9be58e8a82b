/*
 * Wraps the Leadtools StretchIntensityCommand for COM without any settable values. A client
 * creates it, and only ToString and RasterCommand reach the held instance.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651158-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.StretchIntnstyCmd")]
   public class StretchIntensityCommand : RalteRex.ObjectSafety, IStretchIntensityCommand
   {
      private Leadtools.ImageProcessing.Color.StretchIntensityCommand _theObject;

      public StretchIntensityCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.StretchIntensityCommand();
      }

      /// <summary>
      /// Lets code in the assembly wrap an existing command; an object of another type throws
      /// InvalidCastException.
      /// </summary>
      internal StretchIntensityCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.StretchIntensityCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Color.StretchIntensityCommand)value; }
      }

      String IStretchIntensityCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand IStretchIntensityCommand.RasterCommand
      {
         // Builds a new wrapper around TheObject on each read.
         get { return new FendeNo.RasterCommand(this.TheObject); }
      }
   }
}
