/*
 * Holds the input and output arrays for the static Leadtools CoreUtilities helpers and exposes
 * them to COM clients. A client sizes an array with a *Count setter and reaches its entries
 * through the matching index property. It then calls a method that reads the stored arrays.
 * GetTransformationParameters uses the reference and transformed points.
 * GetRegistrationMarksCenterMass uses the mark points and keeps its result for CenterMassPoints.
 * CountLookupTableColors uses the lookup table, while IsRegistrationMark needs only its arguments.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using RalteRex;

namespace VALNODEXImageProcessingCoreInterop
{
   [
   ComVisible(true),
   ClassInterface(ClassInterfaceType.None),
   ProgId("VALNODEXImgProcCore.CoreUtil"),
   Guid("01651168-B1BA-11CE-ABC6-F5B2E79D9E3F")
   ]
	public class CoreUtilities : RalteRex.ObjectSafety, ICoreUtilities
   {
      private Leadtools.ImageProcessing.Core.CoreUtilities _theObject;
      /// <summary>
      /// Read by GetTransformationParameters as its first point set; it is replaced wholesale
      /// whenever ReferencePointsCount is set.
      /// </summary>
      private System.Drawing.Point[] _referencePoints;
      private System.Drawing.Point[] _transformedPoints;
      private System.Drawing.Point[] _markPoints;
      /// <summary>
      /// Written only by GetRegistrationMarksCenterMass; CenterMassPointsCount has no setter, so
      /// this length always comes from that call's result.
      /// </summary>
      private System.Drawing.Point[] _centerMassPoints;
      private Leadtools.RasterColor[] _lookupTable;
		
		/// <summary>
		/// Leaves _theObject null; the helper calls below are static and do not read it.
		/// </summary>
		public CoreUtilities( )
		{
		}

      internal CoreUtilities(object theObject)
      {
         _theObject = (Leadtools.ImageProcessing.Core.CoreUtilities)theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Core.CoreUtilities)value;
         }
      }

      TransformationParameters ICoreUtilities.GetTransformationParameters(RasterImage image)
      {
         System.Drawing.Point[] pts1 = _referencePoints;
         System.Drawing.Point[] pts2 = _transformedPoints;

         // The static helper gets the stored reference and transformed arrays as they stand, and a
         // null image is passed on as null. The Leadtools result is wrapped in this assembly's
         // TransformationParameters.
         return new VALNODEXImageProcessingCoreInterop.TransformationParameters(Leadtools.ImageProcessing.Core.CoreUtilities.GetTransformationParameters((image == null) ? null : (Leadtools.RasterImage) image.TheObject, pts1, pts2));
      }

      Boolean ICoreUtilities.IsRegistrationMark(RasterImage image, RegistrationMarkCommandType type, Int32 minScale, Int32 maxScale, Int32 width, Int32 height)
      {
         // Both enum casts keep the numeric value, so the interop enum has to match the Leadtools
         // one in its numbers.
         return Leadtools.ImageProcessing.Core.CoreUtilities.IsRegistrationMark((image == null) ? null : (Leadtools.RasterImage)image.TheObject, (Leadtools.ImageProcessing.Core.RegistrationMarkCommandType)type, minScale, maxScale, width, height);
      }


      void ICoreUtilities.GetRegistrationMarksCenterMass(RalteRex.RasterImage image)
      {
         // Overwrites any previous center-of-mass result; if _markPoints was never sized, it is
         // passed as null.
         this._centerMassPoints = Leadtools.ImageProcessing.Core.CoreUtilities.GetRegistrationMarksCenterMass((image == null) ? null : (Leadtools.RasterImage)image.TheObject, this._markPoints);
      }

      CountLookupTableColorsResult ICoreUtilities.CountLookupTableColors(CountLookupTableColorsType type)
      {
         // Counts over whatever _lookupTable holds at call time, so set LookupTableCount and the
         // entries first. The Leadtools result is wrapped for COM.
         return new CountLookupTableColorsResult(Leadtools.ImageProcessing.Core.CoreUtilities.CountLookupTableColors(_lookupTable, (Leadtools.ImageProcessing.Core.CountLookupTableColorsType)type));
      }
           
      IPointsIndexProperty ICoreUtilities.ReferencePoints
      {
         get 
         {
            try
            {
               return new RalteRex.Points(this._referencePoints);
            }
            catch (System.ArgumentException e)
            {
               // The new exception carries only the message of the one thrown while building the
               // index property.
               throw new ArgumentException(e.Message);
            }
         }
      }

      Int32 ICoreUtilities.ReferencePointsCount
      {
         get
         {
            // An array that was never sized reads as 0 instead of failing.
            return (this._referencePoints == null) ? 0 : this._referencePoints.Length;
         }
         set
         {
            // Allocates a fresh array of default (0,0) points and drops any entries set before.
            // For example, 3 gives three (0,0) points, and a negative count throws
            // OverflowException.
            this._referencePoints = new System.Drawing.Point[value];
         }
      }
           
      IPointsIndexProperty ICoreUtilities.TransformedPoints
      {
         get 
         {
            try
            {
               return new RalteRex.Points(this._transformedPoints);
            }
            catch (System.ArgumentException e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      Int32 ICoreUtilities.TransformedPointsCount
      {
         get
         {
            return (this._transformedPoints == null) ? 0 : this._transformedPoints.Length;
         }
         set
         {
            this._transformedPoints = new System.Drawing.Point[value];
         }
      }

      IPointsIndexProperty ICoreUtilities.MarkPoints
      {
         get 
         {
            try
            {
               return new RalteRex.Points(this._markPoints);
            }
            catch (System.ArgumentException e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      Int32 ICoreUtilities.MarkPointsCount
      {
         get
         {
            return (this._markPoints == null) ? 0 : this._markPoints.Length;
         }
         set
         {
            this._markPoints = new System.Drawing.Point[value];
         }
      }

      IPointsIndexProperty ICoreUtilities.CenterMassPoints
      {
         get 
         {
            try
            {
               return new RalteRex.Points(this._centerMassPoints);
            }
            catch (System.ArgumentException e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      Int32 ICoreUtilities.CenterMassPointsCount
      {
         get
         {
            return (this._centerMassPoints == null) ? 0 : this._centerMassPoints.Length;
         }
      }

      IRasterColorIndexProperty ICoreUtilities.LookupTable
      {
         get 
         {
            try
            {
               return new RalteRex.RasterColorIndexProperty(this._lookupTable);
            }
            catch (System.ArgumentException e)
            {
               throw new ArgumentException(e.Message);
            }
         }
      }

      Int32 ICoreUtilities.LookupTableCount
      {
         get
         {
            return (this._lookupTable == null) ? 0 : this._lookupTable.Length;
         }
         set
         {
            this._lookupTable = new Leadtools.RasterColor[value];
         }
      }

}
}
