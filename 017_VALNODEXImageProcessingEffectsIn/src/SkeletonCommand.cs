/*
 * Wraps a skeleton command for COM clients. Its single threshold setting is held in the wrapped
 * command and set through Ctor or Threshold. RasterCommand exposes the configured command to
 * consumers that take an IRasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.SkeletonCmd")]
   [Guid("016511BC-B1BA-11CE-ABC6-F5B2E79D9E3F")]

   public class  SkeletonCommand: 
      RalteRex.ObjectSafety,
      ISkeletonCommand
   {
      Leadtools.ImageProcessing.Effects.SkeletonCommand _theObject;

      public SkeletonCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.SkeletonCommand();
      }

      /// <summary>
      /// Wraps an existing command for code in this assembly; an object of another type throws
      /// InvalidCastException.
      /// </summary>
      internal SkeletonCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.SkeletonCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.SkeletonCommand) value;
         }
      }

      #region ISkeletonCommand Members

      /// <summary>
      /// Discards the current wrapped command and builds a new one with the given threshold.
      /// </summary>
      void ISkeletonCommand.Ctor (int threshold)
      {
		   _theObject = new Leadtools.ImageProcessing.Effects.SkeletonCommand ( threshold );
	   }

	   int ISkeletonCommand.Threshold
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

	   string ISkeletonCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   /// <summary>
	   /// Builds a new wrapper each read around TheObject, so read it after calling Ctor.
	   /// </summary>
	   FendeNo.IRasterCommand ISkeletonCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
