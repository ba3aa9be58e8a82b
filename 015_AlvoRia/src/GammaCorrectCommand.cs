/*
 * Exposes a Leadtools gamma correction command to COM with a single Gamma value, forwarded
 * unchanged to the instance in _theObject. Ctor replaces that instance, while the Gamma setter
 * changes it in place; RasterCommand wraps whichever is current.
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
   Guid("01651140-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.GammaCorrectCmd")]
   public class GammaCorrectCommand : ObjectSafety, IGammaCorrectCommand
   {
      Leadtools.ImageProcessing.Color.GammaCorrectCommand _theObject;

      public GammaCorrectCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.GammaCorrectCommand();
      }

      internal GammaCorrectCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.GammaCorrectCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.GammaCorrectCommand)value;
         }
      }

      void IGammaCorrectCommand.Ctor(int gamma)
      {
         // The gamma integer is passed straight through with no range check in this class, and
         // earlier settings on the old instance are lost.
         _theObject = new Leadtools.ImageProcessing.Color.GammaCorrectCommand(gamma);
      }

      int IGammaCorrectCommand.Gamma
      {
         get
         {
            return _theObject.Gamma;
         }
         set
         {
            _theObject.Gamma = value;
         }
      }

      string IGammaCorrectCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IGammaCorrectCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
