/*
 * Wraps the Leadtools TransformationParameters returned by
 * CoreUtilities.GetTransformationParameters, so COM clients can read and write its scale, angle
 * and translation values. Each of the five Int32 properties reads or writes the same member of the
 * held object. The parameterless constructor leaves _theObject null, so only instances built from
 * a Leadtools result carry values.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingCoreInterop
{
   [
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcCore.TransfParams"),
   Guid("01651169-B1BA-11CE-ABC6-F5B2E79D9E3F")
   ]
	public class TransformationParameters: RalteRex.ObjectSafety, VALNODEXImageProcessingCoreInterop.ITransformationParameters
   {
      /// <summary>
      /// Has no access modifier, so it is private by C# default; it is set only by the internal
      /// constructor and the TheObject setter.
      /// </summary>
      Leadtools.ImageProcessing.Core.TransformationParameters _theObject;
		
		public TransformationParameters( )
		{
		}

      internal TransformationParameters(object theObject)
      {
         // Called with the result of the static helper; a value of another type fails the cast.
         _theObject = (Leadtools.ImageProcessing.Core.TransformationParameters)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Core.TransformationParameters)value;
         }
      }

      Int32 ITransformationParameters.YScale
      {
         get 
         { 
            return _theObject.YScale;
         }

         set 
         {
            _theObject.YScale = value;
         }
      }

      Int32 ITransformationParameters.XScale
      {
         get 
         { 
            return _theObject.XScale;
         }

         set 
         {
            _theObject.XScale = value;
         }
      }

      Int32 ITransformationParameters.Angle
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

      Int32 ITransformationParameters.YTranslation
      {
         get 
         { 
            return _theObject.YTranslation;
         }

         set 
         {
            _theObject.YTranslation = value;
         }

      }
      Int32 ITransformationParameters.XTranslation
      {
         get 
         { 
            return _theObject.XTranslation;
         }

         set 
         {
            _theObject.XTranslation = value;
         }
      }
   }
}
