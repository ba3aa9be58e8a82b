/*
 * Exposes the canvas command to IDispatch callers. The full Ctor takes the canvas image,
 * transparency, emboss, both offsets, tile offset and flags, one argument per property.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNODEXImageProcessingSpecialEffectsInterop
{
    [Guid("016501D5-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICanvasCommand
    {
        [DispIdAttribute(1)]void Ctor(RalteRex.RasterImage canvasImage, Int32 transparency, Int32 emboss, Int32 xOffset, Int32 yOffset, Int32 tileOffset, CanvasCommandFlags flags);
        /// <summary>
        /// The short overload takes only the image, transparency and emboss, under DispId 2 so it
        /// stays distinct from the full form.
        /// </summary>
        [DispIdAttribute(2)]void Ctor(RalteRex.RasterImage canvasImage, Int32 transparency, Int32 emboss);
        [DispIdAttribute(4)]CanvasCommandFlags Flags {get; set;}
        [DispIdAttribute(5)]Int32 TileOffset {get; set;}
        [DispIdAttribute(6)]Int32 YOffset {get; set;}
        [DispIdAttribute(7)]Int32 XOffset {get; set;}
        [DispIdAttribute(8)]Int32 Emboss {get; set;}
        [DispIdAttribute(9)]Int32 Transparency {get; set;}
        [DispIdAttribute(10)]RalteRex.RasterImage CanvasImage {get; set;}
        [DispIdAttribute(11)]new String ToString();
        [DispIdAttribute(12)]FendeNo.IRasterCommand RasterCommand {get;}
   }
}
