/*
 * Wraps a motion blur command for COM clients. The dimension, angle and one-direction flag live
 * only in the wrapped command, and this class keeps no copy of them. A client creates the object,
 * calls Ctor or sets the properties, and then reads RasterCommand, which wraps whatever TheObject
 * returns at that moment.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ProgId("VALNODEXImgProcEffects.MotionBlurCmd")]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("016511B2-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  MotionBlurCommand: 
      RalteRex.ObjectSafety,
      IMotionBlurCommand
   {
      Leadtools.ImageProcessing.Effects.MotionBlurCommand _theObject;

      public MotionBlurCommand()
      {
         _theObject = new Leadtools.ImageProcessing.Effects.MotionBlurCommand();
      }

      /// <summary>
      /// Wraps an existing command for code in this assembly; the cast throws InvalidCastException
      /// for any other type.
      /// </summary>
      internal MotionBlurCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.MotionBlurCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.MotionBlurCommand) value;
         }
      }

      #region IMotionBlurCommand Members

      /// <summary>
      /// Builds a fresh wrapped command from all three values and discards the old one, so call it
      /// before adjusting single properties.
      /// </summary>
      void IMotionBlurCommand.Ctor (int dim, int angle, bool uniDirection)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.MotionBlurCommand ( dim, angle, uniDirection );
	   }

	   bool IMotionBlurCommand.UniDirection
      {
		   get
		   {
		      return _theObject.UniDirection;
         }
		   set
		   {
		      _theObject.UniDirection = value;
         }
	   }

	   int IMotionBlurCommand.Angle
      {
		   get
		   {
             return _theObject.Angle;
         }
		   set
		   {
             _theObject.Angle = value;
         }
	   }

	   int IMotionBlurCommand.Dimension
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

	   string IMotionBlurCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   /// <summary>
	   /// A new wrapper is built on each read. Because TheObject is virtual, a subclass override
	   /// decides which object it receives.
	   /// </summary>
	   FendeNo.IRasterCommand IMotionBlurCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }

      #endregion
   }
}
