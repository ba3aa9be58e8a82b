/*
 * Describes a raster image by size, bit depth, DPI, file type and frame count. It also carries RGB
 * and dirty flags and an optional minimum and maximum real colour. ComputeMeanDeri returns a
 * MeanDeri for a rectangle or ellipse, taking rescale slope and intercept and a signedness flag.
 */
using System;
using de.syriRia.Common.Drawing;

namespace de.syriRia.Common
{
    public interface IImageData
    {
        UInt32 BitsProPixel { get; set; }
        float DPIX { get; set; }
        float DPIY { get; set; }
        DocumentType FileType { get; set; }
        UInt32 Height { get; set; }
        Boolean IsDataNull { get; }
        Boolean IsDirty { get; set; }
        Boolean IsRGB { get; set; }
        UInt32 NumberOfFrames { get; set; }
        Boolean OneFrameAtATime {get;}
        UInt32 Width { get; set; }

        UInt32? MinRealColour { get; set; }
        UInt32? MaxRealColour { get; set; }

        MeanDeri ComputeMeanDeri(
            System.Drawing.Rectangle rect,
            bool isEllipse,
            bool isPixelRect,
            double rescaleSlope,
            double rescaleIntercept,
            bool isSigned);
    }
}
