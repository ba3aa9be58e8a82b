/*
 * Gives COM clients an object information command. Weighted is the only setting. Roundness, Angle
 * and CenterOfMass are read-only and come from the wrapped command on every read. The wrapper
 * caches nothing, so each value is whatever the wrapped command holds when it is read.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.ObjInfoCmd")]
   [Guid("016511B3-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public class  ObjectInformationCommand: 
      RalteRex.ObjectSafety,
      IObjectInformationCommand
   {
      Leadtools.ImageProcessing.Effects.ObjectInformationCommand _theObject;

      public ObjectInformationCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.ObjectInformationCommand();
      }


      internal ObjectInformationCommand(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Effects.ObjectInformationCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.ObjectInformationCommand) value;
         }
      }


      #region IObjectInformationCommand Members

      /// <summary>
      /// Swaps in a new wrapped command built with the given flag; the old command and any values
      /// read from it are dropped.
      /// </summary>
      void IObjectInformationCommand.Ctor (bool weighted)
      {
		   _theObject= new Leadtools.ImageProcessing.Effects.ObjectInformationCommand ( weighted );
	   }

	   bool IObjectInformationCommand.Weighted
      {
		   get
		   {
             return _theObject.Weighted;
         }
		   set
		   {
             _theObject.Weighted = value;
         }
	   }

	   int IObjectInformationCommand.Roundness
      {
		   get
		   {
             return _theObject.Roundness;
         }
	   }

	   int IObjectInformationCommand.Angle
      {
		   get
		   {
             return _theObject.Angle;
         }
	   }

	   /// <summary>
	   /// Converts the library point through RalteRex.Point.FromPoint on every read instead of
	   /// storing a converted copy.
	   /// </summary>
	   RalteRex.Point IObjectInformationCommand.CenterOfMass
      {
		   get
		   {
		    return RalteRex.Point.FromPoint(_theObject.CenterOfMass);
         }
	   }

	   /// <summary>
	   /// This is an explicit interface method: the class does not override ToString, so a call
	   /// through a class reference does not reach this forwarding version.
	   /// </summary>
	   string IObjectInformationCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   FendeNo.IRasterCommand IObjectInformationCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
