/*
 * Wraps a smooth edges command for COM clients. Amount and threshold are kept only in the wrapped
 * command. Ctor sets both at once, and the properties read or change them individually.
 * RasterCommand then passes the configured command on.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.SmoothEdgesCmd")]
   [Guid("016511BD-B1BA-11CE-ABC6-F5B2E79D9E3F")]

   public class  SmoothEdgesCommand: 
      RalteRex.ObjectSafety,
      ISmoothEdgesCommand
   {
      Leadtools.ImageProcessing.Effects.SmoothEdgesCommand _theObject;

      public SmoothEdgesCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.SmoothEdgesCommand();
      }

      /// <summary>
      /// Wraps an existing command for code in this assembly; any other type fails the cast.
      /// </summary>
      internal SmoothEdgesCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.SmoothEdgesCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.SmoothEdgesCommand) value;
         }
      }

      #region ISmoothEdgesCommand Members

      /// <summary>
      /// Argument order is amount, then threshold, matching the library constructor. The previous
      /// command is replaced.
      /// </summary>
      void ISmoothEdgesCommand.Ctor (int amount, int threshold)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.SmoothEdgesCommand ( amount, threshold );
	   }

	   int ISmoothEdgesCommand.Threshold
      {
		   get
		   {
             return _theObject.Threshold;
         }
		   set
		   {
             _theObject.Threshold = value;
         }
	   }

	   int ISmoothEdgesCommand.Amount
      {
		   get
		   {
		    return _theObject.Amount;
         }
		   set
		   {
             _theObject.Amount = value;
         }
	   }

	   string ISmoothEdgesCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   /// <summary>
	   /// Each read creates a new wrapper around the current TheObject.
	   /// </summary>
	   FendeNo.IRasterCommand ISmoothEdgesCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
