/*
 * Wraps the Leadtools add-noise command for COM. A default inner command is built at creation,
 * Ctor swaps in one built from a range and a channel, and Range and Channel pass through to it.
 * Channel values cross between the FendeNo and Leadtools RasterColorChannel enums by numeric cast.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("01651199-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.AddNoiseCmd")]
   [ComVisible(true)]
   public class AddNoiseCommand : ObjectSafety, IAddNoiseCommand
   {
		Leadtools.ImageProcessing.Effects.AddNoiseCommand _theObject;

		public AddNoiseCommand()
		{
            _theObject = new Leadtools.ImageProcessing.Effects.AddNoiseCommand();
		}

        internal AddNoiseCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.AddNoiseCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.AddNoiseCommand) value;
            }
        }

		#region IAddNoiseCommand Members

        /// <summary>
        /// Builds a new inner command and discards earlier property changes. The enum cast keeps
        /// the numeric value unchecked, so a value with no matching Leadtools member still passes
        /// through.
        /// </summary>
        void IAddNoiseCommand.Ctor(int range, FendeNo.RasterColorChannel channel)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.AddNoiseCommand(range, (Leadtools.ImageProcessing.RasterColorChannel)channel);
		}

        /// <summary>
        /// Both directions cast by underlying value, so the two enums must number their members
        /// alike.
        /// </summary>
        FendeNo.RasterColorChannel IAddNoiseCommand.Channel
        {
            get
            {
                return  (FendeNo.RasterColorChannel)_theObject.Channel ;
            }
            set
            {
                _theObject.Channel = (Leadtools.ImageProcessing.RasterColorChannel)value;
            }
        }

		int IAddNoiseCommand.Range
		{
			get
			{
				return _theObject.Range;
			}
			set
			{
				_theObject.Range = value;
			}
		}

		string IAddNoiseCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IAddNoiseCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
