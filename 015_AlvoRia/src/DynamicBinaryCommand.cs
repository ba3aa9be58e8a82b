/*
 * Exposes a Leadtools dynamic binary command to COM, forwarding Dimension and LocalContrast
 * unchanged to the instance held in _theObject. Ctor sets both at once by replacing that instance,
 * and RasterCommand wraps whichever instance is current when it is read. No value is checked or
 * limited in this class.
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
   Guid("0165113F-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.DynamicBinaryCmd")]
   public class DynamicBinaryCommand : ObjectSafety, IDynamicBinaryCommand
   {
      Leadtools.ImageProcessing.Color.DynamicBinaryCommand _theObject;

      public DynamicBinaryCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.DynamicBinaryCommand();
      }

      internal DynamicBinaryCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.DynamicBinaryCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.DynamicBinaryCommand)value;
         }
      }

      void IDynamicBinaryCommand.Ctor(int dimension, int localContrast)
      {
         // Argument order is dimension, then local contrast; both are int, so swapping them still
         // compiles. The previous instance and its settings are dropped.
         _theObject = new Leadtools.ImageProcessing.Color.DynamicBinaryCommand(dimension, localContrast);
      }
      int IDynamicBinaryCommand.LocalContrast
      {
         get
         {
            return _theObject.LocalContrast;
         }
         set
         {
            _theObject.LocalContrast = value;
         }
      }

      int IDynamicBinaryCommand.Dimension
      {
         get
         {
            return _theObject.Dimension;
         }
         set
         {
            _theObject.Dimension = value;
         }
      }

      string IDynamicBinaryCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IDynamicBinaryCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
