/*
 * Exposes a picturize command that uses a single thumbnail image, with cell size and lightness
 * factor stored in the wrapped command. The thumbnail crosses the boundary as a
 * RalteRex.RasterImage. It is unwrapped through TheObject on the way in, and a new wrapper is
 * built on the way out. Null is carried through in both directions, so "no thumbnail" stays null
 * on either side.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.PicturizeSingleCmd")]
   [Guid("016511B7-B1BA-11CE-ABC6-F5B2E79D9E3F")]

   public class  PicturizeSingleCommand: 
      RalteRex.ObjectSafety,
      IPicturizeSingleCommand
   {
      Leadtools.ImageProcessing.Effects.PicturizeSingleCommand _theObject;

      public PicturizeSingleCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.PicturizeSingleCommand();
      }

      internal PicturizeSingleCommand(object theObject)
      {
         this._theObject = (Leadtools.ImageProcessing.Effects.PicturizeSingleCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.PicturizeSingleCommand) value;
         }
      }

      #region IPicturizeSingleCommand Members

      /// <summary>
      /// A null thumbImage reaches the library constructor as null; otherwise its TheObject must be
      /// a library RasterImage. The old wrapped command is replaced.
      /// </summary>
      void IPicturizeSingleCommand.Ctor (RalteRex.RasterImage thumbImage, int cellWidth, int cellHeight, int lightnessFactor)
      {
		   _theObject = new Leadtools.ImageProcessing.Effects.PicturizeSingleCommand ( thumbImage == null? null:(Leadtools.RasterImage)thumbImage.TheObject, cellWidth, cellHeight, lightnessFactor );
	   }

	   int IPicturizeSingleCommand.LightnessFactor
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

	   int IPicturizeSingleCommand.CellHeight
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

	   int IPicturizeSingleCommand.CellWidth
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

	   /// <summary>
	   /// Returns null when the wrapped command has no thumbnail. Otherwise each read creates a new
	   /// RalteRex.RasterImage, so two reads return different wrapper objects.
	   /// </summary>
	   RalteRex.RasterImage IPicturizeSingleCommand.ThumbImage
      {
		   get
		   {
		       if (_theObject.ThumbImage == null)
                   return null;

               return new RalteRex.RasterImage(_theObject.ThumbImage);
         }
		   // Null clears the thumbnail; any other value is unwrapped through TheObject and cast.
		   set
		   {
             _theObject.ThumbImage = value == null ? null : (Leadtools.RasterImage)value.TheObject;
         }
	   }

	   string IPicturizeSingleCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   FendeNo.IRasterCommand IPicturizeSingleCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
