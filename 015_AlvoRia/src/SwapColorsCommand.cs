/*
 * Wraps the Leadtools SwapColorsCommand for COM, holding one instance whose Type value is
 * forwarded. Ctor rebuilds the instance from a type, while the Type property reads or changes it
 * in place.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651159-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.SwapClrsCmd")]
   public class SwapColorsCommand : RalteRex.ObjectSafety, ISwapColorsCommand
   {
      private Leadtools.ImageProcessing.Color.SwapColorsCommand _theObject;

      public SwapColorsCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.SwapColorsCommand();
      }

      internal SwapColorsCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.SwapColorsCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Color.SwapColorsCommand)value; }
      }

      void ISwapColorsCommand.Ctor(SwapColorsCommandType type)
      {
         // Builds a new inner command, so any setting made before this call is replaced by the
         // given type.
         _theObject = new Leadtools.ImageProcessing.Color.SwapColorsCommand((Leadtools.ImageProcessing.Color.SwapColorsCommandType)type);
      }

      SwapColorsCommandType ISwapColorsCommand.Type
      {
         get { return (AlvoRia.SwapColorsCommandType)_theObject.Type; }
         // Numeric cast between the two enum types; a value outside either enum is passed on
         // unchecked.
         set { _theObject.Type = (Leadtools.ImageProcessing.Color.SwapColorsCommandType)value; }
      }

      String ISwapColorsCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand ISwapColorsCommand.RasterCommand
      {
         // Reads through the virtual TheObject and builds a new wrapper on each read.
         get { return new FendeNo.RasterCommand(this.TheObject); }
      }
   }
}
