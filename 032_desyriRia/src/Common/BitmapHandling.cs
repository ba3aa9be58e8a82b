using System;
using System.Text;
using System.Runtime.InteropServices;

namespace de.syriRia.Common
{
    /// <summary>
    /// Static P/Invoke surface over mdBitmapHandling2.dll plus a few convenience overloads. Every
    /// import uses the default marshalling. A bool crosses as a 4-byte Win32 BOOL, and a char
    /// crosses as a single ANSI byte. Arrays of blittable element types are pinned only for the
    /// length of one call, so the native side must not keep their addresses after it returns. None
    /// of the imports pass an array length, so each native routine trusts the width, height, frame
    /// and size arguments. An array shorter than those numbers imply is not caught on the managed
    /// side.
    /// </summary>
    public static class BitmapHandling
    {
        #region 16/8-Bit-Bitmap handling DLL imports 
        /// <summary>
        /// Extracts the RAW data of an uncompressed byte array, corrects sign if neccessary and inverts if neccessary. For Optimization 
        /// reduces the range of export values. Memory allocation of uint[] has to be managed externally
        /// </summary>
        /// <param name="pixeldata">The byte array to be extracted</param>
        /// <param name="bitmapBytes">The number of bytes in the raw data (size of pixeldata array)</param>
        /// <param name="result">The result array with the already allocated - with size of bitmapBytes/2</param>
        /// <param name="width">The width of the bitmap</param>
        /// <param name="height">The height of the bitmap</param>
        /// <param name="bitsallocated">Bits allocated in data - must be 8 or 16!</param>
        /// <param name="bitsstored">Bits stored in data</param>
        /// <param name="highbit">The highest bit in data</param>
        /// <param name="isSigned">Flag for signed/unsigned data</param>
        /// <param name="switchBytes">Flag whether bytes of each pixel should be switched</param>
        /// <param name="NumberofFrames">The number of frames of the data</param>
        /// <param name="samplesPerPixel">The number of samples per pixel (1 for MONOCHROME or 3 for RGB)</param>
        /// <param name="planarConfiguration">The value of planar configuration (0=RGBRGBRGB; 1=RRRGGGBBB; 2=GGGRRRBBB; 3=BBBRRRGGG) - 
        /// only used for 16-Bit data. If unknown, set 0.
        /// For input with 24-Bit and no Planar Configuration = 0, result will be 888RRRGGGBBB</param>
        /// <param name="startframe">The start frame, number 0..NumberofFrames to extract</param>
        /// <param name="pal">indexed colors of palette colors or NULL if grayscale</param>
        /// <param name="palLength">Number of entries in pal</param>
        /// <param name="palStartValue">First index in palette, where pal[0] belongs to, default = 0</param>
        /// <returns>1 if successful</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawUint(byte[] pixeldata, int bitmapBytes, uint[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel,
          int planarConfiguration, uint startframe, uint[] pal, uint palLength, int palStartValue);

        /// <summary>
        /// Extracts the RAW data of an uncompressed byte array, corrects sign if neccessary and inverts if neccessary. 
        /// Memory allocation of ushort[] has to be managed externally
        /// </summary>
        /// <param name="pixeldata">The byte array to be extracted</param>
        /// <param name="bitmapBytes">The number of bytes in the raw data (size of pixeldata array)</param>
        /// <param name="result">The result array with the already allocated - with size of bitmapBytes/2</param>
        /// <param name="width">The width of the bitmap</param>
        /// <param name="height">The height of the bitmap</param>
        /// <param name="bitsallocated">Bits allocated in data - must be 8 or 16!</param>
        /// <param name="bitsstored">Bits stored in data</param>
        /// <param name="highbit">The highest bit in data</param>
        /// <param name="isSigned">Flag for signed/unsigned data</param>
        /// <param name="switchBytes">Flag whether bytes of each pixel should be switched</param>
        /// <param name="NumberofFrames">The number of frames of the data</param>
        /// <param name="samplesPerPixel">The number of samples per pixel (1 for MONOCHROME or 3 for RGB)</param>
        /// <param name="planarConfiguration">The value of planar configuration (0=RGBRGBRGB; 1=RRRGGGBBB; 2=GGGRRRBBB; 3=BBBRRRGGG) - 
        /// only used for 16-Bit data. If unknown, set 0.
        /// For input with 24-Bit and no Planar Configuration = 0, result will be 888RRRGGGBBB</param>
        /// <param name="startframe">The start frame, number 0..NumberofFrames to extract</param>
        /// <returns>1 if successful</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawUshort(byte[] pixeldata, int bitmapBytes, ushort[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel,
          int planarConfiguration, uint startframe);

        /// <summary>
        /// Extracts the RAW data of an uncompressed byte array, corrects sign if neccessary and inverts if neccessary. 
        /// Memory allocation of byte[] has to be managed externally
        /// </summary>
        /// <param name="pixeldata">The byte array to be extracted</param>
        /// <param name="bitmapBytes">The number of bytes in the raw data (size of pixeldata array)</param>
        /// <param name="result">The result array with the already allocated - with size of bitmapBytes/2</param>
        /// <param name="width">The width of the bitmap</param>
        /// <param name="height">The height of the bitmap</param>
        /// <param name="bitsallocated">Bits allocated in data - must be 8 or 16!</param>
        /// <param name="bitsstored">Bits stored in data</param>
        /// <param name="highbit">The highest bit in data</param>
        /// <param name="isSigned">Flag for signed/unsigned data</param>
        /// <param name="switchBytes">Flag whether bytes of each pixel should be switched</param>
        /// <param name="NumberofFrames">The number of frames of the data</param>
        /// <param name="samplesPerPixel">The number of samples per pixel (1 for MONOCHROME or 3 for RGB)</param>
        /// <param name="planarConfiguration">The value of planar configuration (0=RGBRGBRGB; 1=RRRGGGBBB; 2=GGGRRRBBB; 3=BBBRRRGGG) - 
        /// only used for 16-Bit data. If unknown, set 0.
        /// For input with 24-Bit and no Planar Configuration = 0, result will be 888RRRGGGBBB</param>
        /// <param name="startframe">The start frame, number 0..NumberofFrames to extract</param>
        /// <returns>1 if successful</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawByte(byte[] pixeldata, int bitmapBytes, byte[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel,
          int planarConfiguration, uint startframe);

        /// <summary>
        /// Rotates RAW-Data and returns rotated RAW-Data
        /// </summary>
        /// <param name="rawData">The rawPixelData as uint[] to rotate. rawData needs to be deallocated outside this method.</param>
        /// <param name="width">Width of rawData-Object</param>
        /// <param name="height">Height of rawData-Object</param>
        /// <param name="numberOfFrames">Number of frames in rawData images</param>
        /// <returns>0 on error</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataStartPlus90Uint(uint[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// Rotates RAW-Data and returns rotated RAW-Data
        /// </summary>
        /// <param name="rawData">The rawPixelData as ushort[] to rotate. rawData needs to be deallocated outside this method.</param>
        /// <param name="width">Width of rawData-Object</param>
        /// <param name="height">Height of rawData-Object</param>
        /// <param name="numberOfFrames">Number of frames in rawData images</param>
        /// <returns>0 on error</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataStartPlus90Ushort(ushort[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// Rotates RAW-Data and returns rotated RAW-Data
        /// </summary>
        /// <param name="rawData">The rawPixelData as byte[] to rotate. rawData needs to be deallocated outside this method.</param>
        /// <param name="width">Width of rawData-Object</param>
        /// <param name="height">Height of rawData-Object</param>
        /// <param name="numberOfFrames">Number of frames in rawData images</param>
        /// <returns>0 on error</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataStartPlus90Byte(byte[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// Rotates RAW-Data and returns rotated RAW-Data
        /// </summary>
        /// <param name="rawData">The rawPixelData as uint[] to rotate. rawData needs to be deallocated outside this method.</param>
        /// <param name="width">Width of rawData-Object</param>
        /// <param name="height">Height of rawData-Object</param>
        /// <param name="numberOfFrames">Number of frames in rawData images</param>
        /// <returns>0 on error</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataStartPlus270Uint(uint[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// Rotates RAW-Data and returns rotated RAW-Data
        /// </summary>
        /// <param name="rawData">The rawPixelData as ushort[] to rotate. rawData needs to be deallocated outside this method.</param>
        /// <param name="width">Width of rawData-Object</param>
        /// <param name="height">Height of rawData-Object</param>
        /// <param name="numberOfFrames">Number of frames in rawData images</param>
        /// <returns>0 on error</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataStartPlus270Ushort(ushort[] rawDatae, int width, int height, int numberOfFrames);

        /// <summary>
        /// Rotates RAW-Data and returns rotated RAW-Data
        /// </summary>
        /// <param name="rawData">The rawPixelData as byte[] to rotate. rawData needs to be deallocated outside this method.</param>
        /// <param name="width">Width of rawData-Object</param>
        /// <param name="height">Height of rawData-Object</param>
        /// <param name="numberOfFrames">Number of frames in rawData images</param>
        /// <returns>0 on error</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataStartPlus270Byte(byte[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// Rotates in place. Only rawData is passed, so the managed array is the sole buffer, and
        /// any result comes back through it. width and height describe the input. A 180° turn
        /// leaves both dimensions as they are.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataPlus180Uint(uint[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// ushort variant of the in-place 180° rotation.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataPlus180Ushort(ushort[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// byte variant of the in-place 180° rotation.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataPlus180Byte(byte[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// Rotates <paramref name="rawData" /> object <paramref name="degree" /> degrees in clockwise manner
        /// </summary>
        /// <param name="rawData"> rawdata to rotate</param>
        /// <param name="degree">degrees to rotate rawdata; counterclockwise for negative values</param>
        /// <param name="width">width of the picture</param>
        /// <param name="height">height of the picture</param>
        /// <param name="numberOfFrames">number of frames to rotate</param>
        /// <param name="isRGB">Guess what?</param>
        /// <param name="pal">Pallete of the picture (NULL = grayscale)</param>
        /// <param name="palLength">Length of the palette (not 0 if there is a palette)</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataUint(uint[] rawData, float degree, int width, int height, int numberOfFrames, bool isRGB, uint[] pal, int palLength);

        /// <summary>
        /// Rotates <paramref name="rawData" /> object <paramref name="degree" /> degrees in clockwise manner
        /// </summary>
        /// <param name="rawData"> rawdata to rotate</param>
        /// <param name="degree">degrees to rotate rawdata; counterclockwise for negative values</param>
        /// <param name="width">width of the picture</param>
        /// <param name="height">height of the picture</param>
        /// <param name="numberOfFrames">number of frames to rotate</param>
        /// <param name="isRGB">Guess what?</param>
        /// <param name="pal">Pallete of the picture (NULL = grayscale)</param>
        /// <param name="palLength">Length of the palette (not 0 if there is a palette)</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataUshort(ushort[] rawData, float degree, int width, int height, int numberOfFrames, bool isRGB, uint[] pal, int palLength);

        /// <summary>
        /// Rotates <paramref name="rawData" /> object <paramref name="degree" /> degrees in clockwise manner
        /// </summary>
        /// <param name="rawData"> rawdata to rotate</param>
        /// <param name="degree">degrees to rotate rawdata; counterclockwise for negative values</param>
        /// <param name="width">width of the picture</param>
        /// <param name="height">height of the picture</param>
        /// <param name="numberOfFrames">number of frames to rotate</param>
        /// <param name="isRGB">Guess what?</param>
        /// <param name="pal">Pallete of the picture (NULL = grayscale)</param>
        /// <param name="palLength">Length of the palette (not 0 if there is a palette)</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RotateDataByte(byte[] rawData, float degree, int width, int height, int numberOfFrames, bool isRGB, uint[] pal, int palLength);

        /// <summary>
        /// Flips in place on the caller's array across all numberOfFrames frames. No output buffer
        /// exists, so the pinned input array carries the result.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int FlipDataXUint(uint[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// ushort variant of the in-place X flip.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int FlipDataXUshort(ushort[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// byte variant of the in-place X flip.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int FlipDataXByte(byte[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// In-place Y flip over all frames. The array must hold width*height*numberOfFrames
        /// elements, since the native side receives no length.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int FlipDataYUint(uint[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// ushort variant of the in-place Y flip.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int FlipDataYUshort(ushort[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// byte variant of the in-place Y flip.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int FlipDataYByte(byte[] rawData, int width, int height, int numberOfFrames);

        /// <summary>
        /// Maps raw values into the byte[] result for printing. numberOfPixel is a uint and tells
        /// the native side how many elements to read and write. Both rawData and result must be at
        /// least that long, because neither array length is passed. histogram is passed in as well.
        /// Brightness, contrast (kontrast), gamma and invert are single values here, not the
        /// per-channel arrays of SetBMPDataARGB*.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetPrintDataUint(uint[] rawData, byte[] result, uint numberOfPixel, int fromColor, int toColor,
            int bitsToStore, bool monochrome1, bool signed, int bitsToAllocate, bool wasSigned, int wasStored, uint[] histogram,
            bool normalize, int brightness, int kontrast, float gamma, bool invert);

        /// <summary>
        /// ushort variant of SetPrintData. The sizing rules are the same: numberOfPixel bounds both
        /// arrays.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetPrintDataUshort(ushort[] rawData, byte[] result, uint numberOfPixel, int fromColor, int toColor,
            int bitsToStore, bool monochrome1, bool signed, int bitsToAllocate, bool wasSigned, int wasStored, uint[] histogram,
            bool normalize, int brightness, int kontrast, float gamma, bool invert);

        /// <summary>
        /// byte variant of SetPrintData. The sizing rules are the same: numberOfPixel bounds both
        /// arrays.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetPrintDataByte(byte[] rawData, byte[] result, uint numberOfPixel, int fromColor, int toColor,
            int bitsToStore, bool monochrome1, bool signed, int bitsToAllocate, bool wasSigned, int wasStored, uint[] histogram,
            bool normalize, int brightness, int kontrast, float gamma, bool invert);

        /// <summary>
        /// bitmap is unmanaged memory, for example locked bitmap bits, and is changed in place. It
        /// must hold width*height pixels and stay locked until the call returns. untennull and
        /// obennull are passed straight through as BOOL.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int ChangeAlpha(IntPtr bitmap, int width, int height, int alpha, bool untennull, bool obennull);

        /// <summary>
        /// Writes a single frame into the unmanaged result buffer. That buffer is allocated and
        /// released by the caller and must fit width*height pixels at bitsPerPixel. frame selects
        /// the slice of rawData, so rawData must hold at least (frame+1)*width*height elements.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetBMPDataUint(uint[] rawData, IntPtr result, int width, int height,
          uint fromColor, uint toColor, int frame, float step, float startColor, int bitsPerPixel, bool nurEinBit);

        /// <summary>
        /// ushort variant of SetBMPData. The buffer and frame rules are the same.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetBMPDataUshort(ushort[] rawData, IntPtr result, int width, int height,
          uint fromColor, uint toColor, int frame, float step, float startColor, int bitsPerPixel, bool nurEinBit);

        /// <summary>
        /// byte variant of SetBMPData. The buffer and frame rules are the same.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetBMPDataByte(byte[] rawData, IntPtr result, int width, int height,
          uint fromColor, uint toColor, int frame, float step, float startColor, int bitsPerPixel, bool nurEinBit);

        /// <summary>
        /// Calculates image <paramref name="result" /> from <paramref name="rawData" />. Used for printing and for image in main window
        /// </summary>
        /// <param name="rawData">Input image - no alocate, no release necessary</param>
        /// <param name="result">ARGB - 8bagb per pixel output image with same size as <paramref name="rawData" />; needs to be alocated and released outside this method</param>
        /// <param name="width">width of image - same as in <paramref name="rawData" /></param>
        /// <param name="height">height of image - same as in <paramref name="rawData" /></param>
        /// <param name="fromColor">wChOG</param>
        /// <param name="toColor">wChOG</param>
        /// <param name="frame">The single frame number to extract from rawData</param>
        /// <param name="step">sth with window</param>
        /// <param name="startColor">if sth stgoes wrong, just change it a little little bit</param>
        /// <param name="alpha">alfa channel; sbecifies transparency (0 - full transparency, 255 - full visibility)</param>
        /// <param name="grayscale">colorize? maybe?</param>
        /// <param name="untennull">true, if output voxel shall be 0 for anything greater than <paramref name="fromColor" /></param>
        /// <param name="obennull">true, if output voxel shall be 0 for anything smaller than <paramref name="toColor" /></param>
        /// <param name="contrast">Array of contrasts for RGB; need length 3; first is for red, second is for green, third is for blue; default is 127</param>
        /// <param name="brightness">Array of brightnesses for RGB; need length 3; first is for red, second is for green, third is for blue; default is 127</param>
        /// <param name="gamma">Array of gammas for RGB; need length 3; first is for red, second is for green, third is for blue; default is 1</param>
        /// <param name="invert">Array of boolean for RGB; need length 3; first is for red, second is for green, third is for blue; default is 0 (no invertion)</param>
        /// <param name="histogrammR">Second edited histogramm for R-channel</param>
        /// <param name="histogrammG">Third edited histogramm for G-channel</param>
        /// <param name="histogrammB">Fourth edited histogramm for R-channel</param>
        /// <param name="normalize">Whether figure is changed by histogram data; if true, <paramref name="numberOfPoints" /> is set to 10,
        /// ignoring its given value</param>
        /// <param name="numberOfPoints">Number of points for interpolation of the curve given by <paramref name="histogramR" />, <paramref name="histogramG" />
        /// and <paramref name="histogramB" />; must be 2..56; has no effect if <paramref name="normalize" /> is true</param>
        /// <returns>1 if successfull, error code (<0) otherwise</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetBMPDataARGBUint(uint[] rawData, IntPtr result, int width, int height,
            uint fromColor, uint toColor, int frame, float step, float startColor, int alpha, bool grayscale, bool untennull, bool obennull,
            int[] contrast, int[] brightness, float[] gamma, byte[] invert,
            uint[] histogrammR, uint[] histogrammG, uint[] histogrammB, byte[] normalize, uint numberOfPoints);

        /// <summary>
        /// Calculates image <paramref name="result" /> from <paramref name="rawData" />. Used for printing and for image in main window
        /// </summary>
        /// <param name="rawData">Input image - no alocate, no release necessary</param>
        /// <param name="result">ARGB - 8bagb per pixel output image with same size as <paramref name="rawData" />; needs to be alocated and released outside this method</param>
        /// <param name="width">width of image - same as in <paramref name="rawData" /></param>
        /// <param name="height">height of image - same as in <paramref name="rawData" /></param>
        /// <param name="fromColor">wChOG</param>
        /// <param name="toColor">wChOG</param>
        /// <param name="frame">The single frame number to extract from rawData</param>
        /// <param name="step">sth with window</param>
        /// <param name="startColor">if sth stgoes wrong, just change it a little little bit</param>
        /// <param name="alpha">alfa channel; sbecifies transparency (0 - full transparency, 255 - full visibility)</param>
        /// <param name="grayscale">colorize? maybe?</param>
        /// <param name="untennull">true, if output voxel shall be 0 for anything greater than <paramref name="fromColor" /></param>
        /// <param name="obennull">true, if output voxel shall be 0 for anything smaller than <paramref name="toColor" /></param>
        /// <param name="contrast">Array of contrasts for RGB; need length 3; first is for red, second is for green, third is for blue; default is 127</param>
        /// <param name="brightness">Array of brightnesses for RGB; need length 3; first is for red, second is for green, third is for blue; default is 127</param>
        /// <param name="gamma">Array of gammas for RGB; need length 3; first is for red, second is for green, third is for blue; default is 1</param>
        /// <param name="invert">Array of boolean for RGB; need length 3; first is for red, second is for green, third is for blue; default is 0 (no invertion)</param>
        /// <param name="histogrammR">Second edited histogramm for R-channel</param>
        /// <param name="histogrammG">Third edited histogramm for G-channel</param>
        /// <param name="histogrammB">Fourth edited histogramm for R-channel</param>
        /// <param name="normalize">Whether figure is changed by histogram data; if true, <paramref name="numberOfPoints" /> is set to 10,
        /// ignoring its given value</param>
        /// <param name="numberOfPoints">Number of points for interpolation of the curve given by <paramref name="histogramR" />, <paramref name="histogramG" />
        /// and <paramref name="histogramB" />; must be 2..56; has no effect if <paramref name="normalize" /> is true</param>
        /// <returns>1 if successfull, error code (<0) otherwise</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetBMPDataARGBUshort(ushort[] rawData, IntPtr result, int width, int height,
            uint fromColor, uint toColor, int frame, float step, float startColor, int alpha, bool grayscale, bool untennull, bool obennull,
            int[] contrast, int[] brightness, float[] gamma, byte[] invert,
            uint[] histogrammR, uint[] histogrammG, uint[] histogrammB, byte[] normalize, uint numberOfPoints);

        /// <summary>
        /// Calculates image <paramref name="result" /> from <paramref name="rawData" />. Used for printing and for image in main window
        /// </summary>
        /// <param name="rawData">Input image - no alocate, no release necessary</param>
        /// <param name="result">ARGB - 8bagb per pixel output image with same size as <paramref name="rawData" />; needs to be alocated and released outside this method</param>
        /// <param name="width">width of image - same as in <paramref name="rawData" /></param>
        /// <param name="height">height of image - same as in <paramref name="rawData" /></param>
        /// <param name="fromColor">wChOG</param>
        /// <param name="toColor">wChOG</param>
        /// <param name="frame">The single frame number to extract from rawData</param>
        /// <param name="step">sth with window</param>
        /// <param name="startColor">if sth stgoes wrong, just change it a little little bit</param>
        /// <param name="alpha">alfa channel; sbecifies transparency (0 - full transparency, 255 - full visibility)</param>
        /// <param name="grayscale">colorize? maybe?</param>
        /// <param name="untennull">true, if output voxel shall be 0 for anything greater than <paramref name="fromColor" /></param>
        /// <param name="obennull">true, if output voxel shall be 0 for anything smaller than <paramref name="toColor" /></param>
        /// <param name="contrast">Array of contrasts for RGB; need length 3; first is for red, second is for green, third is for blue; default is 127</param>
        /// <param name="brightness">Array of brightnesses for RGB; need length 3; first is for red, second is for green, third is for blue; default is 127</param>
        /// <param name="gamma">Array of gammas for RGB; need length 3; first is for red, second is for green, third is for blue; default is 1</param>
        /// <param name="invert">Array of boolean for RGB; need length 3; first is for red, second is for green, third is for blue; default is 0 (no invertion)</param>
        /// <param name="histogrammR">Second edited histogramm for R-channel</param>
        /// <param name="histogrammG">Third edited histogramm for G-channel</param>
        /// <param name="histogrammB">Fourth edited histogramm for R-channel</param>
        /// <param name="normalize">Whether figure is changed by histogram data; if true, <paramref name="numberOfPoints" /> is set to 10,
        /// ignoring its given value</param>
        /// <param name="numberOfPoints">Number of points for interpolation of the curve given by <paramref name="histogramR" />, <paramref name="histogramG" />
        /// and <paramref name="histogramB" />; must be 2..56; has no effect if <paramref name="normalize" /> is true</param>
        /// <returns>1 if successfull, error code (<0) otherwise</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SetBMPDataARGBByte(byte[] rawData, IntPtr result, int width, int height,
            uint fromColor, uint toColor, int frame, float step, float startColor, int alpha, bool grayscale, bool untennull, bool obennull,
            int[] contrast, int[] brightness, float[] gamma, byte[] invert,
            uint[] histogrammR, uint[] histogrammG, uint[] histogrammB, byte[] normalize, uint numberOfPoints);

        /// <summary>
        /// Both bitmap and thumb are unmanaged buffers the caller owns. thumb must already be sized
        /// for thumbWidth*thumbHeight at 32 bits per pixel. dynamicPalette is a managed array,
        /// pinned only during the call.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int CreateThumb32Bit(IntPtr bitmap, IntPtr thumb, int bitmapWidth, int bitmapHeight,
            int thumbWidth, int thumbHeight, bool invert, byte[] dynamicPalette);

        /// <summary>
        /// Same as CreateThumb32Bit, but the source pixels are palette indices resolved through
        /// palette. The palette array must cover every index that occurs in the bitmap.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int CreateThumb32BitFromPalette(IntPtr bitmap, IntPtr thumb, int bitmapWidth, int bitmapHeight,
            int thumbWidth, int thumbHeight, bool invert, uint[] palette, byte[] dynamicPalette);

        /// <summary>
        /// 8-bit thumbnail. The caller sizes thumb for thumbWidth*thumbHeight bytes plus any row
        /// padding the target format needs.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int CreateThumb8Bit(IntPtr bitmap, IntPtr thumb, int bitmapWidth, int bitmapHeight,
            int thumbWidth, int thumbHeight, bool invert, byte[] dynamicPalette);

        /// <summary>
        /// 1-bit thumbnail, with pixels mapped through palette. The thumb buffer is caller-owned.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int CreateThumb1Bit(IntPtr bitmap, IntPtr thumb, int bitmapWidth, int bitmapHeight,
            int thumbWidth, int thumbHeight, bool invert, uint[] palette);

        /// <summary>
        /// Mean value filtering for char type data
        /// </summary>
        /// <param name="data">pointer to the data</param>
        /// <param name="width">width of the data</param>
        /// <param name="height">height of the data</param>
        /// <param name="intensitaet">intensity of the filter; at least 2</param>
        /// <param name="signed">Is value signed?</param>
        /// <param name="boundery">Need to be true, if there is no boundery at the output</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MedianCharData(IntPtr data, int width, int height, int intensitaet, bool signed, bool boundery);

        /// <summary>
        /// Mean value filtering for char type data
        /// </summary>
        /// <param name="data">pointer to the data</param>
        /// <param name="width">width of the data</param>
        /// <param name="height">height of the data</param>
        /// <param name="intensitaet">intensity of the filter; at least 2</param>
        /// <param name="signed">Is value signed?</param>
        /// <param name="boundery">Need to be true, if there is no boundery at the output</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MedianCharData(byte[] data, int width, int height, int intensitaet, bool signed, bool boundery);

        /// <summary>
        /// Mean value filtering for short type data
        /// </summary>
        /// <param name="data">pointer to the data</param>
        /// <param name="width">width of the data</param>
        /// <param name="height">height of the data</param>
        /// <param name="intensitaet">intensity of the filter; at least 2; at most 5</param>
        /// <param name="signed">Is the data signed?</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MedianShortData(byte[] data, int width, int height, int intensitaet, bool Signed);

        /// <summary>
        /// Smoothing filter. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to smooth. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="intensitaet">Intensity of the filter</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="boundery">Whether borders should be smoothed</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before smoothing and returns it to
        /// pal after smoothing. The memory will not be released. Since the new colors are not in the pallete, pal will not have the exact numbers,
        /// when it is returned. </param>
        /// <param name="palLength">Length of pal</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SmoothCharData(IntPtr data, int width, int height, uint intensitaet, bool signed, bool boundery, uint[] pal, int palLength);

        /// <summary>
        /// Smoothing filter. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to smooth. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="intensitaet">Intensity of the filter</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="boundery">Whether borders should be smoothed</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before smoothing and returns it to
        /// pal after smoothing. The memory will not be released. Since the new colors are not in the pallete, pal will not have the exact numbers,
        /// when it is returned. </param>
        /// <param name="palLength">Length of pal</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SmoothCharData(byte[] data, int width, int height, uint intensitaet, bool signed, bool boundery, uint[] pal, int palLength);

        /// <summary>
        /// Smoothing filter. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to smooth. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="intensitaet">Intensity of the filter</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before smoothing and returns it to
        /// pal after smoothing. The memory will not be released. Since the new colors are not in the pallete, pal will not have the exact numbers,
        /// when it is returned. </param>
        /// <param name="palLength">Length of pal</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SmoothShortData(byte[] data, int width, int height, uint intensitaet, bool signed, uint[] pal, int palLength);

        /// <summary>
        /// Smoothing filter. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to smooth. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="intensitaet">Intensity of the filter</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before smoothing and returns it to
        /// pal after smoothing. The memory will not be released. Since the new colors are not in the pallete, pal will not have the exact numbers,
        /// when it is returned. </param>
        /// <param name="palLength">Length of pal</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SmoothRGBData(IntPtr data, int width, int height, uint intensitaet, uint[] pal, int palLength);

        /// <summary>
        /// Smoothing filter. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to smooth. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="intensitaet">Intensity of the filter</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before smoothing and returns it to
        /// pal after smoothing. The memory will not be released. Since the new colors are not in the pallete, pal will not have the exact numbers,
        /// when it is returned. </param>
        /// <param name="palLength">Length of pal</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SmoothRGBData(byte[] data, int width, int height, uint intensitaet, uint[] pal, int palLength);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="boundery">Whether borders should be smoothed</param>
        /// <param name="maxValue">Maximal value of image</param>
        /// <param name="signed">Whether image is signed</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before sharpening and returns it to
        /// pal after sharpening. The memory will not be released.</param>
        /// <param name="palLength">Length of pal</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpCharData(IntPtr data, int width, int height, double strength, char maxValue, bool signed, bool boundery, uint[] pal, int palLength);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="boundery">Whether borders should be smoothed</param>
        /// <param name="maxValue">Maximal value of image</param>
        /// <param name="signed">Whether image is signed</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before sharpening and returns it to
        /// pal after sharpening. The memory will not be released.</param>
        /// <param name="palLength">Length of pal</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpCharData(byte[] data, int width, int height, double strength, char maxValue, bool signed, bool boundery, uint[] pal, int palLength);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="maxValue">Maximal value of image</param>
        /// <param name="signed">Whether image is signed</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before sharpening and returns it to
        /// pal after sharpening. The memory will not be released.</param>
        /// <param name="palLength">Length of pal</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpShortData(byte[] data, int width, int height, double strength, ushort maxValue, bool signed, uint[] pal, int palLength);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp</param>
        /// <param name="pal">32-Bit color palette. If null, data is grayscale, else color. Methods removes alpha-chache before sharpening and returns it to
        /// pal after sharpening. The memory will not be released.</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpRGBData(IntPtr data, int width, int height, double strength, uint[] pal, int palLength);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, except 64-bit ARGB (method will return error -5)
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp. Usually around 0.4. Minimal value = 0.2, maximal value = 0.75</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpRGBData(byte[] data, int width, int height, double strength);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="boundery">Whether borders should be smoothed</param>
        /// <param name="maxValue">Maximal value of image</param>
        /// <param name="signed">Whether image is signed</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpCharDataAlternativ(IntPtr data, int width, int height, double strength, char maxValue, bool signed, bool boundery);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="boundery">Whether borders should be smoothed</param>
        /// <param name="maxValue">Maximal value of image</param>
        /// <param name="signed">Whether image is signed</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpCharDataAlternativ(byte[] data, int width, int height, double strength, char maxValue, bool signed, bool boundery);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp</param>
        /// <param name="signed">Is data signed</param>
        /// <param name="maxValue">Maximal value of image</param>
        /// <param name="signed">Whether image is signed</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpShortDataAlternativ(byte[] data, int width, int height, double strength, ushort maxValue, bool signed);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, see APP.
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpRGBDataAlternativ(IntPtr data, int width, int height, double strength);

        /// <summary>
        /// Does nothing, but mask edges. Works with any type, except 64-bit ARGB (method will return error -5)
        /// </summary>
        /// <param name="data">Rawdata to sharp. Not allocated or released outside the method</param>
        /// <param name="width">Width of the rawdata</param>
        /// <param name="height">Height of the rawdata</param>
        /// <param name="strength">Strength of the mask. [0; 1] gives image plus its mask, strength > 1 makes image more sharp. Usually around 0.4. Minimal value = 0.2, maximal value = 0.75</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SharpRGBDataAlternativ(byte[] data, int width, int height, double strength);

        /// <summary>
        /// Draws edges using sobel-filter. Data must be Greyscale and Format24bpp.
        /// </summary>
        /// <param name="data">pointer to the data</param>
        /// <param name="width">width of the data</param>
        /// <param name="height">height of the data</param>
        /// <param name="boundery">Need to be true, if there is no boundery at the output</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int Sobel(IntPtr data, int width, int height, bool boundery);

        /// <summary>
        /// Draws edges using sobel-filter. Data must be Format24bpp (with or without color palette)
        /// </summary>
        /// <param name="data">pointer to the data</param>
        /// <param name="width">width of the data</param>
        /// <param name="height">height of the data</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int SobelRGB(IntPtr data, int width, int height);

        /// <summary>
        /// Draws edges using roberts-filter. Data must be Greyscale and Format24bpp.
        /// </summary>
        /// <param name="data">pointer to the data</param>
        /// <param name="width">width of the data</param>
        /// <param name="height">height of the data</param>
        /// <param name="boundery">Need to be true, if there is no boundery at the output</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int Roberts(IntPtr data, int width, int height, bool boundery);

        /// <summary>
        /// Draws edges using sobel-filter. Data must be Format24bpp (with or without color palette)
        /// </summary>
        /// <param name="data">pointer to the data</param>
        /// <param name="width">width of the data</param>
        /// <param name="height">height of the data</param>
        /// <returns></returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RobertsRGB(IntPtr data, int width, int height);

        /// <summary>
        /// Mean over the rectangle from (minX,minY) to (maxX,maxY) in one frame. Results are
        /// written into ret, which the caller allocates. The native side gets no length for ret, so
        /// it must be at least as large as the native routine writes. palette may be null for
        /// non-paletted data.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MeanValueUint(uint[] rawData, int width, int height,
          int minX, int minY, int maxX, int maxY, int frame, double[] ret, uint[] palette);

        /// <summary>
        /// ushort variant of MeanValue. The same rule applies on the size of ret.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MeanValueUshort(ushort[] rawData, int width, int height,
          int minX, int minY, int maxX, int maxY, int frame, double[] ret, uint[] palette);

        /// <summary>
        /// byte variant of MeanValue. The same rule applies on the size of ret.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MeanValueByte(byte[] rawData, int width, int height,
          int minX, int minY, int maxX, int maxY, int frame, double[] ret, uint[] palette);

        /// <summary>
        /// Calculates the mean value with the ellipse defined by the given retangle. The arrays need to be allocated and deallocated outside this method.
        /// </summary>
        /// <param name="rawData">1D-array which need to have <paramref name="width" />*<paramref name="height" />*<paramref name="nuberOfFrames" /> entry</param>
        /// <param name="width">width of the raw data</param>
        /// <param name="height">height of the raw data</param>
        /// <param name="minX">Left-down corner of the retangle defining ellipse, x-coordinate</param>
        /// <param name="minY">Left-down corner of the retangle defining ellipse, y-coordinate</param>
        /// <param name="maxX">Top-right corner of the retangle defining ellipse, x-coordinate</param>
        /// <param name="maxY">Top-right corner of the retangle defining ellipse, y-coordinate</param>
        /// <param name="frame">Frame number to calculate</param>
        /// <param name="ret">Length of ret need to be at least max(3, <paramref name="nuberOfFrames" />) - if lower, then writes out of memory</param>
        /// <param name="pal">Only not null if rawdata <paramref name="isRGB" /> and coded in some paletter; then need to have length 256. If null, length of ret is 2, else 6.</param>
        /// <returns>Index of successfulness: >0 on success, <0 on error, 0 on anything else</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MeanValueEllipseUint(uint[] rawData, int width, int height,
          int minX, int minY, int maxX, int maxY, int frame, double[] ret, uint[] palette);

        /// <summary>
        /// Calculates the mean value with the ellipse defined by the given retangle. The arrays need to be allocated and deallocated outside this method.
        /// </summary>
        /// <param name="rawData">1D-array which need to have <paramref name="width" />*<paramref name="height" />*<paramref name="nuberOfFrames" /> entry</param>
        /// <param name="width">width of the raw data</param>
        /// <param name="height">height of the raw data</param>
        /// <param name="minX">Left-down corner of the retangle defining ellipse, x-coordinate</param>
        /// <param name="minY">Left-down corner of the retangle defining ellipse, y-coordinate</param>
        /// <param name="maxX">Top-right corner of the retangle defining ellipse, x-coordinate</param>
        /// <param name="maxY">Top-right corner of the retangle defining ellipse, y-coordinate</param>
        /// <param name="frame">Frame number to calculate</param>
        /// <param name="ret">Length of ret need to be at least max(3, <paramref name="nuberOfFrames" />) - if lower, then writes out of memory</param>
        /// <param name="pal">Only not null if rawdata <paramref name="isRGB" /> and coded in some paletter; then need to have length 256. If null, length of ret is 2, else 6.</param>
        /// <returns>Index of successfulness: >0 on success, <0 on error, 0 on anything else</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MeanValueEllipseUshort(ushort[] rawData, int width, int height,
          int minX, int minY, int maxX, int maxY, int frame, double[] ret, uint[] palette);

        /// <summary>
        /// Calculates the mean value with the ellipse defined by the given retangle. The arrays need to be allocated and deallocated outside this method.
        /// </summary>
        /// <param name="rawData">1D-array which need to have <paramref name="width" />*<paramref name="height" />*<paramref name="nuberOfFrames" /> entry</param>
        /// <param name="width">width of the raw data</param>
        /// <param name="height">height of the raw data</param>
        /// <param name="minX">Left-down corner of the retangle defining ellipse, x-coordinate</param>
        /// <param name="minY">Left-down corner of the retangle defining ellipse, y-coordinate</param>
        /// <param name="maxX">Top-right corner of the retangle defining ellipse, x-coordinate</param>
        /// <param name="maxY">Top-right corner of the retangle defining ellipse, y-coordinate</param>
        /// <param name="frame">Frame number to calculate</param>
        /// <param name="ret">Length of ret need to be at least max(3, <paramref name="nuberOfFrames" />) - if lower, then writes out of memory</param>
        /// <param name="pal">Only not null if rawdata <paramref name="isRGB" /> and coded in some paletter; then need to have length 256. If null, length of ret is 2, else 6.</param>
        /// <returns>Index of successfulness: >0 on success, <0 on error, 0 on anything else</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int MeanValueEllipseByte(byte[] rawData, int width, int height,
          int minX, int minY, int maxX, int maxY, int frame, double[] ret, uint[] palette);

        /// <summary>
        /// Works in place on rawData across numberOfFrames frames. pal and palLength describe the
        /// color palette when the data is paletted. No output dimensions are returned, so the
        /// caller keeps width and height.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int StraightenUint(uint[] rawData, int width, int height, int numberOfFrames, bool isRGB, uint[] pal, int palLength);

        /// <summary>
        /// ushort variant of Straighten. It works in place.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int StraightenUshort(ushort[] rawData, int width, int height, int numberOfFrames, bool isRGB, uint[] pal, int palLength);

        /// <summary>
        /// byte variant of Straighten. It works in place.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int StraightenByte(byte[] rawData, int width, int height, int numberOfFrames, bool isRGB, uint[] pal, int palLength);

        /// <summary>
        /// Method to extract rawPixelData as uint[]-Format from a native 16-Bit Navigator-Bitmap Format (RGB555)
        /// </summary>
        /// <param name="pixeldata">Pointer to pixel data of input-bitmap</param>
        /// <param name="result">Result array with each output 16-Bit-Pixel-Value in uint[]-RAW-Format (32Bit per Pixel!). 
        /// Allocation of this array is done outside.</param>
        /// <param name="width">Width of the input bitmap</param>
        /// <param name="height">Height of the input bitmap</param>
        /// <param name="pixelFormat">Pixelformat of the input bitmap</param>
        /// <param name="start">The start values in the result array</param>
        /// <returns>1 on success otherwise</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawBitmapUint(IntPtr pixeldata, uint[] result, int width, int height,
          int pixelFormat, uint start);

        /// <summary>
        /// Method to extract rawPixelData as ushort[]-Format from a native 16-Bit Navigator-Bitmap Format (RGB555)
        /// </summary>
        /// <param name="pixeldata">Pointer to pixel data of input-bitmap</param>
        /// <param name="result">Result array with each output 16-Bit-Pixel-Value in ushort[]-RAW-Format. 
        /// Allocation of this array is done outside.</param>
        /// <param name="width">Width of the input bitmap</param>
        /// <param name="height">Height of the input bitmap</param>
        /// <param name="pixelFormat">Pixelformat of the input bitmap</param>
        /// <param name="start">The start values in the result array</param>
        /// <returns>1 on success otherwise</returns>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawBitmapUshort(IntPtr pixeldata, ushort[] result, int width, int height,
          int pixelFormat, uint start);

        /// <summary>
        /// byte counterpart of GetRawBitmapUint/Ushort. pixeldata is unmanaged memory, such as
        /// locked bitmap bits, and must stay locked for the whole call. start is passed unchanged
        /// as a uint.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawBitmapByte(IntPtr pixeldata, byte[] result, int width, int height,
            int pixelFormat, uint start);

        /// <summary>
        /// fileName crosses as a raw byte pointer with no length. Use the string overload below,
        /// which builds the bytes. header and bitmap are unmanaged pointers and must stay valid
        /// until the call returns. size is a uint, so the native side cannot be told about more
        /// than 4 GB.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int WriteBitmapToFile(IntPtr header, IntPtr bitmap, uint size, byte[] fileName);

        /// <summary>
        /// Method to release codec-carrier
        /// </summary>
        /// <param name="carrier">The allocated carrier</param>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern void DeleteCodecCarrier(IntPtr carrier);

        /// <summary>
        /// Only the result array and the encoded bytes are passed; the image geometry is not. The
        /// result array must therefore already be sized for the decoded frame. The returned IntPtr
        /// is opaque on this side, and nothing here frees it automatically. DeleteCodecCarrier is
        /// the only release call this class declares.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern IntPtr GetRawWithDCMTKUint(uint[] result, byte[] data, int dataLength, int transferSyntax, int frame);

        /// <summary>
        /// ushort variant of the DCMTK decode. The same ownership rule applies to the returned
        /// pointer.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern IntPtr GetRawWithDCMTKUshort(ushort[] result, byte[] data, int dataLength, int transferSyntax, int frame);

        /// <summary>
        /// byte variant of the DCMTK decode. The same ownership rule applies to the returned
        /// pointer.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern IntPtr GetRawWithDCMTKByte(byte[] result, byte[] data, int dataLength, int transferSyntax, int frame);

        /// <summary>
        /// Takes a carrier pointer plus explicit geometry (width, heigth, bitsStored,
        /// samplesPerPixel). The carrier must still be valid, so do not call this after
        /// DeleteCodecCarrier on the same pointer. dataLength is the only size the native side gets
        /// for data.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawWithDCMTKCodecUint(IntPtr carrier,
            uint[] result, byte[] data, int dataLength, int frame, int width, int heigth, int bitsStored, int samplesPerPixel, bool isSigned,
            int planarConfiguration);

        /// <summary>
        /// ushort variant of the carrier-based decode. The same rules on carrier lifetime and
        /// result sizing apply.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawWithDCMTKCodecUshort(IntPtr carrier,
            ushort[] result, byte[] data, int dataLength, int frame, int width, int heigth, int bitsStored, int samplesPerPixel, bool isSigned,
            int planarConfiguration);

        /// <summary>
        /// byte variant of the carrier-based decode. The same rules on carrier lifetime and result
        /// sizing apply.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int GetRawWithDCMTKCodecByte(IntPtr carrier,
            byte[] result, byte[] data, int dataLength, int frame, int width, int heigth, int bitsStored, int samplesPerPixel, bool isSigned,
             int planarConfiguration);

        /// <summary>
        /// Fills three caller-allocated histograms, one per channel. Each must hold sizeOfHisto
        /// entries, and data must hold sizeOfData elements. minMaxValues is an output array sized
        /// by the caller. numberOfPaletteColors bounds palette when one is passed.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int ComputeHistogramRGBUint(uint[] histoRed, uint[] histoGreen, uint[] histoBlue, uint[] data, int sizeOfData, int sizeOfHisto, uint[] minMaxValues, bool isRGB, uint[] palette, int numberOfPaletteColors);

        /// <summary>
        /// ushort-input variant. The histograms stay uint[] regardless of the input type.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int ComputeHistogramRGBUshort(uint[] histoRed, uint[] histoGreen, uint[] histoBlue, ushort[] data, int sizeOfData, int sizeOfHisto, uint[] minMaxValues, bool isRGB, uint[] palette, int numberOfPaletteColors);

        /// <summary>
        /// byte-input variant. The histograms stay uint[].
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int ComputeHistogramRGBByte(uint[] histoRed, uint[] histoGreen, uint[] histoBlue, byte[] data, int sizeOfData, int sizeOfHisto, uint[] minMaxValues, bool isRGB, uint[] palette, int numberOfPaletteColors);

        /// <summary>
        /// Single-channel histogram. histo must hold sizeOfHisto entries. isRGB and palette are
        /// still passed, so colored or paletted data can be reduced to one channel.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int ComputeHistogramGreyUint(uint[] histo, uint[] data, int sizeOfData, int sizeOfHisto, uint[] minMaxValues, bool isRGB, uint[] palette, int numberOfPaletteColors);

        /// <summary>
        /// ushort-input variant of the grey histogram.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int ComputeHistogramGreyUshort(uint[] histo, ushort[] data, int sizeOfData, int sizeOfHisto, uint[] minMaxValues, bool isRGB, uint[] palette, int numberOfPaletteColors);

        /// <summary>
        /// byte-input variant of the grey histogram.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int ComputeHistogramGreyByte(uint[] histo, byte[] data, int sizeOfData, int sizeOfHisto, uint[] minMaxValues, bool isRGB, uint[] palette, int numberOfPaletteColors);

        #endregion
        #region Callback definitions for callback methods of dcmtk
        /// <summary>
        /// Callback signatures for stream access from the native side. Any delegate instance handed
        /// to native code has to stay referenced from managed code for as long as the native side
        /// may call it. Otherwise the garbage collector can collect it, and the next callback jumps
        /// into freed memory. By default these marshal as stdcall function pointers.
        /// </summary>
        public delegate bool EndOfStream();
        /// <summary>
        /// Returns the remaining byte count as an int, so a stream position past 2 GB cannot be
        /// reported.
        /// </summary>
        public delegate int BytesLeftOfStream();
        /// <summary>
        /// Position is an int, with the same 2 GB limit as BytesLeftOfStream.
        /// </summary>
        public delegate int GetPosOfStream();
        /// <summary>
        /// Does nothing!
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public delegate int SetPosOfStream(int pos);
        /// <summary>
        /// buf is native memory owned by the caller of the callback. Write at most bufLen bytes
        /// into it, for example with Marshal.Copy, and do not keep the pointer after returning.
        /// </summary>
        public delegate int ReadStream(IntPtr buf, uint bufLen);       
        #endregion

        /// <summary>
        /// The sizes of both buffers are passed explicitly because the native side cannot see array
        /// lengths. They must not exceed the real lengths of src and dst.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int RGBToYUV422(byte[] src, int srcSize, byte[] dst, int dstSize);

        /// <summary>
        /// Inverse of RGBToYUV422. As there, srcSize and dstSize are trusted as the true buffer
        /// lengths.
        /// </summary>
        [DllImport("mdBitmapHandling2.dll")]
        public static extern int YUV422ToRGB(byte[] src, int srcSize, byte[] dst, int dstSize);

        /// <summary>
        /// Convenience form of GetRawUint for callers that have no planar configuration, start
        /// frame or palette to pass.
        /// </summary>
        public static int GetRawUint(byte[] pixeldata, int bitmapBytes, uint[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel)
        {
            // Short overload for unpaletted, interleaved data. It fixes planarConfiguration at 0,
            // extracts from frame 0, and passes no palette (null, length 0, start index 0).
            // Because it takes exactly twelve arguments, the compiler never confuses it with the
            // seventeen-argument import.
            return GetRawUint(pixeldata, bitmapBytes, result, width, height, bitsallocated, bitsstored, highbit,
              isSigned, switchBytes, NumberofFrames, samplesPerPixel, 0, 0, null, 0, 0);
        }

        /// <summary>
        /// Convenience form of GetRawUshort for interleaved data, starting at frame 0.
        /// </summary>
        public static int GetRawUshort(byte[] pixeldata, int bitmapBytes, ushort[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel)
        {
            // Same defaults as the uint form: planar configuration 0 and start frame 0. The ushort
            // import has no palette parameters at all.
            return GetRawUshort(pixeldata, bitmapBytes, result, width, height, bitsallocated, bitsstored, highbit,
              isSigned, switchBytes, NumberofFrames, samplesPerPixel, 0, 0);
        }

        /// <summary>
        /// Convenience form of GetRawByte for interleaved data, starting at frame 0.
        /// </summary>
        public static int GetRawByte(byte[] pixeldata, int bitmapBytes, byte[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel)
        {
            // Passes planar configuration 0 and start frame 0 to the byte import.
            return GetRawByte(pixeldata, bitmapBytes, result, width, height, bitsallocated, bitsstored, highbit,
              isSigned, switchBytes, NumberofFrames, samplesPerPixel, 0, 0);
        }

        /// <summary>
        /// Overload for paletted or planar data that keeps frame 0 fixed. The palette array must
        /// hold at least palLength entries; its lower index is given by palStartValue.
        /// </summary>
        public static int GetRawUint(byte[] pixeldata, int bitmapBytes, uint[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel,
          int planarConfiguration, uint[] pal, uint palLength, int palStartValue)
        {
            // The palette overload still always starts at frame 0. To extract a later frame, call
            // the full import with an explicit startframe.
            return GetRawUint(pixeldata, bitmapBytes, result, width, height, bitsallocated, bitsstored, highbit,
              isSigned, switchBytes, NumberofFrames, samplesPerPixel, planarConfiguration, 0, pal, palLength, palStartValue);
        }
        
        /// <summary>
        /// Planar-aware overload of GetRawUshort that always reads from frame 0.
        /// </summary>
        public static int GetRawUshort(byte[] pixeldata, int bitmapBytes, ushort[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel,
          int planarConfiguration)
        {
            // Frame 0 is fixed here as well. Only the planar configuration is taken from the
            // caller.
            return GetRawUshort(pixeldata, bitmapBytes, result, width, height, bitsallocated, bitsstored, highbit,
              isSigned, switchBytes, NumberofFrames, samplesPerPixel, planarConfiguration, 0);
        }

        /// <summary>
        /// Planar-aware overload of GetRawByte that always reads from frame 0.
        /// </summary>
        public static int GetRawByte(byte[] pixeldata, int bitmapBytes, byte[] result, int width, int height,
          int bitsallocated, int bitsstored, int highbit, bool isSigned, bool switchBytes, int NumberofFrames, int samplesPerPixel,
          int planarConfiguration)
        {
            // Frame 0 is fixed; the planar configuration comes from the caller.
            return GetRawByte(pixeldata, bitmapBytes, result, width, height, bitsallocated, bitsstored, highbit,
              isSigned, switchBytes, NumberofFrames, samplesPerPixel, planarConfiguration, 0);
        }

        /// <summary>
        /// Managed overload that encodes the file name in the system ANSI code page, adds a
        /// terminating zero byte and forwards to the byte[] import. The compiler picks between
        /// the two overloads by the type of the last argument,
        /// so a string always lands here.
        /// </summary>
        public static int WriteBitmapToFile(IntPtr header, IntPtr bitmap, uint size, string fileName)
        {
            // Encoding.Default is the system ANSI code page, the same one a narrow native char*
            // path is read in, so umlauts and other letters of that code page are kept. Only the
            // pointer crosses the boundary, not the length, so one zero byte is appended to end
            // the string. A null fileName throws ArgumentNullException before the native call is
            // made.
            byte[] name = Encoding.Default.GetBytes(fileName);
            Array.Resize(ref name, name.Length + 1);
            return WriteBitmapToFile(header, bitmap, size, name);
        }
    }
}
