/*
 * Adapts a Leadtools command that finds an auto-crop rectangle from a threshold, for COM clients.
 * The threshold forwards read-write to the wrapped command in _theObject. Rectangle is read-only
 * and converts the library's result into a RalteRex.Rectangle on each read. Ctor swaps in a
 * command built from a threshold, and RasterCommand wraps the current command.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("01651161-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXImgProcCore.AutoCropRectCmd")]
    public class AutoCropRectangleCommand : RalteRex.ObjectSafety, IAutoCropRectangleCommand
    {
        private Leadtools.ImageProcessing.Core.AutoCropRectangleCommand _theObject;
        /// <summary>
        /// Replaces the wrapped command, discarding any threshold set before.
        /// </summary>
        void IAutoCropRectangleCommand.Ctor(int threshold)
        {
            _theObject = new Leadtools.ImageProcessing.Core.AutoCropRectangleCommand(threshold);
        }

        /// <summary>
        /// Converted by RalteRex.Rectangle.FromRectangle on every read, so it reflects the wrapped
        /// command's value at that moment. Clients cannot set it.
        /// </summary>
        RalteRex.Rectangle IAutoCropRectangleCommand.Rectangle
        {
            get
            {
                return RalteRex.Rectangle.FromRectangle(_theObject.Rectangle);
            }
        }

        int IAutoCropRectangleCommand.Threshold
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

        string IAutoCropRectangleCommand.ToString()
        {
            return _theObject.ToString();
        }

        FendeNo.IRasterCommand IAutoCropRectangleCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public AutoCropRectangleCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.AutoCropRectangleCommand();
        }

        /// <summary>
        /// A wrong type throws InvalidCastException.
        /// </summary>
        internal AutoCropRectangleCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.AutoCropRectangleCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.AutoCropRectangleCommand)value;
            }
        }
    }
}
