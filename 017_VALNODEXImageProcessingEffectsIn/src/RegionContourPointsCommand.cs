/*
 * Wraps a region contour points command for COM clients. XForm and Flags are the inputs. Points
 * and PointsCount expose the wrapped command's point array. XForm converts between
 * RalteRex.RasterRegionXForm and the library type, with null kept as null both ways. Flags cross
 * as an enum cast by numeric value.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingEffectsInterop
{
   [ComVisible(true)]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("VALNODEXImgProcEffects.RegionContourPtsCmd")]
   [Guid("016511B8-B1BA-11CE-ABC6-F5B2E79D9E3F")]

   public class  RegionContourPointsCommand: 
      RalteRex.ObjectSafety,
      IRegionContourPointsCommand
   {
      Leadtools.ImageProcessing.Effects.RegionContourPointsCommand _theObject;

      public RegionContourPointsCommand()
      {
         this._theObject = new Leadtools.ImageProcessing.Effects.RegionContourPointsCommand();
      }

      internal RegionContourPointsCommand(object theObject)
      {
         this._theObject = (Leadtools.ImageProcessing.Effects.RegionContourPointsCommand) theObject;
      }

      public virtual object TheObject
      {
         get
         {
            return _theObject;
         }
         internal set
         {
            _theObject = (Leadtools.ImageProcessing.Effects.RegionContourPointsCommand) value;
         }
      }

      #region IRegionContourPointsCommand Members

      /// <summary>
      /// A null xForm is passed to the library as null; otherwise its TheObject must be a library
      /// RasterRegionXForm.
      /// </summary>
      void IRegionContourPointsCommand.Ctor (RalteRex.RasterRegionXForm xForm)
      {
		   _theObject = new Leadtools.ImageProcessing.Effects.RegionContourPointsCommand ( xForm == null ? null : (Leadtools.RasterRegionXForm)xForm.TheObject );
	   }

	   /// <summary>
	   /// Each read wraps the wrapped command's current Points in a new RalteRex.Points; no copy is
	   /// held here.
	   /// </summary>
	   RalteRex.IPointsIndexProperty IRegionContourPointsCommand.Points
      {
		   get
		   {
             return new RalteRex.Points(_theObject.Points);
         }
	   }

	   RalteRex.RasterRegionXForm IRegionContourPointsCommand.XForm
      {
		   get
		   {
		        // Returns null when no transform is set, so clients can test for it; otherwise a
		        // new wrapper is built per read.
		        if (_theObject.XForm == null)
                     return null;
                  return new RalteRex.RasterRegionXForm(_theObject.XForm);
         }
		   set
		   {
             _theObject.XForm = value == null ? null : (Leadtools.RasterRegionXForm)value.TheObject;
         }
	   }

	   /// <summary>
	   /// The two RegionContourPointsCommandFlags enums are mapped by numeric value and must keep
	   /// matching members.
	   /// </summary>
	   VALNODEXImageProcessingEffectsInterop.RegionContourPointsCommandFlags IRegionContourPointsCommand.Flags
      {
		   get
		   {
             return (VALNODEXImageProcessingEffectsInterop.RegionContourPointsCommandFlags)_theObject.Flags;
         }
		   set
		   {
             _theObject.Flags = (Leadtools.ImageProcessing.Effects.RegionContourPointsCommandFlags) value;
         }
	   }

	   string IRegionContourPointsCommand.ToString()
      {
		   return _theObject.ToString();
	   }

	   /// <summary>
	   /// Reads the array length directly rather than going through the Points wrapper.
	   /// </summary>
	   int IRegionContourPointsCommand.PointsCount
      {
		   get
		   {
		     return _theObject.Points.Length;
         }
	   }

	   FendeNo.IRasterCommand IRegionContourPointsCommand.RasterCommand
      {
		   get
		   {
            return new FendeNo.RasterCommand(TheObject);
         }
	   }
      #endregion
   }
}
