/*
 * Adapts a Leadtools gray-colorizing command for COM clients. Its input is an array of
 * ColorizeGrayCommandData entries, sized by GrayColorsCount and reached through a
 * ColorizeGrayCommandDataIndexProperty over the wrapped command's array. Its output is
 * DestinationImage. There is no Ctor member, so setup runs through the public constructor and
 * these properties.
 */
namespace VALNODEXImageProcessingCoreInterop
{
    using System;
    using System.Runtime.InteropServices;
    using RalteRex;

    [Guid("01651165-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ProgId("VALNODEXImgProcCore.ClrizeGrayCmd")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ColorizeGrayCommand : RalteRex.ObjectSafety, IColorizeGrayCommand
    {
        private Leadtools.ImageProcessing.Core.ColorizeGrayCommand _theObject;
        IColorizeGrayCommandDataIndexProperty IColorizeGrayCommand.GrayColors
        {
            get
            {
                return new ColorizeGrayCommandDataIndexProperty(_theObject.GrayColors);
            }
        }

        /// <summary>
        /// Returns null rather than a wrapper while the wrapped command has no destination image.
        /// </summary>
        RalteRex.RasterImage IColorizeGrayCommand.DestinationImage
        {
            get
            {
                if(_theObject.DestinationImage == null)
                {
                    return null;
                }

                return new RalteRex.RasterImage(_theObject.DestinationImage);
            }
        }

        string IColorizeGrayCommand.ToString()
        {
            return _theObject.ToString();
        }

        /// <summary>
        /// Setting replaces GrayColors with a new array of default entries of that length, dropping
        /// earlier entries. A negative count throws OverflowException.
        /// </summary>
        int IColorizeGrayCommand.GrayColorsCount
        {
            get
            {
                return _theObject.GrayColors.Length;
            }
            set
            {
                _theObject.GrayColors = new Leadtools.ImageProcessing.Core.ColorizeGrayCommandData[value];
            }
        }

        /// <summary>
        /// Built anew on each read from the command TheObject currently holds.
        /// </summary>
        FendeNo.IRasterCommand IColorizeGrayCommand.RasterCommand
        {
            get
            {
                return new FendeNo.RasterCommand(this.TheObject);
            }
        }

        public ColorizeGrayCommand()
        {
            _theObject = new Leadtools.ImageProcessing.Core.ColorizeGrayCommand();
        }

        internal ColorizeGrayCommand(object theObject)
        {
            _theObject = (Leadtools.ImageProcessing.Core.ColorizeGrayCommand)theObject;
        }

        public virtual object TheObject
        {
            get
            {
                return _theObject;
            }
            internal set
            {
                _theObject = (Leadtools.ImageProcessing.Core.ColorizeGrayCommand)value;
            }
        }
    }
}
