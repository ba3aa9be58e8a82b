/*
 * Exposes a Leadtools colored-gray conversion command to COM, with six integer factors each
 * forwarded unchanged to the instance in _theObject. The plain factors and the gray factors are
 * separate properties on that instance, and none is checked or limited here. Ctor sets all six at
 * once by replacing the instance, while the properties change it in place.
 */
namespace AlvoRia
{
   using System;
   using System.Runtime.InteropServices;
   using RalteRex;
   using Leadtools;
   using Leadtools.ImageProcessing;
   using Leadtools.ImageProcessing.Color;

   /// <summary>
   /// ClassInterfaceType.None limits COM clients to the IConvertToColoredGrayCommand members; the
   /// Guid and ProgId are what registered clients look the class up by.
   /// </summary>
   [ComVisible(true),
   Guid("0165113D-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.CnvrtToClredGrayCmd")]
   public class ConvertToColoredGrayCommand : ObjectSafety, IConvertToColoredGrayCommand
   {
      Leadtools.ImageProcessing.Color.ConvertToColoredGrayCommand _theObject;

      public ConvertToColoredGrayCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.ConvertToColoredGrayCommand();
      }

      internal ConvertToColoredGrayCommand(object theObject)
      {
         // A null argument is stored as null; a command of another type throws
         // InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.ConvertToColoredGrayCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.ConvertToColoredGrayCommand)value;
         }
      }

      void IConvertToColoredGrayCommand.Ctor(int redFactor, int greenFactor, int blueFactor, int redGrayFactor, int greenGrayFactor, int blueGrayFactor)
      {
         // Arguments go in the order red, green, blue, then the red, green and blue gray factors;
         // swapping two of them still compiles because all are int.
         _theObject = new Leadtools.ImageProcessing.Color.ConvertToColoredGrayCommand(redFactor, greenFactor, blueFactor, redGrayFactor, greenGrayFactor, blueGrayFactor);
      }

      int IConvertToColoredGrayCommand.BlueGrayFactor
      {
         get
         {
            return _theObject.BlueGrayFactor;
         }
         set
         {
            _theObject.BlueGrayFactor = value;
         }
      }
      int IConvertToColoredGrayCommand.GreenGrayFactor
      {
         get
         {
            return _theObject.GreenGrayFactor;
         }
         set
         {
            _theObject.GreenGrayFactor = value;
         }
      }
      int IConvertToColoredGrayCommand.RedGrayFactor
      {
         get
         {
            return _theObject.RedGrayFactor;
         }
         set
         {
            _theObject.RedGrayFactor = value;
         }
      }
      int IConvertToColoredGrayCommand.BlueFactor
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
      int IConvertToColoredGrayCommand.GreenFactor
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
      int IConvertToColoredGrayCommand.RedFactor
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

      /// <summary>
      /// Being an explicit interface member, this does not override Object.ToString; it is reached
      /// only through the interface.
      /// </summary>
      string IConvertToColoredGrayCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IConvertToColoredGrayCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
