/*
 * Exposes a Leadtools extended grayscale command to COM, with red, green and blue factors
 * forwarded unchanged to the instance in _theObject. Ctor sets the three together by replacing
 * that instance, and each factor property reads or writes it in place. No factor is checked or
 * scaled in this class.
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
   Guid("01651142-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.GrayScaleExtendedCmd")]
   public class GrayScaleExtendedCommand : ObjectSafety, IGrayScaleExtendedCommand
   {
      Leadtools.ImageProcessing.Color.GrayScaleExtendedCommand _theObject;

      public GrayScaleExtendedCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.GrayScaleExtendedCommand();
      }

      internal GrayScaleExtendedCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.GrayScaleExtendedCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.GrayScaleExtendedCommand)value;
         }
      }

      void IGrayScaleExtendedCommand.Ctor(int redFactor, int greenFactor, int blueFactor)
      {
         // Argument order is red, green, blue; all three are int, so a swap still compiles.
         // Settings made before this call are lost with the old instance.
         _theObject = new Leadtools.ImageProcessing.Color.GrayScaleExtendedCommand(redFactor, greenFactor, blueFactor);
      }

      int IGrayScaleExtendedCommand.BlueFactor
      {
         get
         {
            return _theObject.BlueFactor;
         }
         set
         {
            _theObject.BlueFactor = value;
         }
      }
      int IGrayScaleExtendedCommand.GreenFactor
      {
        get
        {
           return _theObject.GreenFactor;
        }
        set
        {
           _theObject.GreenFactor = value;
        }
      }
      int IGrayScaleExtendedCommand.RedFactor
      {
         get
         {
            return _theObject.RedFactor;
         }
         set
         {
            _theObject.RedFactor = value;
         }
      }
      string IGrayScaleExtendedCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IGrayScaleExtendedCommand.RasterCommand
      {
         get
         {
            // A new FendeNo.RasterCommand is built on each read around the virtual TheObject.
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
