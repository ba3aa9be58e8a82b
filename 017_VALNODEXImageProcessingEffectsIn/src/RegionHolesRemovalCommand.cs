/*
 * Wraps a region holes removal command. It has no settings: the interface has no Ctor, so the
 * parameterless constructor is the only way to configure it. ToString and RasterCommand are passed
 * through to the wrapped command.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.RegionHolesRemovalCmd")]
   [Guid("016511B9-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  RegionHolesRemovalCommand: 
      RalteRex.ObjectSafety,
      IRegionHolesRemovalCommand
   {
      Leadtools.ImageProcessing.Effects.RegionHolesRemovalCommand _theObject;

      public RegionHolesRemovalCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.RegionHolesRemovalCommand();
      }

      /// <summary>
      /// Wraps an existing command for code in this assembly; any other type fails the cast.
      /// </summary>
      internal RegionHolesRemovalCommand(object theObject)
      {
         this._theObject = (Leadtools.ImageProcessing.Effects.RegionHolesRemovalCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.RegionHolesRemovalCommand) value;
         }
      }

      #region IRegionHolesRemovalCommand Members


	   string IRegionHolesRemovalCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   /// <summary>
	   /// A new wrapper is built on each read from TheObject.
	   /// </summary>
	   FendeNo.IRasterCommand IRegionHolesRemovalCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
