/*
 * Exposes the Leadtools average command to COM through IAverageCommand. It wraps one inner command
 * whose Dimension is the only setting passed through. Ctor rebuilds the inner command from a
 * dimension, and RasterCommand hands it to a generic RasterCommand wrapper.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("0165119C-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.AverageCmd")]
   [ComVisible(true)]
    public class AverageCommand : ObjectSafety, IAverageCommand
    {
		Leadtools.ImageProcessing.Effects.AverageCommand _theObject;

        public AverageCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.AverageCommand();
        }

        /// <summary>
        /// Wraps an inner command that already exists. A failed cast throws InvalidCastException,
        /// and null leaves the wrapper with no inner command.
        /// </summary>
        internal AverageCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.AverageCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.AverageCommand) value;
            }
        }

		#region IAverageCommand Members

		/// <summary>
		/// Replaces the inner command. The dimension is passed on unchecked, so any range rules are
		/// those of the inner command.
		/// </summary>
		void IAverageCommand.Ctor(int dimension)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.AverageCommand(dimension);
		}


		int IAverageCommand.Dimension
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

		string IAverageCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IAverageCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
