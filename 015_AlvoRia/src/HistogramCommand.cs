/*
 * Exposes a Leadtools histogram command to COM: Channel selects the channel flags and Histogram
 * gives indexed access to the command's integer histogram array. Both are forwarded to the
 * instance in _theObject, and HistogramCount reports that array's length. The count has no setter,
 * so this wrapper never resizes the array.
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
   Guid("01651145-B1BA-11CE-ABC6-F5B2E79D9E3F"),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcClr.HistogramCmd")]
   public class HistogramCommand : ObjectSafety, IHistogramCommand
   {
      Leadtools.ImageProcessing.Color.HistogramCommand _theObject;

      public HistogramCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Color.HistogramCommand();
      }

      internal HistogramCommand(object theObject)
      {
         // A null argument is kept as null; another type throws InvalidCastException.
         _theObject = (Leadtools.ImageProcessing.Color.HistogramCommand)theObject;
      }

      public virtual object TheObject
      {
        get
        {
           return _theObject;
        }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Color.HistogramCommand)value;
         }
      }

      void IHistogramCommand.Ctor(HistogramCommandFlags channel)
      {
         // The flags are cast by number into the Leadtools enum, so combined flag bits pass
         // through as they are.
         _theObject = new Leadtools.ImageProcessing.Color.HistogramCommand((Leadtools.ImageProcessing.Color.HistogramCommandFlags)channel);
      }

      RalteRex.IInt32IndexProperty IHistogramCommand.Histogram
      {
         get
         {
            try
            {
               // The array is wrapped as an Int32IndexProperty on each read; an ArgumentException
               // from that is rethrown with only its message.
               return new Int32IndexProperty(_theObject.Histogram);
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }

      int IHistogramCommand.HistogramCount
      {
         get
         {
            try
            {
               // Reads the length of whatever array Histogram holds now; the catch covers only
               // ArgumentException.
               return _theObject.Histogram.Length;
            }
            catch (ArgumentException arg)
            {
               throw new ArgumentException(arg.Message);
            }
         }
      }

      HistogramCommandFlags IHistogramCommand.Channel
      {
         get
         {
            return (AlvoRia.HistogramCommandFlags)_theObject.Channel;
         }
         set
         {
            _theObject.Channel = (Leadtools.ImageProcessing.Color.HistogramCommandFlags)value;
         }
      }
      string IHistogramCommand.ToString()
      {
         return _theObject.ToString();
      }
      FendeNo.IRasterCommand IHistogramCommand.RasterCommand
      {
         get
         {
            return new FendeNo.RasterCommand(TheObject);
         }
      }

   }
}
