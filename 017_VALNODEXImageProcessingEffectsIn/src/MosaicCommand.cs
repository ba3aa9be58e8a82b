/*
 * Exposes a mosaic effect command to COM clients by holding one wrapped library command and
 * passing each interface member through to it. COM activation runs the parameterless constructor,
 * so clients supply the dimension afterwards through Ctor or the Dimension property and then read
 * RasterCommand to pass the configured command on.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   /// <summary>
   /// ClassInterfaceType.None gives COM no class interface, so clients reach members only through
   /// IMosaicCommand; the ProgId and Guid are the registered identity that existing clients look
   /// up.
   /// </summary>
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.Mosaommand")]
   [Guid("016511B1-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  MosaicCommand: 
      RalteRex.ObjectSafety,
      IMosaicCommand
   {
      Leadtools.ImageProcessing.Effects.MosaicCommand _theObject;

      public MosaicCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.MosaicCommand();
      }

      /// <summary>
      /// Used by code in this assembly to wrap an existing command; an object of another type
      /// throws InvalidCastException here.
      /// </summary>
      internal MosaicCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.MosaicCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.MosaicCommand) value;
         }
      }

      #region IMosaicCommand Members

       /// <summary>
       /// Replaces the wrapped command with a new one, so any Dimension set before this call is
       /// lost.
       /// </summary>
       void IMosaicCommand.Ctor (int dimension)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.MosaicCommand ( dimension );
	   }

	   int IMosaicCommand.Dimension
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

	   string IMosaicCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   FendeNo.IRasterCommand IMosaicCommand.RasterCommand
      {
		   get
		   {

            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
