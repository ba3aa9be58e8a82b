/*
 * Exposes the Leadtools deinterlace command to COM, where its only setting is a flags value. The
 * parameterless constructor builds a default inner command, and Ctor rebuilds it from flags. The
 * Flags property reads and writes the inner command's flags, casting by value between this
 * namespace's DeinterlaceCommandFlags and the Leadtools enum. RasterCommand hands the inner
 * command to a generic RasterCommand wrapper.
 */
using System;
using System.Runtime.InteropServices;

using RalteRex;
using FendeNo;

namespace VALNODEXImageProcessingEffectsInterop
{
   [Guid("016511A2-B1BA-11CE-ABC6-F5B2E79D9E3F"), ClassInterface(ClassInterfaceType.None), ProgId("VALNODEXImgProcEffects.DeinterlaceCmd")]
   [ComVisible(true)]
    public class DeinterlaceCommand : ObjectSafety, IDeinterlaceCommand
    {
		Leadtools.ImageProcessing.Effects.DeinterlaceCommand _theObject;

        public DeinterlaceCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Effects.DeinterlaceCommand();
        }

        internal DeinterlaceCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Effects.DeinterlaceCommand)theObject;
        }

        /// <summary>
        /// Lets other wrappers reach the inner command. The setter is internal and casts, so only
        /// code in this assembly can swap the inner command.
        /// </summary>
        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Effects.DeinterlaceCommand) value;
            }
        }

		#region IDeinterlaceCommand Members

		/// <summary>
		/// Replaces the inner command. Flags are cast unchecked, so combined bits pass through as
		/// given.
		/// </summary>
		void IDeinterlaceCommand.Ctor(DeinterlaceCommandFlags flags)
		{
            _theObject = new Leadtools.ImageProcessing.Effects.DeinterlaceCommand((Leadtools.ImageProcessing.Effects.DeinterlaceCommandFlags)flags);
		}

		DeinterlaceCommandFlags IDeinterlaceCommand.Flags
		{
			get
			{
				return (VALNODEXImageProcessingEffectsInterop.DeinterlaceCommandFlags)_theObject.Flags;
			}
			set
			{
				_theObject.Flags = (Leadtools.ImageProcessing.Effects.DeinterlaceCommandFlags)value;
			}
		}

		string IDeinterlaceCommand.ToString()
		{
			return _theObject.ToString();
		}

		#endregion

		#region IRasterCommand Members

		FendeNo.IRasterCommand IDeinterlaceCommand.RasterCommand
		{
			get
			{
				return new RasterCommand(TheObject);
			}
		}

		#endregion
	}
}
