/*
 * Wraps an offset command for COM clients and converts types at the boundary. The shifts pass
 * through as plain integers. The command type crosses by enum cast. The back color is unwrapped
 * from RalteRex.RasterColor.TheObject on the way in and rewrapped in a new RalteRex.RasterColor on
 * the way out.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.OffsetCmd")]
   [Guid("016511B4-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  OffsetCommand: 
      RalteRex.ObjectSafety,
      IOffsetCommand
   {
      Leadtools.ImageProcessing.Effects.OffsetCommand _theObject;

      public OffsetCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Effects.OffsetCommand();
      }

      internal OffsetCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.OffsetCommand) theObject;
      }

      public virtual Object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.OffsetCommand) value;
         }
      }

      #region IOffsetCommand Members

      /// <summary>
      /// backColor must be non-null and must wrap a library RasterColor, or the cast throws. The
      /// type argument is converted by numeric value.
      /// </summary>
      void IOffsetCommand.Ctor (int horizontalShift, int verticalShift, RalteRex.RasterColor backColor, VALNODEXImageProcessingEffectsInterop.OffsetCommandType type)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.OffsetCommand ( horizontalShift, verticalShift, (Leadtools.RasterColor)backColor.TheObject, (Leadtools.ImageProcessing.Effects.OffsetCommandType)type);
	   }

	   /// <summary>
	   /// Both casts map enums by their numeric values, so the two OffsetCommandType enums must
	   /// keep matching member values; an undefined value is passed on unchecked.
	   /// </summary>
	   VALNODEXImageProcessingEffectsInterop.OffsetCommandType IOffsetCommand.Type
      {
		   get
		   {
		     return (VALNODEXImageProcessingEffectsInterop.OffsetCommandType)_theObject.Type;
         }
		   set
		   {
             _theObject.Type = (Leadtools.ImageProcessing.Effects.OffsetCommandType) value;
         }
	   }

	   /// <summary>
	   /// The getter builds a new RalteRex.RasterColor on each read. The setter needs a non-null
	   /// value whose TheObject is a library RasterColor.
	   /// </summary>
	   RalteRex.RasterColor IOffsetCommand.BackColor
      {
		   get
		   {
		      return new RalteRex.RasterColor(_theObject.BackColor);
         }
		   set
		   {
             _theObject.BackColor = (Leadtools.RasterColor) value.TheObject;
         }
	   }

	   int IOffsetCommand.VerticalShift
      {
		   get
		   {
             return _theObject.VerticalShift;
         }
		   set
		   {
             _theObject.VerticalShift = value;
         }
	   }

	   int IOffsetCommand.HorizontalShift
      {
		   get
		   {
             return _theObject.HorizontalShift;
         }
		   set
		   {
             _theObject.HorizontalShift = value;
         }
	   }

	   string IOffsetCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   FendeNo.IRasterCommand IOffsetCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
