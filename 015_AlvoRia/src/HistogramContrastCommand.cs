/*
 * Exposes a Leadtools histogram contrast command to COM with a single Contrast integer, forwarded
 * unchanged to the instance in _theObject. Ctor replaces that instance, the Contrast setter
 * changes it in place, and RasterCommand wraps whichever is current.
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
   Guid("01651146-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.HistogramContrastCmd")]
   public class HistogramContrastCommand : ObjectSafety, IHistogramContrastCommand
   {
      Leadtools.ImageProcessing.Color.HistogramContrastCommand _theObject;

      public HistogramContrastCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.HistogramContrastCommand();
      }

      internal HistogramContrastCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.HistogramContrastCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.HistogramContrastCommand)value;
         }
      }

      void IHistogramContrastCommand.Ctor(int contrast)
      {
         // Contrast is passed through with no range check here, and any setting on the old
         // instance is lost.
         _theObject = new Leadtools.ImageProcessing.Color.HistogramContrastCommand(contrast);
      }


      int IHistogramContrastCommand.Contrast
      {
         get
         {
            return _theObject.Contrast;
         }
         set
         {
            _theObject.Contrast = value;
         }
      }

      string IHistogramContrastCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IHistogramContrastCommand.RasterCommand
      {
         get
         {
            // A new FendeNo.RasterCommand is made on each read from the virtual TheObject.
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
