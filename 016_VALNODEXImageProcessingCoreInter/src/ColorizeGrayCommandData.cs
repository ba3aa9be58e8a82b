/*
 * Adapts one Leadtools colorize-gray entry, a color paired with an integer threshold, for COM
 * clients. The library stores the color as a Leadtools.RasterColor. Ctor and the Color setter
 * therefore unwrap a RalteRex.RasterColor through its TheObject, and the getter wraps the stored
 * color anew on each read.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;

    [ProgId("VALNODEXImgProcCore.ClrizeGrayCmdData")]
    [Guid("01651164-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ColorizeGrayCommandData : RalteRex.ObjectSafety, IColorizeGrayCommandData
    {
        private Leadtools.ImageProcessing.Core.ColorizeGrayCommandData _theObject;
        /// <summary>
        /// A null color throws NullReferenceException on TheObject. The call replaces the entry
        /// made by the public constructor.
        /// </summary>
        void IColorizeGrayCommandData.Ctor(RalteRex.RasterColor color, int threshold)
        {
            _theObject = new Leadtools.ImageProcessing.Core.ColorizeGrayCommandData((Leadtools.RasterColor)color.TheObject, threshold);
        }

        int IColorizeGrayCommandData.Threshold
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

        RalteRex.RasterColor IColorizeGrayCommandData.Color
        {
            get
            {
                return new RalteRex.RasterColor(_theObject.Color);
            }
            // A null value throws NullReferenceException. Only the unwrapped library color is
            // kept, not the wrapper.
            set
            {
                _theObject.Color = (Leadtools.RasterColor)value.TheObject;
            }
        }

        string IColorizeGrayCommandData.ToString()
        {
            return _theObject.ToString();
        }

        public ColorizeGrayCommandData()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ColorizeGrayCommandData();
        }

        /// <summary>
        /// A wrong type throws InvalidCastException.
        /// </summary>
        internal ColorizeGrayCommandData(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ColorizeGrayCommandData)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ColorizeGrayCommandData)value;
            }
        }
    }
}
