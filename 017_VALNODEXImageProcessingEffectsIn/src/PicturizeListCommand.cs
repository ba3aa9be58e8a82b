/*
 * Exposes a picturize-list command to COM clients. Cell width, cell height and lightness factor
 * are stored only in the wrapped command: each property reads or writes it directly, and Ctor
 * rebuilds it with all three at once. RasterCommand then wraps the configured command for whatever
 * consumes it.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.PicturizeLstCmd")]
   [Guid("016511B6-B1BA-11CE-ABC6-F5B2E79D9E3F")]

   public class  PicturizeListCommand: 
      RalteRex.ObjectSafety,
      IPicturizeListCommand
   {
      Leadtools.ImageProcessing.Effects.PicturizeListCommand _theObject;

      public PicturizeListCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.PicturizeListCommand();
      }

      /// <summary>
      /// Wraps an existing command for code in this assembly; an object of another type throws
      /// InvalidCastException.
      /// </summary>
      internal PicturizeListCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.PicturizeListCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.PicturizeListCommand) value;
         }
      }

      #region IPicturizeListCommand Members

      /// <summary>
      /// Arguments go to the library constructor in the same order: width, height, lightness
      /// factor. The previous wrapped command and its settings are discarded.
      /// </summary>
      void IPicturizeListCommand.Ctor (int cellWidth, int cellHeight, int lightnessFactor)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.PicturizeListCommand ( cellWidth, cellHeight, lightnessFactor );
	   }

	   int IPicturizeListCommand.LightnessFactor
      {
		   get
		   {
             return _theObject.LightnessFactor;
         }
		   set
		   {
             _theObject.LightnessFactor = value;
         }

	   }

	   int IPicturizeListCommand.CellHeight
      {
		   get
		   {
             return _theObject.CellHeight;
         }
		   set
		   {
             _theObject.CellHeight = value;
         }
	   }

	   int IPicturizeListCommand.CellWidth
      {
		   get
		   {
             return _theObject.CellWidth;
         }
		   set
		   {
             _theObject.CellWidth = value;
         }

      }

	   string IPicturizeListCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   /// <summary>
	   /// Wraps TheObject afresh on each read, so read it after any Ctor call to get the current
	   /// command.
	   /// </summary>
	   FendeNo.IRasterCommand IPicturizeListCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
