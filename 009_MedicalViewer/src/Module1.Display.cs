/*
 * Exposes the native display, painting, playback, clipboard and bitmap-region exports of
 * Leadtools.Internal.LtDisExports as internal static members of the partial Module1 class, one
 * same-named method per export. Each method hands its arguments to the export in the order
 * received and returns the export's result as is, so status codes and null handles reach the
 * caller without any checking or translation. The only work done here is changing pointer types:
 * typed handle out-parameters are cast to void**, and some returned pointers are cast to typed
 * handle pointers. The methods share no state and add no call order of their own.
 */
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// The wrapper does not check dwSize against the buffer behind pData, so the caller must pass a
    /// byte count that matches the data. bLoad is an int, not a bool, and is handed over as given.
    /// </summary>
    internal unsafe static int L_ParseMetaBits(byte* pData, uint dwSize, _METABITMAP* pMetaBitmap, int bLoad)
    {
        return Leadtools.Internal.LtDisExports.L_ParseMetaBits(pData, dwSize, pMetaBitmap, bLoad);
    }

    /// <summary>
    /// Unlike L_CopyLeadRgn, this variant returns the copied pointer directly and reports its
    /// status only through pnRet. A caller must read *pnRet after the call, and pnRet must point at
    /// a writable int.
    /// </summary>
    internal unsafe static void* L_CopyLeadRgnPtr(void* pRgn, int* pnRet)
    {
        return Leadtools.Internal.LtDisExports.L_CopyLeadRgnPtr(pRgn, pnRet);
    }

    /// <summary>
    /// Destination comes before source. Both are _BITMAPHANDLE*, so swapping them still compiles
    /// and gives no warning.
    /// </summary>
    internal unsafe static int L_CopyBitmapRgn(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, int nXOffset, int nYOffset)
    {
        return Leadtools.Internal.LtDisExports.L_CopyBitmapRgn(pBitmapDst, pBitmapSrc, nXOffset, nYOffset);
    }

    /// <summary>
    /// The caller supplies nOldWidth and nOldHeight separately from the bitmap; nothing here reads
    /// them from pBitmap.
    /// </summary>
    internal unsafe static int L_IntRotateBitmapRgn(_BITMAPHANDLE* pBitmap, int nOldWidth, int nOldHeight, int nAngle)
    {
        return Leadtools.Internal.LtDisExports.L_IntRotateBitmapRgn(pBitmap, nOldWidth, nOldHeight, nAngle);
    }

    /// <summary>
    /// Takes only the bitmap pointer. The int status from the export is the sole result.
    /// </summary>
    internal unsafe static int L_FlipBitmapRgn(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_FlipBitmapRgn(pBitmap);
    }

    internal unsafe static int L_ReverseBitmapRgn(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_ReverseBitmapRgn(pBitmap);
    }

    /// <summary>
    /// nWidth and nHeight are not checked for zero or negative values before the call.
    /// </summary>
    internal unsafe static int L_SizeBitmapRgn(_BITMAPHANDLE* pBitmap, int nWidth, int nHeight)
    {
        return Leadtools.Internal.LtDisExports.L_SizeBitmapRgn(pBitmap, nWidth, nHeight);
    }

    /// <summary>
    /// The cast to void** changes only the static pointer type, not the address. The export
    /// therefore writes the new region pointer straight into the caller's _LEADRGN* variable.
    /// </summary>
    internal unsafe static int L_CopyLeadRgn(_LEADRGN** ppRgnOut, _LEADRGN* pRgn)
    {
        return Leadtools.Internal.LtDisExports.L_CopyLeadRgn((void**)ppRgnOut, pRgn);
    }

    /// <summary>
    /// uCombineMode is passed as a raw uint. No mapping or validation of the combine mode happens
    /// on this side.
    /// </summary>
    internal unsafe static int L_SetBitmapRgn(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, _LEADRGN* pRgn, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgn(pBitmap, pXForm, pRgn, uCombineMode);
    }

    /// <summary>
    /// Takes dx before dy, while L_OffsetBitmapRgn takes a row offset before a column offset. All
    /// four are ints, so mixing up the two orders compiles silently.
    /// </summary>
    internal unsafe static int L_OffsetLeadRgn(_LEADRGN* pRgn, int dx, int dy)
    {
        return Leadtools.Internal.LtDisExports.L_OffsetLeadRgn(pRgn, dx, dy);
    }

    /// <summary>
    /// nAngle is passed as an int with no range reduction. A value such as 400 reaches the export
    /// unchanged.
    /// </summary>
    internal unsafe static int L_IntShearBitmapRgn(_BITMAPHANDLE* pBitmap, int nAngle)
    {
        return Leadtools.Internal.LtDisExports.L_IntShearBitmapRgn(pBitmap, nAngle);
    }

    /// <summary>
    /// Has the same parameter list as L_SetBitmapRgnColor but calls the Int-prefixed export, so
    /// picking one name or the other selects a different native entry point.
    /// </summary>
    internal unsafe static int L_IntSetBitmapRgnColor(_BITMAPHANDLE* pBitmap, uint crColor, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_IntSetBitmapRgnColor(pBitmap, crColor, uCombineMode);
    }

    /// <summary>
    /// Adds crBorderColor and bBorderValid to the parameters of L_SetBitmapRgnMagicWand. The point
    /// is given as x then y, the reverse of the row-then-column order of L_IsPtInBitmapRgn.
    /// </summary>
    internal unsafe static int L_IntSetBitmapRgnMagicWand(_BITMAPHANDLE* pBitmap, int x, int y, uint crBorderColor, uint crLowerTolerance, uint crUpperTolerance, uint uCombineMode, int bBorderValid)
    {
        return Leadtools.Internal.LtDisExports.L_IntSetBitmapRgnMagicWand(pBitmap, x, y, crBorderColor, crLowerTolerance, crUpperTolerance, uCombineMode, bBorderValid);
    }

    /// <summary>
    /// Same signature as L_SetBitmapRgnRect, routed to the Int-prefixed export instead.
    /// </summary>
    internal unsafe static int L_IntSetBitmapRgnRect(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, tagRECT* pRect, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_IntSetBitmapRgnRect(pBitmap, pXForm, pRect, uCombineMode);
    }

    /// <summary>
    /// Only the region and nHeight are sent. No width parameter exists for this flip.
    /// </summary>
    internal unsafe static int L_FlipLeadRgn(_LEADRGN* pRgn, int nHeight)
    {
        return Leadtools.Internal.LtDisExports.L_FlipLeadRgn(pRgn, nHeight);
    }

    /// <summary>
    /// The four sizes go in the order source width, source height, destination width, destination
    /// height. All are ints, so a transposed pair compiles.
    /// </summary>
    internal unsafe static int L_RotateLeadRgn(_LEADRGN* pRgn, int nSrcWidth, int nSrcHeight, int nDestWidth, int nDestHeight, int nAngle)
    {
        return Leadtools.Internal.LtDisExports.L_RotateLeadRgn(pRgn, nSrcWidth, nSrcHeight, nDestWidth, nDestHeight, nAngle);
    }

    /// <summary>
    /// Works on a raw HRGN__* and bounding box instead of a bitmap, unlike L_FrameBitmapRgn, which
    /// takes a _BITMAPHANDLE* and _RGNXFORM*.
    /// </summary>
    internal unsafe static int L_FrameBitmapRgn2(HDC__* hDC, HRGN__* hRgn, tagRECT* prcRgnBox, uint uType)
    {
        return Leadtools.Internal.LtDisExports.L_FrameBitmapRgn2(hDC, hRgn, prcRgnBox, uType);
    }

    /// <summary>
    /// The only wrapper returning void, so no status is reported. Results can arrive only through
    /// pBitsPixel and pFlags, which must point at writable ints.
    /// </summary>
    internal unsafe static void L_GetDitherFlags(HDC__* hDC, _BITMAPHANDLE* pBitmap, int* pBitsPixel, int* pFlags)
    {
        Leadtools.Internal.LtDisExports.L_GetDitherFlags(hDC, pBitmap, pBitsPixel, pFlags);
    }

    /// <summary>
    /// Same as L_GetBitmapRgnHandle plus the pfCopy out-pointer. The HRGN__** is reinterpreted as
    /// void** so the export writes the handle into the caller's variable.
    /// </summary>
    internal unsafe static int L_IntGetBitmapRgnHandle(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, HRGN__** phRgn, int* pfCopy)
    {
        return Leadtools.Internal.LtDisExports.L_IntGetBitmapRgnHandle(pBitmap, pXForm, (void**)phRgn, pfCopy);
    }

    /// <summary>
    /// The returned pointer is cast to HMETAFILE__* without conversion, so a null result from the
    /// export stays null for the caller.
    /// </summary>
    internal unsafe static HMETAFILE__* L_ConvertToMetafile(_BITMAPHANDLE* pBitmap, int bEnhanced)
    {
        return (HMETAFILE__*)Leadtools.Internal.LtDisExports.L_ConvertToMetafile(pBitmap, bEnhanced);
    }

    /// <summary>
    /// uStructSize is taken from the caller, not computed here. The caller must pass the size the
    /// export expects for pBitmap.
    /// </summary>
    internal unsafe static int L_ConvertFromMetafile(_BITMAPHANDLE* pBitmap, uint uStructSize, HMETAFILE__* hWmf, uint uWidth, uint uHeight)
    {
        return Leadtools.Internal.LtDisExports.L_ConvertFromMetafile(pBitmap, uStructSize, hWmf, uWidth, uHeight);
    }

    /// <summary>
    /// Same shape as L_ConvertToMetafile, but calls a different export.
    /// </summary>
    internal unsafe static HMETAFILE__* L_ChangeToMetafile(_BITMAPHANDLE* pBitmap, int bEnhanced)
    {
        return (HMETAFILE__*)Leadtools.Internal.LtDisExports.L_ChangeToMetafile(pBitmap, bEnhanced);
    }

    /// <summary>
    /// Same parameters as L_ConvertFromMetafile, routed to the Change-prefixed export.
    /// </summary>
    internal unsafe static int L_ChangeFromMetafile(_BITMAPHANDLE* pBitmap, uint uStructSize, HMETAFILE__* hWmf, uint uWidth, uint uHeight)
    {
        return Leadtools.Internal.LtDisExports.L_ChangeFromMetafile(pBitmap, uStructSize, hWmf, uWidth, uHeight);
    }

    /// <summary>
    /// The two rectangles are passed in source-then-destination order, and the handle out-pointer
    /// is reinterpreted as void** as in L_IntGetBitmapRgnHandle.
    /// </summary>
    internal unsafe static int L_GetResizedRgnHandle(_BITMAPHANDLE* pBitmap, tagRECT* pSrc, tagRECT* pDst, HRGN__** phRgn, int* pfCopy)
    {
        return Leadtools.Internal.LtDisExports.L_GetResizedRgnHandle(pBitmap, pSrc, pDst, (void**)phRgn, pfCopy);
    }

    /// <summary>
    /// hDIB is an untyped void*, so the compiler cannot catch a wrong handle passed here.
    /// </summary>
    internal unsafe static int L_DIBToLead(_BITMAPHANDLE* pBitmap, uint uStructSize, void* hDIB)
    {
        return Leadtools.Internal.LtDisExports.L_DIBToLead(pBitmap, uStructSize, hDIB);
    }

    /// <summary>
    /// The playback handle comes first and the bitmap to append second.
    /// </summary>
    internal unsafe static int L_AppendPlayback(HPLAYBACK__* hPlayback, _BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_AppendPlayback(hPlayback, pBitmap);
    }

    internal unsafe static int L_CancelPlaybackWait(HPLAYBACK__* hPlayback)
    {
        return Leadtools.Internal.LtDisExports.L_CancelPlaybackWait(hPlayback);
    }

    /// <summary>
    /// hDC leads, followed by the bitmap, its struct size, the source HBITMAP__* and HPALETTE__*.
    /// </summary>
    internal unsafe static int L_ChangeFromDDB(HDC__* hDC, _BITMAPHANDLE* pBitmap, uint uStructSize, HBITMAP__* hBitmap, HPALETTE__* hPalette)
    {
        return Leadtools.Internal.LtDisExports.L_ChangeFromDDB(hDC, pBitmap, uStructSize, hBitmap, hPalette);
    }

    /// <summary>
    /// The export's result is recast to HBITMAP__*. A null result passes straight through.
    /// </summary>
    internal unsafe static HBITMAP__* L_ChangeToDDB(HDC__* hDC, _BITMAPHANDLE* pBitmap)
    {
        return (HBITMAP__*)Leadtools.Internal.LtDisExports.L_ChangeToDDB(hDC, pBitmap);
    }

    internal unsafe static int L_ClearPlaybackUpdateRect(HPLAYBACK__* hPlayback)
    {
        return Leadtools.Internal.LtDisExports.L_ClearPlaybackUpdateRect(hPlayback);
    }

    /// <summary>
    /// Not marked unsafe because it uses no pointers. The int result is not turned into a bool.
    /// </summary>
    internal static int L_ClipboardReady()
    {
        return Leadtools.Internal.LtDisExports.L_ClipboardReady();
    }

    /// <summary>
    /// nWidth is the only size given. The lengths of pBufferSrc and pBufferDst are not checked
    /// here.
    /// </summary>
    internal unsafe static int L_ConvertColorSpace(byte* pBufferSrc, byte* pBufferDst, int nWidth, int nFormatSrc, int nFormatDst)
    {
        return Leadtools.Internal.LtDisExports.L_ConvertColorSpace(pBufferSrc, pBufferDst, nWidth, nFormatSrc, nFormatDst);
    }

    internal unsafe static int L_ConvertFromDDB(HDC__* hDC, _BITMAPHANDLE* pBitmap, uint uStructSize, HBITMAP__* hBitmap, HPALETTE__* hPalette)
    {
        return Leadtools.Internal.LtDisExports.L_ConvertFromDDB(hDC, pBitmap, uStructSize, hBitmap, hPalette);
    }

    internal unsafe static HBITMAP__* L_ConvertToDDB(HDC__* hDC, _BITMAPHANDLE* pBitmap)
    {
        return (HBITMAP__*)Leadtools.Internal.LtDisExports.L_ConvertToDDB(hDC, pBitmap);
    }

    /// <summary>
    /// The third argument is uStructSize here but uFlags in L_CopyToClipboard. Both are uint, so
    /// confusing them compiles.
    /// </summary>
    internal unsafe static int L_CopyFromClipboard(HWND__* hWnd, _BITMAPHANDLE* pBitmap, uint uStructSize)
    {
        return Leadtools.Internal.LtDisExports.L_CopyFromClipboard(hWnd, pBitmap, uStructSize);
    }

    internal unsafe static int L_CopyToClipboard(HWND__* hWnd, _BITMAPHANDLE* pBitmap, uint uFlags)
    {
        return Leadtools.Internal.LtDisExports.L_CopyToClipboard(hWnd, pBitmap, uFlags);
    }

    /// <summary>
    /// The export's result is reinterpreted as HPALETTE__*.
    /// </summary>
    internal unsafe static HPALETTE__* L_CreatePaintPalette(HDC__* hDC, _BITMAPHANDLE* pBitmap)
    {
        return (HPALETTE__*)Leadtools.Internal.LtDisExports.L_CreatePaintPalette(hDC, pBitmap);
    }

    /// <summary>
    /// phPlayback is cast to void** so the export can store the new playback handle in the caller's
    /// variable.
    /// </summary>
    internal unsafe static int L_CreatePlayback(HPLAYBACK__** phPlayback, _BITMAPHANDLE* pBitmap, HBITMAPLIST__* hList)
    {
        return Leadtools.Internal.LtDisExports.L_CreatePlayback((void**)phPlayback, pBitmap, hList);
    }

    /// <summary>
    /// phList is reinterpreted as void** so the export can write the bitmap list handle back to the
    /// caller.
    /// </summary>
    internal unsafe static int L_DestroyPlayback(HPLAYBACK__* hPlayback, HBITMAPLIST__** phList)
    {
        return Leadtools.Internal.LtDisExports.L_DestroyPlayback(hPlayback, (void**)phList);
    }

    /// <summary>
    /// Needs no unsafe context, since the result is a plain uint.
    /// </summary>
    internal static uint L_GetDisplayMode()
    {
        return Leadtools.Internal.LtDisExports.L_GetDisplayMode();
    }

    /// <summary>
    /// Contrast and intensity getters return int, while the gamma getter returns uint. The setters
    /// below take matching types.
    /// </summary>
    internal unsafe static int L_GetPaintContrast(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_GetPaintContrast(pBitmap);
    }

    internal unsafe static uint L_GetPaintGamma(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_GetPaintGamma(pBitmap);
    }

    internal unsafe static int L_GetPaintIntensity(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_GetPaintIntensity(pBitmap);
    }

    /// <summary>
    /// The delay arrives through puDelay, and the return value carries only the status.
    /// </summary>
    internal unsafe static int L_GetPlaybackDelay(HPLAYBACK__* hPlayback, uint* puDelay)
    {
        return Leadtools.Internal.LtDisExports.L_GetPlaybackDelay(hPlayback, puDelay);
    }

    /// <summary>
    /// The index is written through pnIndex, which must point at a writable int.
    /// </summary>
    internal unsafe static int L_GetPlaybackIndex(HPLAYBACK__* hPlayback, int* pnIndex)
    {
        return Leadtools.Internal.LtDisExports.L_GetPlaybackIndex(hPlayback, pnIndex);
    }

    internal unsafe static int L_GetPlaybackState(HPLAYBACK__* hPlayback, uint* puState)
    {
        return Leadtools.Internal.LtDisExports.L_GetPlaybackState(hPlayback, puState);
    }

    /// <summary>
    /// fClear is an int flag passed through untouched, and the rectangle is written through
    /// prcUpdate.
    /// </summary>
    internal unsafe static int L_GetPlaybackUpdateRect(HPLAYBACK__* hPlayback, tagRECT* prcUpdate, int fClear)
    {
        return Leadtools.Internal.LtDisExports.L_GetPlaybackUpdateRect(hPlayback, prcUpdate, fClear);
    }

    /// <summary>
    /// The four rectangles go in source, source-clip, destination, destination-clip order. All are
    /// tagRECT*, so a reordering compiles without error.
    /// </summary>
    internal unsafe static int L_PaintDC(HDC__* hDC, _BITMAPHANDLE* pBitmap, tagRECT* pSrc, tagRECT* pClipSrc, tagRECT* pDst, tagRECT* pClipDst, uint uROP3)
    {
        return Leadtools.Internal.LtDisExports.L_PaintDC(hDC, pBitmap, pSrc, pClipSrc, pDst, pClipDst, uROP3);
    }

    /// <summary>
    /// Extends L_PaintDC's parameter list with pBuffer, nRow and nCount, which are passed last in
    /// that order.
    /// </summary>
    internal unsafe static int L_PaintDCBuffer(HDC__* hDC, _BITMAPHANDLE* pBitmap, tagRECT* pSrc, tagRECT* pClipSrc, tagRECT* pDst, tagRECT* pClipDst, uint uROP3, byte* pBuffer, int nRow, int nCount)
    {
        return Leadtools.Internal.LtDisExports.L_PaintDCBuffer(hDC, pBitmap, pSrc, pClipSrc, pDst, pClipDst, uROP3, pBuffer, nRow, nCount);
    }

    /// <summary>
    /// The state is reported through puState.
    /// </summary>
    internal unsafe static int L_ProcessPlayback(HPLAYBACK__* hPlayback, uint* puState)
    {
        return Leadtools.Internal.LtDisExports.L_ProcessPlayback(hPlayback, puState);
    }

    /// <summary>
    /// Both flag arguments and the result are uint. No pointers are involved, so the method is not
    /// unsafe.
    /// </summary>
    internal static uint L_SetDisplayMode(uint uFlagPos, uint uFlagSet)
    {
        return Leadtools.Internal.LtDisExports.L_SetDisplayMode(uFlagPos, uFlagSet);
    }

    internal unsafe static int L_SetPaintContrast(_BITMAPHANDLE* pBitmap, int nValue)
    {
        return Leadtools.Internal.LtDisExports.L_SetPaintContrast(pBitmap, nValue);
    }

    /// <summary>
    /// The gamma value is a uint, matching L_GetPaintGamma's return type.
    /// </summary>
    internal unsafe static int L_SetPaintGamma(_BITMAPHANDLE* pBitmap, uint uValue)
    {
        return Leadtools.Internal.LtDisExports.L_SetPaintGamma(pBitmap, uValue);
    }

    internal unsafe static int L_SetPaintIntensity(_BITMAPHANDLE* pBitmap, int nValue)
    {
        return Leadtools.Internal.LtDisExports.L_SetPaintIntensity(pBitmap, nValue);
    }

    internal unsafe static int L_SetPlaybackIndex(HPLAYBACK__* hPlayback, int nIndex)
    {
        return Leadtools.Internal.LtDisExports.L_SetPlaybackIndex(hPlayback, nIndex);
    }

    internal unsafe static int L_UnderlayBitmap(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pUnderlay, uint uFlags)
    {
        return Leadtools.Internal.LtDisExports.L_UnderlayBitmap(pBitmapDst, pUnderlay, uFlags);
    }

    internal unsafe static int L_ValidatePlaybackLines(HPLAYBACK__* hPlayback, int nRow, int nLines)
    {
        return Leadtools.Internal.LtDisExports.L_ValidatePlaybackLines(hPlayback, nRow, nLines);
    }

    /// <summary>
    /// ulLUTLength travels with pLUT. Nothing here ties that length to the memory pLUT actually
    /// covers.
    /// </summary>
    internal unsafe static int L_WindowLevel(_BITMAPHANDLE* pBitmap, int nLowBit, int nHighBit, tagRGBQUAD* pLUT, uint ulLUTLength, uint uFlags)
    {
        return Leadtools.Internal.LtDisExports.L_WindowLevel(pBitmap, nLowBit, nHighBit, pLUT, ulLUTLength, uFlags);
    }

    /// <summary>
    /// Same as L_WindowLevel but with a tagL_RGBQUAD16 lookup table.
    /// </summary>
    internal unsafe static int L_WindowLevelExt(_BITMAPHANDLE* pBitmap, int nLowBit, int nHighBit, tagL_RGBQUAD16* pLUT, uint ulLUTLength, uint uFlags)
    {
        return Leadtools.Internal.LtDisExports.L_WindowLevelExt(pBitmap, nLowBit, nHighBit, pLUT, ulLUTLength, uFlags);
    }

    /// <summary>
    /// Twelve arguments in a fixed order. Several neighbouring ones share a type, such as
    /// nLow/nHigh and nMinValue/nMaxValue, so a swap compiles.
    /// </summary>
    internal unsafe static int L_WindowLevelFillLUT(tagRGBQUAD* pLUT, uint ulLUTLen, uint crStart, uint crEnd, int nLow, int nHigh, uint uLowBit, uint uHighBit, int nMinValue, int nMaxValue, int nFactor, uint uFlags)
    {
        return Leadtools.Internal.LtDisExports.L_WindowLevelFillLUT(pLUT, ulLUTLen, crStart, crEnd, nLow, nHigh, uLowBit, uHighBit, nMinValue, nMaxValue, nFactor, uFlags);
    }

    /// <summary>
    /// Identical signature to L_WindowLevelFillLUT but calls the FillLUT2 export.
    /// </summary>
    internal unsafe static int L_WindowLevelFillLUT2(tagRGBQUAD* pLUT, uint ulLUTLen, uint crStart, uint crEnd, int nLow, int nHigh, uint uLowBit, uint uHighBit, int nMinValue, int nMaxValue, int nFactor, uint uFlags)
    {
        return Leadtools.Internal.LtDisExports.L_WindowLevelFillLUT2(pLUT, ulLUTLen, crStart, crEnd, nLow, nHigh, uLowBit, uHighBit, nMinValue, nMaxValue, nFactor, uFlags);
    }

    /// <summary>
    /// crStart and crEnd are tagL_RGBQUAD16 structs passed by value, so the export receives copies,
    /// not references.
    /// </summary>
    internal unsafe static int L_WindowLevelFillLUTExt(tagL_RGBQUAD16* pLUT, uint ulLUTLen, tagL_RGBQUAD16 crStart, tagL_RGBQUAD16 crEnd, int nLow, int nHigh, uint uLowBit, uint uHighBit, int nMinValue, int nMaxValue, int nFactor, uint uFlags)
    {
        return Leadtools.Internal.LtDisExports.L_WindowLevelFillLUTExt(pLUT, ulLUTLen, crStart, crEnd, nLow, nHigh, uLowBit, uHighBit, nMinValue, nMaxValue, nFactor, uFlags);
    }

    /// <summary>
    /// The row is chosen by nRow. Segments go into pSegmentBuffer and their count through
    /// puSegmentCount.
    /// </summary>
    internal unsafe static int L_GetBitmapClipSegments(_BITMAPHANDLE* pBitmap, int nRow, uint* pSegmentBuffer, uint* puSegmentCount)
    {
        return Leadtools.Internal.LtDisExports.L_GetBitmapClipSegments(pBitmap, nRow, pSegmentBuffer, puSegmentCount);
    }

    internal unsafe static int L_GetBitmapClipSegmentsMax(_BITMAPHANDLE* pBitmap, uint* puMaxSegments)
    {
        return Leadtools.Internal.LtDisExports.L_GetBitmapClipSegmentsMax(pBitmap, puMaxSegments);
    }

    /// <summary>
    /// fEndDoc is an int flag. The export's result is reinterpreted as an HDC__* and returned.
    /// </summary>
    internal unsafe static HDC__* L_PrintBitmap(HDC__* hDC, _BITMAPHANDLE* pBitmap, int nX, int nY, int nWidth, int nHeight, int fEndDoc)
    {
        return (HDC__*)Leadtools.Internal.LtDisExports.L_PrintBitmap(hDC, pBitmap, nX, nY, nWidth, nHeight, fEndDoc);
    }

    /// <summary>
    /// Same parameters and cast as L_PrintBitmap, but calls the Fast export.
    /// </summary>
    internal unsafe static HDC__* L_PrintBitmapFast(HDC__* hDC, _BITMAPHANDLE* pBitmap, int nX, int nY, int nWidth, int nHeight, int fEndDoc)
    {
        return (HDC__*)Leadtools.Internal.LtDisExports.L_PrintBitmapFast(hDC, pBitmap, nX, nY, nWidth, nHeight, fEndDoc);
    }

    internal unsafe static int L_ScreenCaptureBitmap(HDC__* hDC, _BITMAPHANDLE* pBitmap, uint uStructSize, tagRECT* pRect)
    {
        return Leadtools.Internal.LtDisExports.L_ScreenCaptureBitmap(hDC, pBitmap, uStructSize, pRect);
    }

    /// <summary>
    /// Returns the export's int without turning it into a bool.
    /// </summary>
    internal unsafe static int L_BitmapHasRgn(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_BitmapHasRgn(pBitmap);
    }

    /// <summary>
    /// pMask is a second _BITMAPHANDLE* receiving output, and uStructSize is passed for it.
    /// </summary>
    internal unsafe static int L_CreateMaskFromBitmapRgn(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pMask, uint uStructSize)
    {
        return Leadtools.Internal.LtDisExports.L_CreateMaskFromBitmapRgn(pBitmap, pMask, uStructSize);
    }

    /// <summary>
    /// The point count comes back through pOutPointCount and the points through OutPoint.
    /// </summary>
    internal unsafe static int L_CurveToBezier(_CURVE* pCurve, int* pOutPointCount, tagPOINT* OutPoint)
    {
        return Leadtools.Internal.LtDisExports.L_CurveToBezier(pCurve, pOutPointCount, OutPoint);
    }

    internal unsafe static int L_FrameBitmapRgn(HDC__* hDC, _BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, uint uType)
    {
        return Leadtools.Internal.LtDisExports.L_FrameBitmapRgn(hDC, pBitmap, pXForm, uType);
    }

    internal unsafe static int L_ColorBitmapRgn(HDC__* hDC, _BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, uint crRgnColor)
    {
        return Leadtools.Internal.LtDisExports.L_ColorBitmapRgn(hDC, pBitmap, pXForm, crRgnColor);
    }

    /// <summary>
    /// Takes only the bitmap, and the result is just the status.
    /// </summary>
    internal unsafe static int L_FreeBitmapRgn(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_FreeBitmapRgn(pBitmap);
    }

    /// <summary>
    /// The area is written through puArea.
    /// </summary>
    internal unsafe static int L_GetBitmapRgnArea(_BITMAPHANDLE* pBitmap, uint* puArea)
    {
        return Leadtools.Internal.LtDisExports.L_GetBitmapRgnArea(pBitmap, puArea);
    }

    internal unsafe static int L_GetBitmapRgnBounds(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, tagRECT* pRect)
    {
        return Leadtools.Internal.LtDisExports.L_GetBitmapRgnBounds(pBitmap, pXForm, pRect);
    }

    /// <summary>
    /// phRgn is reinterpreted as void**. Unlike L_IntGetBitmapRgnHandle, there is no pfCopy output.
    /// </summary>
    internal unsafe static int L_GetBitmapRgnHandle(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, HRGN__** phRgn)
    {
        return Leadtools.Internal.LtDisExports.L_GetBitmapRgnHandle(pBitmap, pXForm, (void**)phRgn);
    }

    /// <summary>
    /// Takes the row before the column, the reverse of the x, y order used by the magic-wand
    /// wrappers.
    /// </summary>
    internal unsafe static int L_IsPtInBitmapRgn(_BITMAPHANDLE* pBitmap, int nRow, int nCol)
    {
        return Leadtools.Internal.LtDisExports.L_IsPtInBitmapRgn(pBitmap, nRow, nCol);
    }

    /// <summary>
    /// The row offset comes first, the column offset second. L_OffsetLeadRgn uses dx then dy
    /// instead.
    /// </summary>
    internal unsafe static int L_OffsetBitmapRgn(_BITMAPHANDLE* pBitmap, int nRowOffset, int nColOffset)
    {
        return Leadtools.Internal.LtDisExports.L_OffsetBitmapRgn(pBitmap, nRowOffset, nColOffset);
    }

    /// <summary>
    /// Same parameter list as L_PaintDC, routed to the region-painting export.
    /// </summary>
    internal unsafe static int L_PaintRgnDC(HDC__* hDC, _BITMAPHANDLE* pBitmap, tagRECT* pSrc, tagRECT* pClipSrc, tagRECT* pDst, tagRECT* pClipDst, uint uROP3)
    {
        return Leadtools.Internal.LtDisExports.L_PaintRgnDC(hDC, pBitmap, pSrc, pClipSrc, pDst, pClipDst, uROP3);
    }

    /// <summary>
    /// Same as L_PaintDCBuffer's parameters, routed to the region export.
    /// </summary>
    internal unsafe static int L_PaintRgnDCBuffer(HDC__* hDC, _BITMAPHANDLE* pBitmap, tagRECT* pSrc, tagRECT* pClipSrc, tagRECT* pDst, tagRECT* pClipDst, uint uROP3, byte* pBuffer, int nRow, int nCount)
    {
        return Leadtools.Internal.LtDisExports.L_PaintRgnDCBuffer(hDC, pBitmap, pSrc, pClipSrc, pDst, pClipDst, uROP3, pBuffer, nRow, nCount);
    }

    internal unsafe static int L_SetBitmapRgnColor(_BITMAPHANDLE* pBitmap, uint crColor, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnColor(pBitmap, crColor, uCombineMode);
    }

    /// <summary>
    /// The lower bound comes before the upper bound. Both are uint colours, so reversing them
    /// compiles.
    /// </summary>
    internal unsafe static int L_SetBitmapRgnColorRGBRange(_BITMAPHANDLE* pBitmap, uint crLower, uint crUpper, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnColorRGBRange(pBitmap, crLower, crUpper, uCombineMode);
    }

    /// <summary>
    /// Lacks the border arguments of L_IntSetBitmapRgnMagicWand.
    /// </summary>
    internal unsafe static int L_SetBitmapRgnMagicWand(_BITMAPHANDLE* pBitmap, int x, int y, uint crLowerTolerance, uint crUpperTolerance, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnMagicWand(pBitmap, x, y, crLowerTolerance, crUpperTolerance, uCombineMode);
    }

    internal unsafe static int L_SetBitmapRgnEllipse(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, tagRECT* pRect, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnEllipse(pBitmap, pXForm, pRect, uCombineMode);
    }

    internal unsafe static int L_SetBitmapRgnFromMask(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, _BITMAPHANDLE* pMask, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnFromMask(pBitmap, pXForm, pMask, uCombineMode);
    }

    internal unsafe static int L_SetBitmapRgnHandle(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, HRGN__* hRgn, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnHandle(pBitmap, pXForm, hRgn, uCombineMode);
    }

    /// <summary>
    /// uPoints is passed with pPoints. The array length is not checked against it here.
    /// </summary>
    internal unsafe static int L_SetBitmapRgnPolygon(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, tagPOINT* pPoints, uint uPoints, uint uFillMode, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnPolygon(pBitmap, pXForm, pPoints, uPoints, uFillMode, uCombineMode);
    }

    internal unsafe static int L_SetBitmapRgnRect(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, tagRECT* pRect, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnRect(pBitmap, pXForm, pRect, uCombineMode);
    }

    /// <summary>
    /// The ellipse width and height come after the rectangle and before the combine mode.
    /// </summary>
    internal unsafe static int L_SetBitmapRgnRoundRect(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, tagRECT* pRect, int nWidthEllipse, int nHeightEllipse, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnRoundRect(pBitmap, pXForm, pRect, nWidthEllipse, nHeightEllipse, uCombineMode);
    }

    internal unsafe static int L_SetBitmapRgnCurve(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, _CURVE* pCurve, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnCurve(pBitmap, pXForm, pCurve, uCombineMode);
    }

    /// <summary>
    /// nDataSize and pData are forwarded without comparing the size to the buffer.
    /// </summary>
    internal unsafe static int L_GetBitmapRgnData(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, int nDataSize, void* pData)
    {
        return Leadtools.Internal.LtDisExports.L_GetBitmapRgnData(pBitmap, pXForm, nDataSize, pData);
    }

    internal unsafe static int L_SetBitmapRgnData(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, int nDataSize, void* pData, uint uCombineMode)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnData(pBitmap, pXForm, nDataSize, pData, uCombineMode);
    }

    /// <summary>
    /// bClip is an int flag handed through as given.
    /// </summary>
    internal unsafe static int L_SetBitmapRgnClip(_BITMAPHANDLE* pBitmap, int bClip)
    {
        return Leadtools.Internal.LtDisExports.L_SetBitmapRgnClip(pBitmap, bClip);
    }

    /// <summary>
    /// The clip flag is read back through pbClip.
    /// </summary>
    internal unsafe static int L_GetBitmapRgnClip(_BITMAPHANDLE* pBitmap, int* pbClip)
    {
        return Leadtools.Internal.LtDisExports.L_GetBitmapRgnClip(pBitmap, pbClip);
    }

    internal unsafe static int L_GetBitmapRgnBoundsClip(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, tagRECT* pRect)
    {
        return Leadtools.Internal.LtDisExports.L_GetBitmapRgnBoundsClip(pBitmap, pXForm, pRect);
    }

    /// <summary>
    /// Same parameter list as L_ConvertFromMetafile, but calls the WMF-named export.
    /// </summary>
    internal unsafe static int L_ConvertFromWMF(_BITMAPHANDLE* pBitmap, uint uStructSize, HMETAFILE__* hWmf, uint uWidth, uint uHeight)
    {
        return Leadtools.Internal.LtDisExports.L_ConvertFromWMF(pBitmap, uStructSize, hWmf, uWidth, uHeight);
    }
}
