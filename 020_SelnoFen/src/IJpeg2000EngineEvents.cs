/*
 * Declares the two callbacks an engine raises while saving and loading images. Both receive
 * progress details, the Stream or file name involved and the RasterImage, and each has a ref
 * cancel flag that a handler can set to stop the operation.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using PelbeTix;
using RalteRex;

namespace SelnoFen
{
    [ComVisible(true),Guid("01650395-B1BA-11CE-ABC6-F5B2E79D9E3F"), 
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJpeg2000EngineEvents
    {
        /// <summary>
        /// Because cancel is passed by ref, a value the handler assigns is written back to the
        /// caller. The pair offset and offsetValid travel together, with the flag qualifying the
        /// offset.
        /// </summary>
        [DispId(1)]
        void OnSaveImage(int length, int lines, int row, ref Boolean cancel, int pageCount, int page, int offset, Boolean offsetValid, Stream stream, string fileName, RasterImage image);
        /// <summary>
        /// Tile and tileValid, like offset and offsetValid, pair a value with a flag stating
        /// whether that value applies.
        /// </summary>
        [DispId(2)]
        void OnLoadImage(int length, int lines, int row, CodecsLoadImageFlags flags, CodecsImageInfo info, ref Boolean cancel, Rectangle tile, Boolean tileValid, int offsetCount, int offset, Boolean offsetValid, Stream stream, string fileName, int pageCount, int imagePage, int page, RasterImage image);
   }
}
