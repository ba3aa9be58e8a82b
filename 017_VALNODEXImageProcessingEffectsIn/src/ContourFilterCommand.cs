/*
 * Exposes the Leadtools contour filter command to COM through IContourFilterCommand, wrapping a
 * single inner command. Creation builds a default, and Ctor rebuilds it from a threshold, delta
 * direction, maximum error and filter type. The matching properties read and write the inner
 * command. The type is carried as this namespace's ContourFilterCommandType and cast by value to
 * the Leadtools enum.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("016511A0-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.ContourFilterCmd")]
   [ComVisible(true)]
    public class ContourFilterCommand : ObjectSafety, IContourFilterCommand
    {
		Leadtools.ImageProcessing.Effects.ContourFilterCommand _theObject;

        public ContourFilterCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.ContourFilterCommand();
        }

        /// <summary>
        /// Wraps an inner command that already exists. Any object that is not a Leadtools
        /// ContourFilterCommand makes the cast throw InvalidCastException.
        /// </summary>
        internal ContourFilterCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.ContourFilterCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.ContourFilterCommand) value;
            }
        }

		#region IContourFilterCommand Members

		/// <summary>
		/// Replaces the inner command and drops earlier property settings, so call it before
		/// adjusting individual properties.
		/// </summary>
		void IContourFilterCommand.Ctor(int threshold, int deltaDirection, int maximumError, ContourFilterCommandType type)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.ContourFilterCommand(threshold, deltaDirection, maximumError, (Leadtools.ImageProcessing.Effects.ContourFilterCommandType)type);
		}

		/// <summary>
		/// Cast both ways by underlying value, so the local enum's numbering must line up with the
		/// Leadtools one.
		/// </summary>
		ContourFilterCommandType IContourFilterCommand.Type
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.ContourFilterCommandType)_theObject.Type;
			}
			set
			{
				_theObject.Type = (Leadtools.ImageProcessing.Effects.ContourFilterCommandType)value;
			}
		}

		int IContourFilterCommand.MaximumError
		{
			get
			{
				return _theObject.MaximumError;
			}
			set
			{
				_theObject.MaximumError = value;
			}
		}

		int IContourFilterCommand.DeltaDirection
		{
			get
			{
				return _theObject.DeltaDirection;
			}
			set
			{
				_theObject.DeltaDirection = value;
			}
		}

		int IContourFilterCommand.Threshold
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

		string IContourFilterCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IContourFilterCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
