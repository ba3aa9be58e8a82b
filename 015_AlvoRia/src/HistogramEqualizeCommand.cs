/*
 * Exposes a Leadtools histogram equalize command to COM, whose only setting is an equalize Type
 * forwarded to the instance in _theObject. Ctor replaces that instance with one of the given type,
 * while the Type property changes it in place. RasterCommand wraps whichever instance is current
 * when read.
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
   Guid("01651147-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.HistogramEqualizeCmd")]
   public class HistogramEqualizeCommand : ObjectSafety, IHistogramEqualizeCommand
   {
      Leadtools.ImageProcessing.Color.HistogramEqualizeCommand _theObject;

      public HistogramEqualizeCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.HistogramEqualizeCommand();
      }

      internal HistogramEqualizeCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.HistogramEqualizeCommand)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.HistogramEqualizeCommand)value;
         }
      }


      void IHistogramEqualizeCommand.Ctor(HistogramEqualizeType type)
      {
         // The AlvoRia enum is cast by number, so its values must match the Leadtools
         // HistogramEqualizeType; a number with no member passes through unchecked.
         _theObject = new Leadtools.ImageProcessing.Color.HistogramEqualizeCommand((Leadtools.ImageProcessing.Color.HistogramEqualizeType)type);
      }

      HistogramEqualizeType IHistogramEqualizeCommand.Type
      {
         get
         {
            return (AlvoRia.HistogramEqualizeType)_theObject.Type;
         }
         set
         {
            _theObject.Type = (Leadtools.ImageProcessing.Color.HistogramEqualizeType)value;
         }
      }

      string IHistogramEqualizeCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IHistogramEqualizeCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
