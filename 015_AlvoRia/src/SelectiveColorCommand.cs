/*
 * Wraps the Leadtools SelectiveColorCommand for COM. Its ColorsData array is exposed through an
 * index property for per-entry access, and ColorsDataCount resizes it. With no Ctor member, the
 * inner command always comes from the default constructor or from an existing instance handed in
 * internally.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;

   [ComVisible(true)]
   [Guid("01651156-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcClr.SelectiveClrCmd")]
   public class SelectiveColorCommand : RalteRex.ObjectSafety, ISelectiveColorCommand
   {
      private Leadtools.ImageProcessing.Color.SelectiveColorCommand _theObject;

      public SelectiveColorCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.SelectiveColorCommand();
      }

      internal SelectiveColorCommand(Object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Color.SelectiveColorCommand)theObject;
      }

      public virtual object TheObject
      {
         get { return _theObject; }
         internal set { _theObject = (Leadtools.ImageProcessing.Color.SelectiveColorCommand)value; }
      }

      ISelectiveColorCommandDataIndexProperty ISelectiveColorCommand.ColorsData
      {
         // Built on each read around the array the inner command returns at that moment.
         get { return new SelectiveColorCommandDataIndexProperty(_theObject.ColorsData); }
      }

      int ISelectiveColorCommand.ColorsDataCount
      {
         get { return _theObject.ColorsData.Length; }
         // Assigns a new array of that length, dropping the previous entries; each new entry holds
         // the element type's default value. A negative count throws OverflowException.
         set { _theObject.ColorsData = new Leadtools.ImageProcessing.Color.SelectiveColorCommandData[value]; }
      }

      String ISelectiveColorCommand.ToString()
      {
         return _theObject.ToString();
      }

      FendeNo.IRasterCommand ISelectiveColorCommand.RasterCommand
      {
         get { return new FendeNo.RasterCommand(this.TheObject); }
      }
   }
}
