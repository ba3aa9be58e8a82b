/*
 * Wraps a Leadtools CorrelationListCommand for COM with one held instance. Besides the step,
 * threshold and image settings, it holds two arrays, Points and ListIndex. Each array is sized
 * through its *Count setter and reached through an index property. Ctor rebuilds the command from
 * new steps and threshold, passing the current Points and ListIndex arrays into the new object.
 * The correlation image is not among those arguments, so set CorrelationImage after Ctor.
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
	ProgId("VALNODEXImgProcCore.CorrelationLstCmd"),
	Guid("0165116C-B1BA-11CE-ABC6-F5B2E79D9E3F")
	]
	public class CorrelationListCommand : RalteRex.ObjectSafety,
      ICorrelationListCommand
	{
      private Leadtools.ImageProcessing.Core.CorrelationListCommand _theObject;
		
		public CorrelationListCommand( )
		{
         _theObject = new Leadtools.ImageProcessing.Core.CorrelationListCommand( );
		}

		internal CorrelationListCommand(object theObject)
		{
         _theObject = (Leadtools.ImageProcessing.Core.CorrelationListCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.CorrelationListCommand)value;
			}
		}

		void ICorrelationListCommand.Ctor(Int32 xStep, Int32 yStep, Int32 threshold)
		{
         // Reads both arrays from the object being replaced, so a PointsCount or ListIndexCount
         // set earlier carries over.
         _theObject = new Leadtools.ImageProcessing.Core.CorrelationListCommand(_theObject.Points, 
            _theObject.ListIndex, 
            xStep, 
            yStep, 
            threshold);
		}

		Int32 ICorrelationListCommand.Threshold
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

		Int32 ICorrelationListCommand.YStep
		{
			get 
			{
				return _theObject.YStep;
			}
			set 
			{
				_theObject.YStep = value;
			}
		}

		Int32 ICorrelationListCommand.XStep
		{
			get 
			{
				return _theObject.XStep;
			}
			set 
			{
				_theObject.XStep = value;
			}
		}

      int ICorrelationListCommand.NumberOfPoints
      {
         get { return _theObject.NumberOfPoints; }
      }

		RalteRex.IInt32IndexProperty ICorrelationListCommand.ListIndex
		{
			get
			{
				// A new index property is built over the command's current ListIndex array on each
				// read.
				return new RalteRex.Int32IndexProperty(_theObject.ListIndex); 
			}
		}

		IPointsIndexProperty ICorrelationListCommand.Points
		{
			get
			{
				return new RalteRex.Points(_theObject.Points); 
			}
		}

		String ICorrelationListCommand.ToString()
		{
			return _theObject.ToString();
		}

		//Array properties
		Int32 ICorrelationListCommand.PointsCount
		{
			get 
			{
				return _theObject.Points.Length;
			}
			set 
			{
				// Value default (0,0) points replace the old array, so earlier entries are gone.
				_theObject.Points = new System.Drawing.Point[value];
			}
		}

		Int32 ICorrelationListCommand.ListIndexCount
		{
			get 
			{
				return _theObject.ListIndex.Length;
			}
			set 
			{
				// Replaces ListIndex with value zeros and drops earlier entries. For example, 4
				// gives {0,0,0,0}, and a negative value throws OverflowException.
				_theObject.ListIndex = new Int32[value];
			}
		}
		
		FendeNo.IRasterCommand ICorrelationListCommand.RasterCommand
			{ get { return new FendeNo.RasterCommand( this.TheObject); } }
      RalteRex.RasterImage ICorrelationListCommand.CorrelationImage
      {
         get
         {
            return new RasterImage(_theObject.CorrelationImage);
         }
         set
         {
            // A null image is passed as null; otherwise the Leadtools image inside the wrapper is
            // stored.
            _theObject.CorrelationImage = (value == null) ? null : (Leadtools.RasterImage)value.TheObject;
         }
      }
   }

}
