/*
 * Exposes a Leadtools extended gamma correction command to COM, with a Gamma value and a Type enum
 * forwarded to the instance in _theObject. Ctor replaces that instance with both values at once,
 * and the Type property converts between the AlvoRia and Leadtools enums in each direction.
 * RasterCommand wraps whichever instance is current when read.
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
   Guid("01651141-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.GammaCorrecTxtendedCmd")]
   public class GammaCorrectExtendedCommand : ObjectSafety, IGammaCorrectExtendedCommand
   {
      Leadtools.ImageProcessing.Color.GammaCorrectExtendedCommand _theObject;

      public GammaCorrectExtendedCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.GammaCorrectExtendedCommand();
      }

      internal GammaCorrectExtendedCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.GammaCorrectExtendedCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.GammaCorrectExtendedCommand)value;
         }
      }

      void IGammaCorrectExtendedCommand.Ctor(int gamma, GammaCorrectExtendedCommandType type)
      {
         // The type enum is cast by number, so the AlvoRia enum must keep the same values as the
         // Leadtools one.
         _theObject = new Leadtools.ImageProcessing.Color.GammaCorrectExtendedCommand(gamma, (Leadtools.ImageProcessing.Color.GammaCorrectExtendedCommandType)type);
      }

      GammaCorrectExtendedCommandType IGammaCorrectExtendedCommand.Type
      {
         get
         {
            // Casting an enum by number does no check, so a value with no matching member passes
            // through unchanged in both directions.
            return (AlvoRia.GammaCorrectExtendedCommandType)_theObject.Type;
         }
         set
         {
            _theObject.Type = (Leadtools.ImageProcessing.Color.GammaCorrectExtendedCommandType)value;
         }
      }
      

      int IGammaCorrectExtendedCommand.Gamma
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
      string IGammaCorrectExtendedCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IGammaCorrectExtendedCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
