/*
 * Wraps a Leadtools CorrelationCommand for COM, forwarding the step, threshold, image and point
 * members to one held instance. Points is sized with PointsCount and reached through the Points
 * index property. Ctor rebuilds the command from a correlation image, steps and threshold,
 * carrying over the current point array. NumberOfPoints is read-only and comes from the Leadtools
 * object. RasterCommand passes the held object on as a FendeNo.IRasterCommand.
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
	ProgId("VALNODEXImgProcCore.CorrelationCmd"),
	Guid("0165116B-B1BA-11CE-ABC6-F5B2E79D9E3F")
	]
	public class CorrelationCommand : RalteRex.ObjectSafety, ICorrelationCommand
	{
      private Leadtools.ImageProcessing.Core.CorrelationCommand _theObject;
		
		public CorrelationCommand()
		{
         this._theObject = new Leadtools.ImageProcessing.Core.CorrelationCommand();
		}

		internal CorrelationCommand(object theObject)
		{
         this._theObject = (Leadtools.ImageProcessing.Core.CorrelationCommand)theObject;
		}

		public virtual object TheObject
		{
			get
			{
				return _theObject;
			}
			internal set
			{
				_theObject = (Leadtools.ImageProcessing.Core.CorrelationCommand)value;
			}
		}

		void ICorrelationCommand.Ctor(RalteRex.RasterImage correlationImage, Int32 xStep, Int32 yStep, Int32 threshold)
		{
			// Taken before the replacement so that the point array sized through PointsCount
			// survives Ctor.
			System.Drawing.Point[] pts = _theObject.Points;

			_theObject= new Leadtools.ImageProcessing.Core.CorrelationCommand(
				correlationImage==null?null:(Leadtools.RasterImage)correlationImage.TheObject, pts, xStep, yStep, threshold);
		}

		Int32 ICorrelationCommand.Threshold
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

		Int32 ICorrelationCommand.YStep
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

		Int32 ICorrelationCommand.XStep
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

		Int32 ICorrelationCommand.NumberOfPoints
		{
			get
			{
				return _theObject.NumberOfPoints;
			}
		}

		IPointsIndexProperty ICorrelationCommand.Points
		{
			get
			{
				return new RalteRex.Points(_theObject.Points);
			}
		}

		RalteRex.RasterImage ICorrelationCommand.CorrelationImage
		{
			get
			{
				// Builds a new RasterImage around whatever the command holds, including when no
				// image has been set.
				return new RasterImage(_theObject.CorrelationImage);
			}
			set
			{
				// Stores the Leadtools image inside the wrapper, or null when value is null.
				_theObject.CorrelationImage = (value==null)?null:(Leadtools.RasterImage)value.TheObject;
			}
		}

		String ICorrelationCommand.ToString()
		{
			return _theObject.ToString();
		}

		//Array properties
		Int32 ICorrelationCommand.PointsCount
		{
			get 
			{
				return _theObject.Points.Length;
			}
			set 
			{
				// Replaces the command's point array with a new one of value default (0,0) points,
				// discarding the previous entries; a negative value throws OverflowException.
				_theObject.Points = new System.Drawing.Point[value];
			}
		}

		FendeNo.IRasterCommand ICorrelationCommand.RasterCommand
			{ get { return new FendeNo.RasterCommand( this.TheObject); } }

	}

}
