/*
 * Wraps a sharpen command for COM clients. The sharpness value is stored only in the wrapped
 * command, either through Ctor or the Sharpness property. RasterCommand then wraps the configured
 * command.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.SharpenCmd")]
   [Guid("016511BB-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  SharpenCommand: 
      RalteRex.ObjectSafety,
      ISharpenCommand
   {
      Leadtools.ImageProcessing.Effects.SharpenCommand _theObject;

      public SharpenCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.SharpenCommand();
      }

      /// <summary>
      /// Wraps an existing command for code in this assembly; any other type throws
      /// InvalidCastException.
      /// </summary>
      internal SharpenCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.SharpenCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.SharpenCommand) value;
         }
      }

      #region ISharpenCommand Members

       /// <summary>
       /// Replaces the wrapped command, so earlier settings on the old one are lost.
       /// </summary>
       void ISharpenCommand.Ctor (int sharpness)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.SharpenCommand ( sharpness );
	   }

	   int ISharpenCommand.Sharpness
      {
		   get
		   {
             return _theObject.Sharpness;
         }
		   set
		   {
             _theObject.Sharpness = value;
         }
	   }

	   string ISharpenCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   /// <summary>
	   /// Builds a new wrapper on every read from the current TheObject.
	   /// </summary>
	   FendeNo.IRasterCommand ISharpenCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
