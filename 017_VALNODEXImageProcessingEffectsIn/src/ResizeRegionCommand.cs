/*
 * Wraps a resize region command for COM clients. Dimension and AsFrame pass through as-is. The
 * resize type crosses between this assembly's ResizeRegionCommandType and the library's enum by
 * numeric cast in both directions. Ctor sets all three at once, and the properties change them one
 * at a time on the wrapped command.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.ResizeRegionCmd")]
   [Guid("016511BA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  ResizeRegionCommand: 
      RalteRex.ObjectSafety,
      IResizeRegionCommand
   {
      Leadtools.ImageProcessing.Effects.ResizeRegionCommand _theObject;

      public ResizeRegionCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.ResizeRegionCommand();
      }

      /// <summary>
      /// Wraps an existing command for code in this assembly; an object of another type throws
      /// InvalidCastException.
      /// </summary>
      internal ResizeRegionCommand(object theObject)
      {
         this._theObject = (Leadtools.ImageProcessing.Effects.ResizeRegionCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.ResizeRegionCommand) value;
         }
      }

      #region IResizeRegionCommand Members

      /// <summary>
      /// Despite its name, flags is the ResizeRegionCommandType, cast by numeric value. The
      /// previous wrapped command and its settings are discarded.
      /// </summary>
      void IResizeRegionCommand.Ctor (int dimension, VALNODEXImageProcessingEffectsInterop.ResizeRegionCommandType flags, bool asFrame)
      {
		   _theObject = new Leadtools.ImageProcessing.Effects.ResizeRegionCommand ( dimension, (Leadtools.ImageProcessing.Effects.ResizeRegionCommandType)flags, asFrame);
	   }

	   /// <summary>
	   /// Both enums must keep matching numeric values; a value with no defined member passes
	   /// through unchecked.
	   /// </summary>
	   VALNODEXImageProcessingEffectsInterop.ResizeRegionCommandType IResizeRegionCommand.Type
      {
		   get
		   {
		     return (VALNODEXImageProcessingEffectsInterop.ResizeRegionCommandType)_theObject.Type;
         }
		   set
		   {
             _theObject.Type = (Leadtools.ImageProcessing.Effects.ResizeRegionCommandType) value;
         }
	   }

	   bool IResizeRegionCommand.AsFrame
      {
		   get
		   {
		     return _theObject.AsFrame;
         }
		   set
		   {
             _theObject.AsFrame = value;
         }
	   }

	   int IResizeRegionCommand.Dimension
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

	   string IResizeRegionCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   FendeNo.IRasterCommand IResizeRegionCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
