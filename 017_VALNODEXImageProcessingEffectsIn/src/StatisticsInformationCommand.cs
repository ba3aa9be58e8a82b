/*
 * Wraps a statistics information command for COM clients. Channel, Start and End are the inputs,
 * and the channel crosses between FendeNo.RasterColorChannel and the library enum by numeric cast.
 * Percent, the pixel counts and the value statistics are read-only pass-throughs that this class
 * neither computes nor caches. Each read returns whatever the wrapped command currently holds.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.StatisticsInfoCmd")]
   [Guid("016511BF-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  StatisticsInformationCommand: 
      RalteRex.ObjectSafety,
      IStatisticsInformationCommand
   {
      Leadtools.ImageProcessing.Effects.StatisticsInformationCommand _theObject;

      public StatisticsInformationCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.StatisticsInformationCommand();
      }


      /// <summary>
      /// Wraps an existing command for code in this assembly; an object of another type throws
      /// InvalidCastException.
      /// </summary>
      internal StatisticsInformationCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.StatisticsInformationCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.StatisticsInformationCommand) value;
         }
      }

      #region IStatisticsInformationCommand Members

      /// <summary>
      /// Builds a new wrapped command from channel, start and end, in that order. The channel is
      /// cast by numeric value, so both channel enums must keep matching members. Results held by
      /// the old command are lost.
      /// </summary>
      void IStatisticsInformationCommand.Ctor (FendeNo.RasterColorChannel channel, int start, int end)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.StatisticsInformationCommand ( (Leadtools.ImageProcessing.RasterColorChannel)channel, start, end );
	   }

	   /// <summary>
	   /// Passed straight to the wrapped command; this class checks neither bound nor whether Start
	   /// is at most End.
	   /// </summary>
	   int IStatisticsInformationCommand.End
      {
		   get
		   {
             return _theObject.End;
         }
		   set
		   {
             _theObject.End = value;
         }
	   }

	   int IStatisticsInformationCommand.Start
      {
		   get
		   {
             return _theObject.Start;
         }
		   set
		   {
             _theObject.Start = value;
         }
	   }

	   /// <summary>
	   /// Cast by numeric value in both directions; a value with no defined member is passed on
	   /// unchecked.
	   /// </summary>
	   FendeNo.RasterColorChannel IStatisticsInformationCommand.Channel
      {
		   get
		   {
             return (FendeNo.RasterColorChannel) _theObject.Channel;
         }
		   set
		   {
             _theObject.Channel = (Leadtools.ImageProcessing.RasterColorChannel) value;
         }
	   }

	   /// <summary>
	   /// This and the results below have no setters, so clients can only read them; they are
	   /// forwarded without conversion.
	   /// </summary>
	   double IStatisticsInformationCommand.Percent
      {
		   get
		   {
		     return _theObject.Percent;
         }
	   }

	   int IStatisticsInformationCommand.TotalPixelCount
      {
		   get
		   {
		     return _theObject.TotalPixelCount;
         }
	   }

	   int IStatisticsInformationCommand.PixelCount
      {
		   get
		   {
		     return _theObject.PixelCount;
         }
	   }

	   int IStatisticsInformationCommand.Minimum
      {
		   get
		   {
		     return _theObject.Minimum;
         }
	   }

	   int IStatisticsInformationCommand.Maximum
      {
		   get
		   {
            return _theObject.Maximum;
         }
	   }

	   int IStatisticsInformationCommand.Median
      {
		   get
		   {
            return _theObject.Median;
         }
	   }

	   double IStatisticsInformationCommand.Mean
      {
		   get
		   {
            return _theObject.Mean;
         }
	   }

	   double IStatisticsInformationCommand.StandardDeviation
      {
		   get
		   {
            return _theObject.StandardDeviation;
         }
	   }

	   string IStatisticsInformationCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   FendeNo.IRasterCommand IStatisticsInformationCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
