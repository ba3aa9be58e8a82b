/*
 * Wraps the Leadtools direction edge statistical command for COM clients. A single inner command
 * is built by default at creation or rebuilt by Ctor from a dimension, threshold, angle, edge
 * color and background color. The int properties forward directly. The two color properties unwrap
 * RalteRex.RasterColor.TheObject on write and wrap the inner color in a new RalteRex.RasterColor
 * on read. RasterCommand passes the inner command on to a generic RasterCommand wrapper.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("016511A3-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.DirEdgeStatisticCmd")]
   [ComVisible(true)]
    public class DirectionEdgeStatisticalCommand : ObjectSafety, IDirectionEdgeStatisticalCommand
    {
		Leadtools.ImageProcessing.Effects.DirectionEdgeStatisticalCommand _theObject;

        public DirectionEdgeStatisticalCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.DirectionEdgeStatisticalCommand();
        }

        internal DirectionEdgeStatisticalCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.DirectionEdgeStatisticalCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.DirectionEdgeStatisticalCommand) value;
            }
        }

		#region IDirectionEdgeStatisticalCommand Members

        /// <summary>
        /// Argument order matters here, because edge color comes before background color. Both
        /// colors are unwrapped through TheObject without a null test, and any settings made before
        /// the call are replaced.
        /// </summary>
        void IDirectionEdgeStatisticalCommand.Ctor(int dimension, int threshold, int angle, RalteRex.RasterColor edgeColor, RalteRex.RasterColor backGroundColor)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.DirectionEdgeStatisticalCommand(
				dimension,
				threshold,
				angle,
                (Leadtools.RasterColor)edgeColor.TheObject,
                (Leadtools.RasterColor)backGroundColor.TheObject);
		}

        /// <summary>
        /// Each read gives a new wrapper built from the inner background color. A write stores the
        /// color unwrapped from the argument.
        /// </summary>
        RalteRex.RasterColor IDirectionEdgeStatisticalCommand.BackGroundColor
		{
			get
			{
                return new RalteRex.RasterColor(_theObject.BackGroundColor);
			}
			set
			{
                _theObject.BackGroundColor = (Leadtools.RasterColor)value.TheObject;
			}
		}

        RalteRex.RasterColor IDirectionEdgeStatisticalCommand.EdgeColor
		{
			get
			{
                return new RalteRex.RasterColor(_theObject.EdgeColor);
			}
			set
			{
                _theObject.EdgeColor = (Leadtools.RasterColor)value.TheObject;
			}
		}

		/// <summary>
		/// Passed through unchanged, so any range rule for the angle comes from the inner command,
		/// not from this wrapper.
		/// </summary>
		int IDirectionEdgeStatisticalCommand.Angle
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

		int IDirectionEdgeStatisticalCommand.Threshold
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

		int IDirectionEdgeStatisticalCommand.Dimension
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

		string IDirectionEdgeStatisticalCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IDirectionEdgeStatisticalCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
