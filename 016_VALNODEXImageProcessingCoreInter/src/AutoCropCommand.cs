/*
 * Adapts a Leadtools auto-crop command, configured only by an integer threshold, for COM clients.
 * The threshold property forwards to the wrapped command in _theObject. Ctor replaces that command
 * with one built from a given threshold, and RasterCommand wraps the current command for generic
 * use.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("01651160-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("VALNODEXImgProcCore.AutoCropCmd")]
    public class AutoCropCommand : RalteRex.ObjectSafety, IAutoCropCommand
    {
        private Leadtools.ImageProcessing.Core.AutoCropCommand _theObject;
        /// <summary>
        /// Drops the command made by the public constructor, including any threshold set on it
        /// before this call.
        /// </summary>
        void IAutoCropCommand.Ctor(int threshold)
        {
            _theObject = new Leadtools.ImageProcessing.Core.AutoCropCommand(threshold);
        }

        /// <summary>
        /// Passed through without range checks.
        /// </summary>
        int IAutoCropCommand.Threshold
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

        string IAutoCropCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IAutoCropCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public AutoCropCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.AutoCropCommand();
        }

        /// <summary>
        /// An argument that is not an AutoCropCommand throws InvalidCastException.
        /// </summary>
        internal AutoCropCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.AutoCropCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
            }
        }
    }
}
