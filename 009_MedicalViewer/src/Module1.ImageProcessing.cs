/*
 * Exposes native LEADTOOLS display and image-processing entry points as internal static methods of
 * Module1. Each method forwards its arguments unchanged, in the same order, to LtDisExports,
 * LtImgCorExports or LtImgUtlExports, and returns the native result without checking it. The
 * methods fall into groups that share native objects through pointers: metafiles, painting, a
 * double-buffer handle, a magnifying glass keyed by window, filters, Fourier arrays, DICOM lookup
 * tables and a scanline session around _IMAGEPROCESSDATA. In three of these groups, one method
 * takes a double pointer (L_DoubleBufferCreateHandle, L_AllocFTArray, L_ImageProcessInit) and its
 * companions take a single pointer of the same type.
 */
using Leadtools;
using Leadtools.Internal;
using Leadtools.ImageProcessing.Core;
using Leadtools.ImageProcessing.Utilities;

internal partial class Module1
{

    /// <summary>
    /// Forwards to LtDisExports and returns its int status as is, so callers must test it
    /// themselves. The wrapper does not compute uStructSize; the caller supplies it along with the
    /// target width and height.
    /// </summary>
    internal static unsafe int L_ChangeFromWMF(_BITMAPHANDLE* pBitmap, uint uStructSize, HMETAFILE__* hWmf, uint uWidth, uint uHeight)
    {
        return LtDisExports.L_ChangeFromWMF(pBitmap, uStructSize, hWmf, uWidth, uHeight);
    }
    /// <summary>
    /// The explicit cast keeps the address of the native result and only retypes it as
    /// HMETAFILE__*. A null result therefore reaches the caller as null, and nothing here releases
    /// the handle.
    /// </summary>
    internal static unsafe HMETAFILE__* L_ConvertToWMF(_BITMAPHANDLE* pBitmap)
    {
        return (HMETAFILE__*)LtDisExports.L_ConvertToWMF(pBitmap);
    }
    /// <summary>
    /// Has the same shape as L_ConvertToWMF and differs only in which export it calls. The returned
    /// pointer is cast the same way and is not checked.
    /// </summary>
    internal static unsafe HMETAFILE__* L_ChangeToWMF(_BITMAPHANDLE* pBitmap)
    {
        return (HMETAFILE__*)LtDisExports.L_ChangeToWMF(pBitmap);
    }
    /// <summary>
    /// Takes the metafile as HENHMETAFILE__* in hWmf. Width, height and structure size go through
    /// without range checks, so zero values reach the native call unchanged.
    /// </summary>
    internal static unsafe int L_ConvertFromEMF(_BITMAPHANDLE* pBitmap, uint uStructSize, HENHMETAFILE__* hWmf, uint uWidth, uint uHeight)
    {
        return LtDisExports.L_ConvertFromEMF(pBitmap, uStructSize, hWmf, uWidth, uHeight);
    }
    /// <summary>
    /// Has the same arguments as L_ConvertFromEMF but calls a different export. The status comes
    /// back unchanged.
    /// </summary>
    internal static unsafe int L_ChangeFromEMF(_BITMAPHANDLE* pBitmap, uint uStructSize, HENHMETAFILE__* hWmf, uint uWidth, uint uHeight)
    {
        return LtDisExports.L_ChangeFromEMF(pBitmap, uStructSize, hWmf, uWidth, uHeight);
    }
    /// <summary>
    /// Casts the native result to HENHMETAFILE__* without changing the address, as the WMF versions
    /// do.
    /// </summary>
    internal static unsafe HENHMETAFILE__* L_ConvertToEMF(_BITMAPHANDLE* pBitmap)
    {
        return (HENHMETAFILE__*)LtDisExports.L_ConvertToEMF(pBitmap);
    }
    /// <summary>
    /// Has the same shape as L_ConvertToEMF, with the cast applied to a different export's result.
    /// </summary>
    internal static unsafe HENHMETAFILE__* L_ChangeToEMF(_BITMAPHANDLE* pBitmap)
    {
        return (HENHMETAFILE__*)LtDisExports.L_ChangeToEMF(pBitmap);
    }
    /// <summary>
    /// All four rectangles are passed by pointer, so this wrapper neither copies nor validates
    /// them. nIndex and uROP3 reach the export exactly as given.
    /// </summary>
    internal static unsafe int L_PaintDCOverlay(HDC__* hDC, _BITMAPHANDLE* pBitmap, int nIndex, tagRECT* pSrc, tagRECT* pClipSrc, tagRECT* pDst, tagRECT* pClipDst, uint uROP3)
    {
        return LtDisExports.L_PaintDCOverlay(hDC, pBitmap, nIndex, pSrc, pClipSrc, pDst, pClipDst, uROP3);
    }
    /// <summary>
    /// The border colour and both tolerances are plain uint values passed by value. uCombineMode is
    /// forwarded without being interpreted.
    /// </summary>
    internal static unsafe int L_SetBitmapRgnBorder(_BITMAPHANDLE* pBitmap, int x, int y, uint crBorderColor, uint crLowerTolerance, uint crUpperTolerance, uint uCombineMode)
    {
        return LtDisExports.L_SetBitmapRgnBorder(pBitmap, x, y, crBorderColor, crLowerTolerance, crUpperTolerance, uCombineMode);
    }
    /// <summary>
    /// prcDestRect is the only pointer argument. Apart from the int status, it is therefore the
    /// only way this call can hand data back to the caller.
    /// </summary>
    internal static unsafe int L_CalculatePaintModeRectangle(uint uSrcWidth, uint uSrcHeight, tagRECT* prcDestRect, uint uSizeMode, uint uHorzAlignMode, uint uVertAlignMode)
    {
        return LtDisExports.L_CalculatePaintModeRectangle(uSrcWidth, uSrcHeight, prcDestRect, uSizeMode, uHorzAlignMode, uVertAlignMode);
    }
    /// <summary>
    /// ppBitmapArray is cast from _BITMAPHANDLE** to void** because the export takes an untyped
    /// array pointer, and the cast keeps the address. For example, a caller holding four bitmap
    /// handles passes the address of a four-element pointer array and 4; the count is not compared
    /// with the array here.
    /// </summary>
    internal static unsafe int L_PaintDCCMYKArray(HDC__* hDC, _BITMAPHANDLE** ppBitmapArray, uint uBitmapArrayCount, tagRECT* pSrc, tagRECT* pClipSrc, tagRECT* pDst, tagRECT* pClipDst, uint uROP3, void* hClrHandle)
    {
        return LtDisExports.L_PaintDCCMYKArray(hDC, (void**)ppBitmapArray, uBitmapArrayCount, pSrc, pClipSrc, pDst, pClipDst, uROP3, hClrHandle);
    }




    /// <summary>
    /// L_DoubleBufferCreateHandle takes a void** and the other double-buffer wrappers take a void*.
    /// None of them stores the handle, so the caller keeps it between calls and eventually passes
    /// it to L_DoubleBufferDestroyHandle.
    /// </summary>
    internal static unsafe int L_DoubleBufferEnable(void* hDoubleBufferHandle, int bEnable)
    {
        return LtDisExports.L_DoubleBufferEnable(hDoubleBufferHandle, bEnable);
    }
    /// <summary>
    /// The handle is written through a caller-owned void* variable whose address is passed here.
    /// The int result is the export's own return value.
    /// </summary>
    internal static unsafe int L_DoubleBufferCreateHandle(void** phDoubleBufferHandle)
    {
        return LtDisExports.L_DoubleBufferCreateHandle(phDoubleBufferHandle);
    }
    /// <summary>
    /// Passes the handle by value, so the caller's variable still holds the old pointer after this
    /// returns.
    /// </summary>
    internal static unsafe int L_DoubleBufferDestroyHandle(void* hDoubleBufferHandle)
    {
        return LtDisExports.L_DoubleBufferDestroyHandle(hDoubleBufferHandle);
    }
    /// <summary>
    /// Returns an HDC__* cast from the export's result without changing the address. The cx and cy
    /// values are signed ints and are not checked here.
    /// </summary>
    internal static unsafe HDC__* L_DoubleBufferBegin(void* hDoubleBufferHandle, HDC__* hDC, int cx, int cy)
    {
        return (HDC__*)LtDisExports.L_DoubleBufferBegin(hDoubleBufferHandle, hDC, cx, cy);
    }
    /// <summary>
    /// Takes the same handle and a device context. Whatever HDC__* the caller passes reaches the
    /// export unchanged.
    /// </summary>
    internal static unsafe int L_DoubleBufferEnd(void* hDoubleBufferHandle, HDC__* hDC)
    {
        return LtDisExports.L_DoubleBufferEnd(hDoubleBufferHandle, hDC);
    }

    /// <summary>
    /// Every magnifying-glass wrapper is keyed only by the HWND__* it receives. No per-window state
    /// is kept on the managed side, so the window pointer is the sole link between these calls.
    /// </summary>
    internal static unsafe int L_StopMagGlass(HWND__* hWnd)
    {
        return LtDisExports.L_StopMagGlass(hWnd);
    }
    /// <summary>
    /// prcDst is passed by pointer and is not copied or checked here.
    /// </summary>
    internal static unsafe int L_UpdateMagGlassRect(HWND__* hWnd, tagRECT* prcDst)
    {
        return LtDisExports.L_UpdateMagGlassRect(hWnd, prcDst);
    }
    /// <summary>
    /// The paint flags are forwarded as a single uint.
    /// </summary>
    internal static unsafe int L_UpdateMagGlassPaintFlags(HWND__* hWnd, uint uPaintFlags)
    {
        return LtDisExports.L_UpdateMagGlassPaintFlags(hWnd, uPaintFlags);
    }
    /// <summary>
    /// pColor and pMaskPlane are raw pointers. nMaskPlaneStart and nMaskPlaneEnd are forwarded as
    /// given, without checking that the range fits inside the mask buffer. bUpdateBitmap is an int,
    /// not a managed bool.
    /// </summary>
    internal static unsafe int L_UpdateMagGlass(HWND__* hWnd, uint* pColor, byte* pMaskPlane, int nMaskPlaneStart, int nMaskPlaneEnd, int bUpdateBitmap)
    {
        return LtDisExports.L_UpdateMagGlass(hWnd, pColor, pMaskPlane, nMaskPlaneStart, nMaskPlaneEnd, bUpdateBitmap);
    }
    /// <summary>
    /// Passes a bitmap pointer together with the window and an int update value.
    /// </summary>
    internal static unsafe int L_UpdateMagGlassBitmap(HWND__* hWnd, _BITMAPHANDLE* pBitmap, int bUpdateBitmap)
    {
        return LtDisExports.L_UpdateMagGlassBitmap(hWnd, pBitmap, bUpdateBitmap);
    }
    /// <summary>
    /// The answer comes back only through the int return value, since the method has no output
    /// arguments.
    /// </summary>
    internal static unsafe int L_WindowHasMagGlass(HWND__* hWnd)
    {
        return LtDisExports.L_WindowHasMagGlass(hWnd);
    }
    /// <summary>
    /// The options structure is passed by pointer, so the native side sees the caller's memory
    /// rather than a copy.
    /// </summary>
    internal static unsafe int L_SetMagGlassPaintOptions(HWND__* hWnd, _MAGGLASSPAINTOPTIONS* pMagGlassPaintOptions)
    {
        return LtDisExports.L_SetMagGlassPaintOptions(hWnd, pMagGlassPaintOptions);
    }
    /// <summary>
    /// bShowMagGlass is an int, forwarded unchanged.
    /// </summary>
    internal static unsafe int L_ShowMagGlass(HWND__* hWnd, int bShowMagGlass)
    {
        return LtDisExports.L_ShowMagGlass(hWnd, bShowMagGlass);
    }
    /// <summary>
    /// The position is a pair of signed ints, passed without bounds checks.
    /// </summary>
    internal static unsafe int L_SetMagGlassPos(HWND__* hWnd, int xPos, int yPos)
    {
        return LtDisExports.L_SetMagGlassPos(hWnd, xPos, yPos);
    }
    /// <summary>
    /// Takes a shape code and a region pointer; a null region reaches the export as null.
    /// </summary>
    internal static unsafe int L_UpdateMagGlassShape(HWND__* hWnd, uint uMagGlassShape, HRGN__* hMagGlassRgn)
    {
        return LtDisExports.L_UpdateMagGlassShape(hWnd, uMagGlassShape, hMagGlassRgn);
    }

    /// <summary>
    /// From here on, the wrappers call LtImgCorExports instead of LtDisExports. Each one still
    /// forwards the bitmap pointer and uFlags untouched and returns the native status.
    /// </summary>
    internal static unsafe int L_AutoTrimBitmap(_BITMAPHANDLE* pBitmap, uint uThreshold, uint uFlags)
    {
        return LtImgCorExports.L_AutoTrimBitmap(pBitmap, uThreshold, uFlags);
    }
    internal static unsafe int L_DespeckleBitmap(_BITMAPHANDLE* pBitmap, uint uFlags)
    {
        return LtImgCorExports.L_DespeckleBitmap(pBitmap, uFlags);
    }
    internal static unsafe int L_MinFilterBitmap(_BITMAPHANDLE* pBitmap, uint uDim, uint uFlags)
    {
        return LtImgCorExports.L_MinFilterBitmap(pBitmap, uDim, uFlags);
    }
    internal static unsafe int L_MaxFilterBitmap(_BITMAPHANDLE* pBitmap, uint uDim, uint uFlags)
    {
        return LtImgCorExports.L_MaxFilterBitmap(pBitmap, uDim, uFlags);
    }
    /// <summary>
    /// pLowBit and pHighBit are raw int pointers. The caller owns the storage they point to, and
    /// null is not rejected here.
    /// </summary>
    internal static unsafe int L_GetMinMaxBits(_BITMAPHANDLE* pBitmap, int* pLowBit, int* pHighBit, uint uFlags)
    {
        return LtImgCorExports.L_GetMinMaxBits(pBitmap, pLowBit, pHighBit, uFlags);
    }
    /// <summary>
    /// Follows the same pattern as L_GetMinMaxBits: two caller-owned int pointers for the minimum
    /// and maximum values.
    /// </summary>
    internal static unsafe int L_GetMinMaxVal(_BITMAPHANDLE* pBitmap, int* pMinVal, int* pMaxVal, uint uFlags)
    {
        return LtImgCorExports.L_GetMinMaxVal(pBitmap, pMinVal, pMaxVal, uFlags);
    }
    internal static unsafe int L_MedianFilterBitmap(_BITMAPHANDLE* pBitmap, uint uDim, uint uFlags)
    {
        return LtImgCorExports.L_MedianFilterBitmap(pBitmap, uDim, uFlags);
    }
    internal static unsafe int L_ConvertBitmapSignedToUnsigned(_BITMAPHANDLE* pBitmap, uint uShift, uint uFlags)
    {
        return LtImgCorExports.L_ConvertBitmapSignedToUnsigned(pBitmap, uShift, uFlags);
    }
    internal static unsafe int L_AutoBinarizeBitmap(_BITMAPHANDLE* pBitmap, uint uFactor, uint uFlags)
    {
        return LtImgCorExports.L_AutoBinarizeBitmap(pBitmap, uFactor, uFlags);
    }
    /// <summary>
    /// The int return value and the int* argument are separate channels, so a caller must read
    /// both.
    /// </summary>
    internal static unsafe int L_InvertedPageBitmap(_BITMAPHANDLE* pBitmap, int* bIsInverted, uint uFlags)
    {
        return LtImgCorExports.L_InvertedPageBitmap(pBitmap, bIsInverted, uFlags);
    }
    /// <summary>
    /// hList is an HBITMAPLIST__* passed along with the angle and size values, none of which are
    /// checked.
    /// </summary>
    internal static unsafe int L_HalfToneBitmap(_BITMAPHANDLE* pBitmap, uint uType, int nAngle, uint uDim, HBITMAPLIST__* hList, uint uFlags)
    {
        return LtImgCorExports.L_HalfToneBitmap(pBitmap, uType, nAngle, uDim, hList, uFlags);
    }
    /// <summary>
    /// This wrapper and the other Fourier wrappers all take _FTARRAY*, the pointee type that
    /// L_AllocFTArray receives through its double pointer.
    /// </summary>
    internal static unsafe int L_FrqFilterMaskBitmap(_BITMAPHANDLE* pMaskBitmap, _FTARRAY* pFTArray, int bOnOff, uint uFlags)
    {
        return LtImgCorExports.L_FrqFilterMaskBitmap(pMaskBitmap, pFTArray, bOnOff, uFlags);
    }
    /// <summary>
    /// ppFTArray is cast to void** for the untyped export, and the cast keeps the address. The
    /// export therefore gets the location of the caller's _FTARRAY* variable, which is later handed
    /// to L_FreeFTArray.
    /// </summary>
    internal static unsafe int L_AllocFTArray(_BITMAPHANDLE* pBitmap, _FTARRAY** ppFTArray, uint uStructSize, uint uFlags)
    {
        return LtImgCorExports.L_AllocFTArray(pBitmap, (void**)ppFTArray, uStructSize, uFlags);
    }
    internal static unsafe int L_FreeFTArray(_FTARRAY* pFTArray, uint uFlags)
    {
        return LtImgCorExports.L_FreeFTArray(pFTArray, uFlags);
    }
    /// <summary>
    /// The source bit range and destination layout are passed as four uint values. Nothing here
    /// checks that uSrcLowBit is at most uSrcHighBit.
    /// </summary>
    internal static unsafe int L_ShiftBitmapData(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap, uint uSrcLowBit, uint uSrcHighBit, uint uDstLowBit, uint uDstBitsPerPixel, uint uFlags)
    {
        return LtImgCorExports.L_ShiftBitmapData(pDstBitmap, pSrcBitmap, uSrcLowBit, uSrcHighBit, uDstLowBit, uDstBitsPerPixel, uFlags);
    }
    /// <summary>
    /// Combines a colour, a bit range, a threshold and an int bCombine. All of them are forwarded
    /// by value.
    /// </summary>
    internal static unsafe int L_SelectBitmapData(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap, uint crColor, uint uSrcLowBit, uint uSrcHighBit, uint uThreshold, int bCombine, uint uFlags)
    {
        return LtImgCorExports.L_SelectBitmapData(pDstBitmap, pSrcBitmap, crColor, uSrcLowBit, uSrcHighBit, uThreshold, bCombine, uFlags);
    }
    /// <summary>
    /// uCount is passed beside pGrayColors, but the wrapper does not compare it with the array
    /// length.
    /// </summary>
    internal static unsafe int L_ColorizeGrayBitmap(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap, _LTGRAYCOLOR* pGrayColors, uint uCount, uint uFlags)
    {
        return LtImgCorExports.L_ColorizeGrayBitmap(pDstBitmap, pSrcBitmap, pGrayColors, uCount, uFlags);
    }
    internal static unsafe int L_IsRegMarkBitmap(_BITMAPHANDLE* pBitmap, uint uType, uint uMinScale, uint uMaxScale, uint uWidth, uint uHeight, uint uFlags)
    {
        return LtImgCorExports.L_IsRegMarkBitmap(pBitmap, uType, uMinScale, uMaxScale, uWidth, uHeight, uFlags);
    }
    /// <summary>
    /// uMarkCount accompanies the pSearchMarks pointer, and nothing here checks it against the
    /// array.
    /// </summary>
    internal static unsafe int L_SearchRegMarksBitmap(_BITMAPHANDLE* pBitmap, _SEARCHMARKS* pSearchMarks, uint uMarkCount, uint uFlags)
    {
        return LtImgCorExports.L_SearchRegMarksBitmap(pBitmap, pSearchMarks, uMarkCount, uFlags);
    }
    /// <summary>
    /// ptRgnStart is a struct taken by value, so the callee cannot change the caller's point
    /// through it. puPixelsCount is the only output pointer.
    /// </summary>
    internal static unsafe int L_SetKaufmannRgnBitmap(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pKaufmannProcBitmap, int nRadius, int nMinInput, int nMaxInput, int nRgnThreshold, tagPOINT ptRgnStart, int bRemoveHoles, uint* puPixelsCount, uint uCombineMode, uint uFlags)
    {
        return LtImgCorExports.L_SetKaufmannRgnBitmap(pBitmap, pKaufmannProcBitmap, nRadius, nMinInput, nMaxInput, nRgnThreshold, ptRgnStart, bRemoveHoles, puPixelsCount, uCombineMode, uFlags);
    }
    /// <summary>
    /// The shift amount comes back through puShiftAmount; the int return is a separate value.
    /// </summary>
    internal static unsafe int L_ShiftMinimumToZero(_BITMAPHANDLE* pBitmap, uint* puShiftAmount, uint uFlags)
    {
        return LtImgCorExports.L_ShiftMinimumToZero(pBitmap, puShiftAmount, uFlags);
    }
    /// <summary>
    /// Takes signed input and output bounds. Unlike L_ShiftMinimumToZero, the shift amount is an
    /// input, not an output.
    /// </summary>
    internal static unsafe int L_ShiftZeroToNegative(_BITMAPHANDLE* pBitmap, int nShiftAmount, int nMinInput, int nMaxInput, int nMinOutput, int nMaxOutput, uint uFlags)
    {
        return LtImgCorExports.L_ShiftZeroToNegative(pBitmap, nShiftAmount, nMinInput, nMaxInput, nMinOutput, nMaxOutput, uFlags);
    }
    /// <summary>
    /// pnAngle is a caller-owned int pointer. crBack is a uint colour.
    /// </summary>
    internal static unsafe int L_DeskewBitmap(_BITMAPHANDLE* pBitmap, int* pnAngle, uint crBack, uint uFlags)
    {
        return LtImgCorExports.L_DeskewBitmap(pBitmap, pnAngle, crBack, uFlags);
    }
    /// <summary>
    /// Adds an angle range and resolution to the arguments of L_DeskewBitmap. They are passed as
    /// uint values without any check.
    /// </summary>
    internal static unsafe int L_DeskewBitmapExt(_BITMAPHANDLE* pBitmap, int* pnAngle, uint uAngleRange, uint uAngleResolution, uint crBack, uint uFlags)
    {
        return LtImgCorExports.L_DeskewBitmapExt(pBitmap, pnAngle, uAngleRange, uAngleResolution, crBack, uFlags);
    }
    internal static unsafe int L_FFTBitmap(_BITMAPHANDLE* pBitmap, _FTARRAY* pFTArray, uint uFlags)
    {
        return LtImgCorExports.L_FFTBitmap(pBitmap, pFTArray, uFlags);
    }
    internal static unsafe int L_FTDisplayBitmap(_BITMAPHANDLE* pBitmap, _FTARRAY* pFTArray, uint uFlags)
    {
        return LtImgCorExports.L_FTDisplayBitmap(pBitmap, pFTArray, uFlags);
    }
    internal static unsafe int L_SubtractBackgroundBitmap(_BITMAPHANDLE* pBitmap, uint uRollingBall, uint uShrinkSize, uint uBrightnessFactor, uint uFlags)
    {
        return LtImgCorExports.L_SubtractBackgroundBitmap(pBitmap, uRollingBall, uShrinkSize, uBrightnessFactor, uFlags);
    }
    /// <summary>
    /// The lookup table is a ushort pointer paired with a descriptor pointer, and the wrapper does
    /// not relate the table length to the descriptor.
    /// </summary>
    internal static unsafe int L_ApplyModalityLUT(_BITMAPHANDLE* pBitmap, ushort* pLUT, _DICOMLUTDESCRIPTOR* pLUTDescriptor, uint uFlags)
    {
        return LtImgCorExports.L_ApplyModalityLUT(pBitmap, pLUT, pLUTDescriptor, uFlags);
    }
    /// <summary>
    /// Intercept and slope are doubles passed by value, so this form needs no table memory.
    /// </summary>
    internal static unsafe int L_ApplyLinearModalityLUT(_BITMAPHANDLE* pBitmap, double fIntercept, double fSlope, uint uFlags)
    {
        return LtImgCorExports.L_ApplyLinearModalityLUT(pBitmap, fIntercept, fSlope, uFlags);
    }
    /// <summary>
    /// Has the same argument shape as L_ApplyModalityLUT but calls a different export.
    /// </summary>
    internal static unsafe int L_ApplyVOILUT(_BITMAPHANDLE* pBitmap, ushort* pLUT, _DICOMLUTDESCRIPTOR* pLUTDescriptor, uint uFlags)
    {
        return LtImgCorExports.L_ApplyVOILUT(pBitmap, pLUT, pLUTDescriptor, uFlags);
    }
    internal static unsafe int L_ApplyLinearVOILUT(_BITMAPHANDLE* pBitmap, double fCenter, double fWidth, uint uFlags)
    {
        return LtImgCorExports.L_ApplyLinearVOILUT(pBitmap, fCenter, fWidth, uFlags);
    }
    /// <summary>
    /// Center and width come back through two caller-owned double pointers.
    /// </summary>
    internal static unsafe int L_GetLinearVOILUT(_BITMAPHANDLE* pBitmap, double* pCenter, double* pWidth, uint uFlags)
    {
        return LtImgCorExports.L_GetLinearVOILUT(pBitmap, pCenter, pWidth, uFlags);
    }
    /// <summary>
    /// The table length is passed beside pLUT, and both outputs come back through caller-owned
    /// pointers.
    /// </summary>
    internal static unsafe int L_CountLUTColorsExt(tagL_RGBQUAD16* pLUT, uint ulLLUTLen, uint* pNumberOfEntries, int* pFirstIndex, uint uFlags)
    {
        return LtImgCorExports.L_CountLUTColorsExt(pLUT, ulLLUTLen, pNumberOfEntries, pFirstIndex, uFlags);
    }
    internal static unsafe int L_MultiScaleEnhancementBitmap(_BITMAPHANDLE* pBitmap, uint uContrast, uint uEdgeLevels, uint uEdgeCoeff, uint uLatitudeLevels, uint uLatitudeCoeff, uint uFlags)
    {
        return LtImgCorExports.L_MultiScaleEnhancementBitmap(pBitmap, uContrast, uEdgeLevels, uEdgeCoeff, uLatitudeLevels, uLatitudeCoeff, uFlags);
    }
    /// <summary>
    /// Both bitmap pointers are forwarded in the given order: pBitmap first, then pMaskBitmap.
    /// </summary>
    internal static unsafe int L_DigitalSubtractBitmap(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pMaskBitmap, uint uFlags)
    {
        return LtImgCorExports.L_DigitalSubtractBitmap(pBitmap, pMaskBitmap, uFlags);
    }
    /// <summary>
    /// Translation and angle are signed ints, while the two scale values are unsigned.
    /// </summary>
    internal static unsafe int L_ApplyTransformationParameters(_BITMAPHANDLE* pBitmap, int nXTranslation, int nYTranslation, int nAngle, uint uXScale, uint uYScale, uint uFlags)
    {
        return LtImgCorExports.L_ApplyTransformationParameters(pBitmap, nXTranslation, nYTranslation, nAngle, uXScale, uYScale, uFlags);
    }
    internal static unsafe int L_ConvertBitmapUnsignedToSigned(_BITMAPHANDLE* pBitmap, uint uFlag)
    {
        return LtImgCorExports.L_ConvertBitmapUnsignedToSigned(pBitmap, uFlag);
    }
    internal static unsafe int L_HalfTonePatternBitmap(_BITMAPHANDLE* pBitmap, uint uContrast, uint uRipple, uint uAngleContrast, uint uAngleRipple, int nAngleOffset, uint crForGround, uint crBackGround, uint uFlag)
    {
        return LtImgCorExports.L_HalfTonePatternBitmap(pBitmap, uContrast, uRipple, uAngleContrast, uAngleRipple, nAngleOffset, crForGround, crBackGround, uFlag);
    }
    /// <summary>
    /// pData is cast from _IMAGEPROCESSDATA** to void** for the export, and the cast keeps the
    /// address. The other ImageProcess wrappers take the single pointer type, and
    /// L_ImageProcessTerm is among them.
    /// </summary>
    internal static unsafe int L_ImageProcessInit(_BITMAPHANDLE* pBitmap, _IMAGEPROCESSDATA** pData, uint uFlags)
    {
        return LtImgUtlExports.L_ImageProcessInit(pBitmap, (void**)pData, uFlags);
    }
    /// <summary>
    /// Returns void, so this wrapper reports no status to its caller.
    /// </summary>
    internal static unsafe void L_ImageProcessSetOutputBits(_IMAGEPROCESSDATA* pProcData, int nNewLowBit, int nNewHighBit)
    {
        LtImgUtlExports.L_ImageProcessSetOutputBits(pProcData, nNewLowBit, nNewHighBit);
    }
    internal static unsafe int L_ImageProcessInitStatus(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessInitStatus(pProcData);
    }
    /// <summary>
    /// Follows the same pattern as L_ImageProcessInitStatus, with nStart and nStop forwarded
    /// unchecked.
    /// </summary>
    internal static unsafe int L_ImageProcessInitStatusExt(_IMAGEPROCESSDATA* pProcData, int nStart, int nStop)
    {
        return LtImgUtlExports.L_ImageProcessInitStatusExt(pProcData, nStart, nStop);
    }
    internal static unsafe int L_ImageProcessInitStatusRgn(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessInitStatusRgn(pProcData);
    }
    internal static unsafe int L_ImageProcessInitStatusRgnExt(_IMAGEPROCESSDATA* pProcData, int nStart, int nStop)
    {
        return LtImgUtlExports.L_ImageProcessInitStatusRgnExt(pProcData, nStart, nStop);
    }
    /// <summary>
    /// Follows the same pattern as the region variants, with a rectangle pointer added.
    /// </summary>
    internal static unsafe int L_ImageProcessInitStatusRct(_IMAGEPROCESSDATA* pProcData, tagRECT* pRct)
    {
        return LtImgUtlExports.L_ImageProcessInitStatusRct(pProcData, pRct);
    }
    internal static unsafe int L_ImageProcessInitStatusRctExt(_IMAGEPROCESSDATA* pProcData, int nStart, int nStop, tagRECT* pRct)
    {
        return LtImgUtlExports.L_ImageProcessInitStatusRctExt(pProcData, nStart, nStop, pRct);
    }
    /// <summary>
    /// Get takes the scan-data count by pointer, while the Put variants take it by value.
    /// </summary>
    internal static unsafe int L_ImageProcessGet(_IMAGEPROCESSDATA* pProcData, byte* pScan, uint uRow, uint* pScanData, uint* puScanDataCount)
    {
        return LtImgUtlExports.L_ImageProcessGet(pProcData, pScan, uRow, pScanData, puScanDataCount);
    }
    /// <summary>
    /// bInc is an int and is forwarded unchanged. L_ImageProcessPut and L_ImageProcessPutNoInc take
    /// the same arguments without bInc.
    /// </summary>
    internal static unsafe int L_ImageProcessPutReal(_IMAGEPROCESSDATA* pProcData, byte* pScan, uint uRow, uint* pScanData, uint uScanDataCount, int bInc)
    {
        return LtImgUtlExports.L_ImageProcessPutReal(pProcData, pScan, uRow, pScanData, uScanDataCount, bInc);
    }
    internal static unsafe int L_ImageProcessPut(_IMAGEPROCESSDATA* pProcData, byte* pScan, uint uRow, uint* pScanData, uint uScanDataCount)
    {
        return LtImgUtlExports.L_ImageProcessPut(pProcData, pScan, uRow, pScanData, uScanDataCount);
    }
    internal static unsafe int L_ImageProcessPutNoInc(_IMAGEPROCESSDATA* pProcData, byte* pScan, uint uRow, uint* pScanData, uint uScanDataCount)
    {
        return LtImgUtlExports.L_ImageProcessPutNoInc(pProcData, pScan, uRow, pScanData, uScanDataCount);
    }
    internal static unsafe int L_ImageProcessGetClipRect(_IMAGEPROCESSDATA* pProcData, tagRECT* pRect)
    {
        return LtImgUtlExports.L_ImageProcessGetClipRect(pProcData, pRect);
    }
    internal static unsafe int L_ImageProcessNumComponents(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessNumComponents(pProcData);
    }
    internal static unsafe int L_ImageProcessBitsPerComponent(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessBitsPerComponent(pProcData);
    }
    /// <summary>
    /// Returns the export's uint result directly.
    /// </summary>
    internal static unsafe uint L_ImageProcessGetScanSize(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessGetScanSize(pProcData);
    }
    /// <summary>
    /// Returns the byte pointer from the export as is; nothing here frees it.
    /// </summary>
    internal static unsafe byte* L_ImageProcessAllocScan(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessAllocScan(pProcData);
    }
    internal static unsafe int L_ImageProcessTerm(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessTerm(pProcData);
    }
    /// <summary>
    /// Returns a uint pointer from the export unchanged.
    /// </summary>
    internal static unsafe uint* L_ImageProcessAllocClipScanData(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessAllocClipScanData(pProcData);
    }
    internal static unsafe int L_ImageProcessUpdateStatus(_IMAGEPROCESSDATA* pProcData)
    {
        return LtImgUtlExports.L_ImageProcessUpdateStatus(pProcData);
    }
    internal static unsafe int L_ImageProcessGet8Gray(_IMAGEPROCESSDATA* pProcData, byte* pScan, uint uRow, uint* pScanData, uint* puScanDataCount)
    {
        return LtImgUtlExports.L_ImageProcessGet8Gray(pProcData, pScan, uRow, pScanData, puScanDataCount);
    }
    internal static unsafe int L_ImageProcessPut8Gray(_IMAGEPROCESSDATA* pProcData, byte* pScan, uint uRow, uint* pScanData, uint uScanDataCount)
    {
        return LtImgUtlExports.L_ImageProcessPut8Gray(pProcData, pScan, uRow, pScanData, uScanDataCount);
    }
    /// <summary>
    /// Takes no pointer arguments, so unlike every other method shown it is not marked unsafe.
    /// </summary>
    internal static int L_NoProcessingNeeded()
    {
        return LtImgUtlExports.L_NoProcessingNeeded();
    }
    /// <summary>
    /// The status group takes a _STATUSDATA pointer supplied by the caller.
    /// </summary>
    internal static unsafe int L_InitStatus(_STATUSDATA* pStatusData)
    {
        return LtImgUtlExports.L_InitStatus(pStatusData);
    }
    internal static unsafe int L_InitStatusStep(_STATUSDATA* pStatusData, int nStep)
    {
        return LtImgUtlExports.L_InitStatusStep(pStatusData, nStep);
    }
    /// <summary>
    /// nNewPercent is a signed int, and no range check is made here.
    /// </summary>
    internal static unsafe int L_UpdateStatus(_STATUSDATA* pStatusData, int nNewPercent)
    {
        return LtImgUtlExports.L_UpdateStatus(pStatusData, nNewPercent);
    }

    /// <summary>
    /// GetMin8 takes one uint histogram pointer. GetMin16 takes a uint** and writes through two int
    /// pointers, and none of these wrappers checks for null.
    /// </summary>
    internal static unsafe int GetMin8(uint* uHist)
    {
        return LtImgUtlExports.GetMin8(uHist);
    }
    /// <summary>
    /// nMin, nNewMin and bMin are forwarded by value together with the histogram pointer.
    /// </summary>
    internal static unsafe int GetMinFast8(uint* uHist, int nMin, int nNewMin, int bMin)
    {
        return LtImgUtlExports.GetMinFast8(uHist, nMin, nNewMin, bMin);
    }
    /// <summary>
    /// Returns void, so its results are available only through nMinLow and nMinHigh.
    /// </summary>
    internal static unsafe void GetMin16(uint** uHist, int* nMinLow, int* nMinHigh)
    {
        LtImgUtlExports.GetMin16(uHist, nMinLow, nMinHigh);
    }


}
