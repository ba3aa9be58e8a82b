/*
 * Wraps an oilify command for COM clients. It holds one wrapped command and passes the dimension,
 * ToString and RasterCommand through to it. Clients set the dimension through Ctor or the property
 * before reading RasterCommand.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.OilifyCmd")]
   [Guid("016511B5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  OilifyCommand: 
      RalteRex.ObjectSafety,
      IOilifyCommand
   {
      Leadtools.ImageProcessing.Effects.OilifyCommand _theObject;

      public OilifyCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.OilifyCommand();
      }

      /// <summary>
      /// Wraps an existing command for code in this assembly; any other type fails the cast.
      /// </summary>
      internal OilifyCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.OilifyCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.OilifyCommand) value;
         }
      }

      #region IOilifyCommand Members

      /// <summary>
      /// Replaces the wrapped command, so a Dimension set earlier on the old one is lost.
      /// </summary>
      void IOilifyCommand.Ctor (int dimension)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.OilifyCommand ( dimension );
	   }

	   int IOilifyCommand.Dimension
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

	   string IOilifyCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   FendeNo.IRasterCommand IOilifyCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
