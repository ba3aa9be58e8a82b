/*
 * Adapts a Leadtools command that applies transformation parameters for COM clients: x and y
 * translation, angle, and x and y scale, all integers. Each property forwards straight to the
 * same-named property of the wrapped command in _theObject. There are no range checks here, so the
 * limits are whatever the library enforces. The flags enum is cast between the interop and library
 * types and keeps its numeric value. Clients either set properties one by one on the default
 * command from the parameterless constructor, or call Ctor to build a command from all six values
 * at once.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None leaves IApplyTransformationParametersCommand as the only COM
    /// surface, hence the explicit member implementations. The Guid and ProgId form the registered
    /// identity.
    /// </summary>
    [ProgId("VALNODEXImgProcCore.ApplyTransfParamsCmd")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0165115E-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    public class ApplyTransformationParametersCommand : RalteRex.ObjectSafety, IApplyTransformationParametersCommand
    {
        private Leadtools.ImageProcessing.Core.ApplyTransformationParametersCommand _theObject;
        /// <summary>
        /// Replaces the wrapped command entirely, so any property set earlier on this wrapper is
        /// lost. The argument order is translations, angle, scales, then flags.
        /// </summary>
        void IApplyTransformationParametersCommand.Ctor(int xTranslation, int yTranslation, int angle, int xScale, int yScale, VALNODEXImageProcessingCoreInterop.ApplyTransformationParametersCommandFlags flags)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyTransformationParametersCommand(xTranslation, yTranslation, angle, xScale, yScale, (Leadtools.ImageProcessing.Core.ApplyTransformationParametersCommandFlags)flags);
        }

        VALNODEXImageProcessingCoreInterop.ApplyTransformationParametersCommandFlags IApplyTransformationParametersCommand.Flags
        {
            get
            {
                return (VALNODEXImageProcessingCoreInterop.ApplyTransformationParametersCommandFlags)_theObject.Flags;
            }
            set
            {
                _theObject.Flags = (Leadtools.ImageProcessing.Core.ApplyTransformationParametersCommandFlags)value;
            }
        }

        int IApplyTransformationParametersCommand.YScale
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

        int IApplyTransformationParametersCommand.XScale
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

        int IApplyTransformationParametersCommand.Angle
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

        int IApplyTransformationParametersCommand.YTranslation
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

        int IApplyTransformationParametersCommand.XTranslation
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

        string IApplyTransformationParametersCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Gives a generic command wrapper, built on each read from the command TheObject holds at
        /// that moment, so read it after Ctor.
        /// </summary>
        FendeNo.IRasterCommand IApplyTransformationParametersCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public ApplyTransformationParametersCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ApplyTransformationParametersCommand();
        }

        /// <summary>
        /// Wraps a library command created elsewhere in this assembly; other types throw
        /// InvalidCastException.
        /// </summary>
        internal ApplyTransformationParametersCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ApplyTransformationParametersCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ApplyTransformationParametersCommand)value;
            }
        }
    }
}
