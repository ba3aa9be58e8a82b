/*
 * Exposes native kernel routines to managed code as internal static methods of Module1, each
 * passing its arguments to the matching LtKrnExports entry and returning that result unchanged.
 * Typed pointers such as _BITMAPHANDLE*, tagRGBQUAD*, HPALETTE__*, HBITMAPLIST__* and L_HFILE__*
 * are cast to void* on the way in. Untyped results are cast back to typed pointers on the way out.
 * These casts change only the compile-time type, never the address. No wrapper checks arguments,
 * catches errors or keeps state of its own. Related calls share handle types, so a value returned
 * by one wrapper has the type another wrapper takes.
 */
using System;
using Leadtools.Internal;

internal partial class Module1
{
    #region Internal Methods

    /// <summary>
    /// The heap descriptor's address goes out as void*. The export returns nothing, so the caller
    /// gets no status back from this call.
    /// </summary>
    internal static unsafe void L_HeapTerm(_HEAPDESC* pHeap)
    {
        LtKrnExports.L_HeapTerm((void*)pHeap);
    }

    /// <summary>
    /// uBlock goes through as an unsigned 32-bit value, unrelated to pHeap on the managed side. Any
    /// pairing between block and heap is the caller's to keep.
    /// </summary>
    internal static unsafe void L_HeapFree(_HEAPDESC* pHeap, System.UInt32 uBlock)
    {
        LtKrnExports.L_HeapFree((void*)pHeap, uBlock);
    }

    /// <summary>
    /// Only integers cross here, so no unsafe context is needed. Widths and bit depths go out as
    /// signed Int32 and the size comes back as UInt32. A negative input is not rejected before the
    /// call.
    /// </summary>
    internal static System.UInt32 L_CalcConvertSize(System.Int32 nInWidth, System.Int32 nInBitsPixel, System.Int32 nOutWidth, System.Int32 nOutBitsPixel)
    {
        System.UInt32 _result = LtKrnExports.L_CalcConvertSize(nInWidth, nInBitsPixel, nOutWidth, nOutBitsPixel);
        return _result;
    }

    /// <summary>
    /// A raw pointer carries no length, so uColors travels beside pPalette. The count and the
    /// buffer must describe the same array for the call to read the right entries.
    /// </summary>
    internal static unsafe System.Int32 L_CompareBitmapToPalette(_BITMAPHANDLE* pBitmap, tagRGBQUAD* pPalette, System.UInt32 uColors)
    {
        System.Int32 _result = LtKrnExports.L_CompareBitmapToPalette((void*)pBitmap, (void*)pPalette, uColors);
        return _result;
    }

    /// <summary>
    /// Destination comes before source. Both are _BITMAPHANDLE*, so swapping them still compiles
    /// and would copy the other way.
    /// </summary>
    internal static unsafe System.Int32 L_CopyGrayParams(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap)
    {
        System.Int32 _result = LtKrnExports.L_CopyGrayParams((void*)pDstBitmap, (void*)pSrcBitmap);
        return _result;
    }

    /// <summary>
    /// Same destination-then-source order as L_CopyGrayParams, though the parameter names put Dst
    /// and Src at the end (pBitmapDst, pBitmapSrc).
    /// </summary>
    internal static unsafe System.Int32 L_CopyPlaybackParms(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc)
    {
        System.Int32 _result = LtKrnExports.L_CopyPlaybackParms((void*)pBitmapDst, (void*)pBitmapSrc);
        return _result;
    }

    /// <summary>
    /// The angle goes in and the value comes out as plain Int32, with no scaling or conversion on
    /// the managed side. L_SinValue below has the same shape.
    /// </summary>
    internal static System.Int32 L_CosValue(System.Int32 nAngle)
    {
        System.Int32 _result = LtKrnExports.L_CosValue(nAngle);
        return _result;
    }

    internal static unsafe System.Int32 L_CreateBitmapFixedPalette(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_CreateBitmapFixedPalette((void*)pBitmap);
        return _result;
    }

    internal static unsafe System.Int32 L_CreateBitmapGrayPalette(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_CreateBitmapGrayPalette((void*)pBitmap);
        return _result;
    }

    /// <summary>
    /// The export's untyped result is reinterpreted as tagRGBQUAD*. No managed memory is allocated,
    /// so the block's lifetime follows the export's own rules.
    /// </summary>
    internal static unsafe tagRGBQUAD* L_CreateFixedPalette(System.UInt32 uBitsPerPixel)
    {
        tagRGBQUAD* _result = (tagRGBQUAD*)LtKrnExports.L_CreateFixedPalette(uBitsPerPixel);
        return _result;
    }

    internal static unsafe tagRGBQUAD* L_CreateGrayPalette(System.UInt32 uBitsPerPixel)
    {
        tagRGBQUAD* _result = (tagRGBQUAD*)LtKrnExports.L_CreateGrayPalette(uBitsPerPixel);
        return _result;
    }

    /// <summary>
    /// Unlike L_CreateNewPalette, the result stays void*. Callers must cast it themselves before
    /// indexing it as palette entries.
    /// </summary>
    internal static unsafe void* L_CreatePalette(tagRGBQUAD* pPalette, System.UInt32 uColors)
    {
        void* _result = LtKrnExports.L_CreatePalette((void*)pPalette, uColors);
        return _result;
    }

    /// <summary>
    /// The count here is a signed Int32 named nColors, whereas most palette wrappers in this class
    /// take an unsigned uColors.
    /// </summary>
    internal static unsafe System.Int32 L_SetBitmapNewPalette(_BITMAPHANDLE* pBitmap, tagRGBQUAD* pPalette, System.Int32 nColors)
    {
        System.Int32 _result = LtKrnExports.L_SetBitmapNewPalette((void*)pBitmap, (void*)pPalette, nColors);
        return _result;
    }

    /// <summary>
    /// Takes the same pointer-and-count pair as L_CreatePalette, but returns a tagRGBQUAD* rather
    /// than void*.
    /// </summary>
    internal static unsafe tagRGBQUAD* L_CreateNewPalette(tagRGBQUAD* pPalette, System.UInt32 uColors)
    {
        tagRGBQUAD* _result = (tagRGBQUAD*)LtKrnExports.L_CreateNewPalette((void*)pPalette, uColors);
        return _result;
    }

    /// <summary>
    /// Takes no arguments. The result is cast to HPALETTE__*, the same type that
    /// L_GetPaletteEntries, L_GetPaletteSize and L_SetPaletteEntries accept.
    /// </summary>
    internal static unsafe HPALETTE__* L_CreateSystemPalette()
    {
        HPALETTE__* _result = (HPALETTE__*)LtKrnExports.L_CreateSystemPalette();
        return _result;
    }

    /// <summary>
    /// The color arrives packed in one UInt32. Compare L_FindPaletteIndex, which takes the three
    /// components separately.
    /// </summary>
    internal static unsafe System.UInt32 L_GetNearestPaletteIndex(_BITMAPHANDLE* pBitmap, System.UInt32 crColor)
    {
        System.UInt32 _result = LtKrnExports.L_GetNearestPaletteIndex((void*)pBitmap, crColor);
        return _result;
    }

    /// <summary>
    /// All seven arguments are forwarded in declaration order. uStructSize is supplied by the
    /// caller, not computed here from sizeof, so it must match the structure pDstBitmap points to.
    /// </summary>
    internal static unsafe System.Int32 L_DupBitmapNewDim(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap, System.UInt32 uStructSize, System.Int32 nNewWidth, System.Int32 nNewHeight, System.Int32 nBitsPerPixel, System.UInt32 ulFlags)
    {
        System.Int32 _result = LtKrnExports.L_DupBitmapNewDim((void*)pDstBitmap, (void*)pSrcBitmap, uStructSize, nNewWidth, nNewHeight, nBitsPerPixel, ulFlags);
        return _result;
    }

    /// <summary>
    /// All five out-pointers are already void**, so they pass uncast. Each receives whatever the
    /// export writes into it.
    /// </summary>
    internal static unsafe void L_GetFilterIOData(void** ppOpenData, void** ppReadData, void** ppWriteData, void** ppSeekData, void** ppCloseData)
    {
        LtKrnExports.L_GetFilterIOData(ppOpenData, ppReadData, ppWriteData, ppSeekData, ppCloseData);
    }

    /// <summary>
    /// Red, green and blue go as three separate UInt32 values against the uColors-entry array at
    /// pPalette.
    /// </summary>
    internal static unsafe System.UInt32 L_FindPaletteIndex(tagRGBQUAD* pPalette, System.UInt32 uColors, System.UInt32 uRed, System.UInt32 uGreen, System.UInt32 uBlue)
    {
        System.UInt32 _result = LtKrnExports.L_FindPaletteIndex((void*)pPalette, uColors, uRed, uGreen, uBlue);
        return _result;
    }

    /// <summary>
    /// The UInt16 buffers pass without any cast, so the export's parameters have exactly these
    /// types. L_MirrorCompressedBuffer has the same three-argument shape.
    /// </summary>
    internal static unsafe System.Int32 L_FlipCompressedBuffer(System.UInt16* pSrcBuffer, System.UInt16* pDestBuffer, System.UInt32 nLines)
    {
        System.Int32 _result = LtKrnExports.L_FlipCompressedBuffer(pSrcBuffer, pDestBuffer, nLines);
        return _result;
    }

    /// <summary>
    /// ulFlags is forwarded bit-for-bit; no flag values are defined or checked on the managed side.
    /// </summary>
    internal static unsafe System.Int32 L_FreeDuplicateBitmap(_BITMAPHANDLE* pBitmap, System.UInt32 ulFlags)
    {
        System.Int32 _result = LtKrnExports.L_FreeDuplicateBitmap((void*)pBitmap, ulFlags);
        return _result;
    }

    internal static unsafe void L_FreeGrayParams(_BITMAPHANDLE* pBitmap)
    {
        LtKrnExports.L_FreeGrayParams((void*)pBitmap);
    }

    /// <summary>
    /// The Byte* result is returned directly, with no cast and no copy.
    /// </summary>
    internal static unsafe System.Byte* L_Get1BitOnTable()
    {
        System.Byte* _result = LtKrnExports.L_Get1BitOnTable();
        return _result;
    }

    /// <summary>
    /// puCount is already UInt32* and is passed uncast, while pColors is cast to void*. The Int32
    /// result is separate from the count written through puCount.
    /// </summary>
    internal static unsafe System.Int32 L_GetBitmapColorCountExt(_BITMAPHANDLE* pBitmap, System.UInt32* puCount, tagRGBQUAD* pColors)
    {
        System.Int32 _result = LtKrnExports.L_GetBitmapColorCountExt((void*)pBitmap, puCount, (void*)pColors);
        return _result;
    }

    /// <summary>
    /// Both pbSrcFlip and pnAngle are Int32* outputs written by the export. The Int32 return value
    /// is separate from them, so callers read three results.
    /// </summary>
    internal static unsafe System.Int32 L_GetChangeViewPerspectiveParams(System.Int32 nSrcViewPerspective, System.Int32 nDstViewPerspective, System.Int32* pbSrcFlip, System.Int32* pnAngle)
    {
        System.Int32 _result = LtKrnExports.L_GetChangeViewPerspectiveParams(nSrcViewPerspective, nDstViewPerspective, pbSrcFlip, pnAngle);
        return _result;
    }

    /// <summary>
    /// lprc is already void*, so whatever rectangle structure the caller points at passes with no
    /// type check.
    /// </summary>
    internal static unsafe System.Int32 L_ChangeRectViewPerspective(System.Int32 nSrcViewPerspective, System.Int32 nSrcWidth, System.Int32 nSrcHeight, System.Int32 nDestViewPerspective, void* lprc)
    {
        System.Int32 _result = LtKrnExports.L_ChangeRectViewPerspective(nSrcViewPerspective, nSrcWidth, nSrcHeight, nDestViewPerspective, lprc);
        return _result;
    }

    /// <summary>
    /// The getter returns a plain Int32. L_SetDefaultXResolution below forwards a new value and
    /// returns the export's Int32.
    /// </summary>
    internal static System.Int32 L_GetDefaultXResolution()
    {
        System.Int32 _result = LtKrnExports.L_GetDefaultXResolution();
        return _result;
    }

    internal static System.Int32 L_GetDefaultYResolution()
    {
        System.Int32 _result = LtKrnExports.L_GetDefaultYResolution();
        return _result;
    }

    /// <summary>
    /// The four Int32 inputs go by value and the three results come back through pValidBits,
    /// pMask16 and pShiftRight. pMask16 is the only unsigned one.
    /// </summary>
    internal static unsafe void L_GetGrayParams(System.Int32 nSrcBits, System.Int32 nDestBits, System.Int32 nLowBit, System.Int32 nHighBit, System.Int32* pValidBits, System.UInt32* pMask16, System.Int32* pShiftRight)
    {
        LtKrnExports.L_GetGrayParams(nSrcBits, nDestBits, nLowBit, nHighBit, pValidBits, pMask16, pShiftRight);
    }

    /// <summary>
    /// L_GetBitmapPaletteEntries has the same start/count/buffer arguments, but reads from a
    /// _BITMAPHANDLE* instead of an HPALETTE__*.
    /// </summary>
    internal static unsafe System.UInt32 L_GetPaletteEntries(HPALETTE__* hPalette, System.UInt32 uStart, System.UInt32 uColors, tagRGBQUAD* pPalette)
    {
        System.UInt32 _result = LtKrnExports.L_GetPaletteEntries((void*)hPalette, uStart, uColors, (void*)pPalette);
        return _result;
    }

    internal static unsafe System.UInt32 L_GetBitmapPaletteEntries(_BITMAPHANDLE* pBitmap, System.UInt32 uStart, System.UInt32 uColors, tagRGBQUAD* pPalette)
    {
        System.UInt32 _result = LtKrnExports.L_GetBitmapPaletteEntries((void*)pBitmap, uStart, uColors, (void*)pPalette);
        return _result;
    }

    internal static unsafe System.UInt32 L_GetPaletteSize(HPALETTE__* hPalette)
    {
        System.UInt32 _result = LtKrnExports.L_GetPaletteSize((void*)hPalette);
        return _result;
    }

    /// <summary>
    /// uSize is forwarded unsigned. L_TrimBitmapHeap takes only the bitmap pointer.
    /// </summary>
    internal static unsafe System.Int32 L_GrowBitmapHeap(_BITMAPHANDLE* pBitmap, System.UInt32 uSize)
    {
        System.Int32 _result = LtKrnExports.L_GrowBitmapHeap((void*)pBitmap, uSize);
        return _result;
    }

    /// <summary>
    /// L_InitGrayParams, L_CopyGrayParams and L_FreeGrayParams all operate on _BITMAPHANDLE*
    /// values. The managed side imposes no order on them.
    /// </summary>
    internal static unsafe void L_InitGrayParams(_BITMAPHANDLE* pBitmap)
    {
        LtKrnExports.L_InitGrayParams((void*)pBitmap);
    }

    /// <summary>
    /// Same arguments as L_ChangeBitmapViewPerspective, plus a trailing uFlags value forwarded
    /// unchanged.
    /// </summary>
    internal static unsafe System.Int32 L_IntChangeBitmapViewPerspective(_BITMAPHANDLE* pDestBitmap, _BITMAPHANDLE* pSrcBitmap, System.UInt32 uStructSize, System.Int32 ViewPerspective, System.UInt32 uFlags)
    {
        System.Int32 _result = LtKrnExports.L_IntChangeBitmapViewPerspective((void*)pDestBitmap, (void*)pSrcBitmap, uStructSize, ViewPerspective, uFlags);
        return _result;
    }

    internal static unsafe System.Int32 L_IntFlipBitmap(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_IntFlipBitmap((void*)pBitmap);
        return _result;
    }

    /// <summary>
    /// Takes a signed bit depth, whereas L_CreateFixedPalette takes an unsigned one. Both results
    /// are reinterpreted as tagRGBQUAD*.
    /// </summary>
    internal static unsafe tagRGBQUAD* L_IntGetFixedPalette(System.Int32 nBitsPerPixel)
    {
        tagRGBQUAD* _result = (tagRGBQUAD*)LtKrnExports.L_IntGetFixedPalette(nBitsPerPixel);
        return _result;
    }

    internal static unsafe tagRGBQUAD* L_IntGetNetscapePalette()
    {
        tagRGBQUAD* _result = (tagRGBQUAD*)LtKrnExports.L_IntGetNetscapePalette();
        return _result;
    }

    internal static unsafe System.Int32 L_IntReverseBitmap(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_IntReverseBitmap((void*)pBitmap);
        return _result;
    }

    /// <summary>
    /// All eight arguments pass in order. fxCenter and fyCenter stay System.Single, so no rounding
    /// to integer happens here.
    /// </summary>
    internal static unsafe System.Int32 L_IntRotateBitmap(_BITMAPHANDLE* pBitmap, System.Int32 nAngle, System.UInt32 uFlags, System.UInt32 crFill, System.Int32 nStatusStart, System.Int32 nStatusStop, System.Single fxCenter, System.Single fyCenter)
    {
        System.Int32 _result = LtKrnExports.L_IntRotateBitmap((void*)pBitmap, nAngle, uFlags, crFill, nStatusStart, nStatusStop, fxCenter, fyCenter);
        return _result;
    }

    internal static unsafe System.Int32 L_IntFlipBitmapViewPerspective(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_IntFlipBitmapViewPerspective((void*)pBitmap);
        return _result;
    }

    /// <summary>
    /// degrees is forwarded as Int32 without normalisation. A value such as 450 reaches the export
    /// as 450, not 90.
    /// </summary>
    internal static unsafe System.Int32 L_IntRotateBitmapViewPerspective(_BITMAPHANDLE* pBitmap, System.Int32 degrees)
    {
        System.Int32 _result = LtKrnExports.L_IntRotateBitmapViewPerspective((void*)pBitmap, degrees);
        return _result;
    }

    internal static unsafe System.Int32 L_IntReverseBitmapViewPerspective(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_IntReverseBitmapViewPerspective((void*)pBitmap);
        return _result;
    }

    /// <summary>
    /// L_UnlockBitmap takes an Int32 fLocked, the same width as this result. Pairing the two calls
    /// is left to the caller.
    /// </summary>
    internal static unsafe System.Int32 L_LockBitmap(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_LockBitmap((void*)pBitmap);
        return _result;
    }

    /// <summary>
    /// The line buffer, its width in pixels and its bit depth travel separately. The wrapper does
    /// not compute the buffer's byte length.
    /// </summary>
    internal static unsafe System.Int32 L_MirrorLine(System.Byte* pLine, System.UInt32 Width, System.Int32 BitsPerPixel)
    {
        System.Int32 _result = LtKrnExports.L_MirrorLine(pLine, Width, BitsPerPixel);
        return _result;
    }

    /// <summary>
    /// hDIB is already void* and is forwarded as is, alongside the caller-supplied uStructSize.
    /// </summary>
    internal static unsafe System.Int32 L_MirrorFromDIB(_BITMAPHANDLE* pBitmap, System.UInt32 uStructSize, void* hDIB)
    {
        System.Int32 _result = LtKrnExports.L_MirrorFromDIB((void*)pBitmap, uStructSize, hDIB);
        return _result;
    }

    internal static unsafe System.Int32 L_MirrorCompressedBuffer(System.UInt16* pSrcBuffer, System.UInt16* pDestBuffer, System.UInt32 nLines)
    {
        System.Int32 _result = LtKrnExports.L_MirrorCompressedBuffer(pSrcBuffer, pDestBuffer, nLines);
        return _result;
    }

    /// <summary>
    /// The Os file wrappers pass a caller pUserData pointer untouched to the export. The Redirected
    /// wrappers further down take no such pointer.
    /// </summary>
    internal static unsafe System.Int32 L_OsClose(L_HFILE__* hFile, void* pUserData)
    {
        System.Int32 _result = LtKrnExports.L_OsClose((void*)hFile, pUserData);
        return _result;
    }

    /// <summary>
    /// In C# a char* points to 16-bit code units. No length accompanies the path pointer, and the
    /// untyped result is cast to L_HFILE__*.
    /// </summary>
    internal static unsafe L_HFILE__* L_OsCreat(char* pFile, System.Int32 nAttr)
    {
        L_HFILE__* _result = (L_HFILE__*)LtKrnExports.L_OsCreat(pFile, nAttr);
        return _result;
    }

    internal static unsafe System.Int32 L_OsDelete(char* pFile)
    {
        System.Int32 _result = LtKrnExports.L_OsDelete(pFile);
        return _result;
    }

    internal static unsafe System.Int32 L_OsSetFileSize(L_HFILE__* hFile, System.UInt32 uSize)
    {
        System.Int32 _result = LtKrnExports.L_OsSetFileSize((void*)hFile, uSize);
        return _result;
    }

    /// <summary>
    /// pName goes out with no accompanying buffer size.
    /// </summary>
    internal static unsafe System.Int32 L_OsGetTempName(char* pName)
    {
        System.Int32 _result = LtKrnExports.L_OsGetTempName(pName);
        return _result;
    }

    /// <summary>
    /// The returned L_HFILE__* is the handle type that L_OsRead, L_OsWrite, L_OsSeek,
    /// L_OsSetFileSize and L_OsClose accept.
    /// </summary>
    internal static unsafe L_HFILE__* L_OsOpen(char* pFile, System.Int32 mode, System.Int32 share, void* pUserData)
    {
        L_HFILE__* _result = (L_HFILE__*)LtKrnExports.L_OsOpen(pFile, mode, share, pUserData);
        return _result;
    }

    internal static unsafe System.UInt32 L_OsRead(L_HFILE__* fd, System.Byte* pBuffer, System.UInt32 nSize, void* pUserData)
    {
        System.UInt32 _result = LtKrnExports.L_OsRead((void*)fd, pBuffer, nSize, pUserData);
        return _result;
    }

    /// <summary>
    /// Same signature as L_OsRead; L_OsWriteBig likewise mirrors L_OsWrite.
    /// </summary>
    internal static unsafe System.UInt32 L_OsReadBig(L_HFILE__* fd, System.Byte* pBuffer, System.UInt32 nSize, void* pUserData)
    {
        System.UInt32 _result = LtKrnExports.L_OsReadBig((void*)fd, pBuffer, nSize, pUserData);
        return _result;
    }

    /// <summary>
    /// pos is a signed Int32, so offsets beyond Int32.MaxValue cannot be expressed through this
    /// wrapper.
    /// </summary>
    internal static unsafe System.Int32 L_OsSeek(L_HFILE__* fd, System.Int32 pos, System.Int32 origin, void* pUserData)
    {
        System.Int32 _result = LtKrnExports.L_OsSeek((void*)fd, pos, origin, pUserData);
        return _result;
    }

    internal static unsafe System.UInt32 L_OsWrite(L_HFILE__* fd, System.Byte* pBuffer, System.UInt32 nSize, void* pUserData)
    {
        System.UInt32 _result = LtKrnExports.L_OsWrite((void*)fd, pBuffer, nSize, pUserData);
        return _result;
    }

    internal static unsafe System.UInt32 L_OsWriteBig(L_HFILE__* fd, System.Byte* pBuffer, System.UInt32 nSize, void* pUserData)
    {
        System.UInt32 _result = LtKrnExports.L_OsWriteBig((void*)fd, pBuffer, nSize, pUserData);
        return _result;
    }

    internal static unsafe System.Int32 L_PutBitmapRowSegments(_BITMAPHANDLE* pBitmap, System.Byte* pBuffer, System.Int32 nRow, System.Int32 nCol, System.UInt32* pSegments, System.UInt32 uSegmentCount, System.Int32 fPreserveAlpha)
    {
        System.Int32 _result = LtKrnExports.L_PutBitmapRowSegments((void*)pBitmap, pBuffer, nRow, nCol, pSegments, uSegmentCount, fPreserveAlpha);
        return _result;
    }

    internal static unsafe System.Int32 L_RedirectedClose(L_HFILE__* fd)
    {
        System.Int32 _result = LtKrnExports.L_RedirectedClose((void*)fd);
        return _result;
    }

    /// <summary>
    /// Mirrors L_OsOpen but without pUserData. The returned handle feeds the other Redirected
    /// wrappers.
    /// </summary>
    internal static unsafe L_HFILE__* L_RedirectedOpen(char* pFile, System.Int32 mode, System.Int32 share)
    {
        L_HFILE__* _result = (L_HFILE__*)LtKrnExports.L_RedirectedOpen(pFile, mode, share);
        return _result;
    }

    internal static unsafe System.UInt32 L_RedirectedRead(L_HFILE__* fd, System.Byte* pBuffer, System.UInt32 nSize)
    {
        System.UInt32 _result = LtKrnExports.L_RedirectedRead((void*)fd, pBuffer, nSize);
        return _result;
    }

    internal static unsafe System.UInt32 L_RedirectedReadBig(L_HFILE__* fd, System.Byte* pBuffer, System.UInt32 nSize)
    {
        System.UInt32 _result = LtKrnExports.L_RedirectedReadBig((void*)fd, pBuffer, nSize);
        return _result;
    }

    internal static unsafe System.Int32 L_RedirectedSeek(L_HFILE__* fd, System.Int32 pos, System.Int32 origin)
    {
        System.Int32 _result = LtKrnExports.L_RedirectedSeek((void*)fd, pos, origin);
        return _result;
    }

    internal static unsafe System.UInt32 L_RedirectedWrite(L_HFILE__* fd, System.Byte* pBuffer, System.UInt32 nSize)
    {
        System.UInt32 _result = LtKrnExports.L_RedirectedWrite((void*)fd, pBuffer, nSize);
        return _result;
    }

    internal static unsafe System.UInt32 L_RedirectedWriteBig(L_HFILE__* fd, System.Byte* pBuffer, System.UInt32 nSize)
    {
        System.UInt32 _result = LtKrnExports.L_RedirectedWriteBig((void*)fd, pBuffer, nSize);
        return _result;
    }

    /// <summary>
    /// bFailIfExists is an Int32 used as a flag, passed through without conversion to bool.
    /// </summary>
    internal static unsafe System.Int32 L_CopyFile(char* pExistingFile, char* pNewFile, System.Int32 bFailIfExists)
    {
        System.Int32 _result = LtKrnExports.L_CopyFile(pExistingFile, pNewFile, bFailIfExists);
        return _result;
    }

    /// <summary>
    /// nDefaultError is handed to the export unchanged, and its Int32 result is returned as is.
    /// </summary>
    internal static System.Int32 L_OsGetLastError(System.Int32 nDefaultError)
    {
        System.Int32 _result = LtKrnExports.L_OsGetLastError(nDefaultError);
        return _result;
    }

    /// <summary>
    /// This form works on one bitmap with target dimensions. L_ResampleBitmapInt takes a source, a
    /// destination and a struct size instead; the bicubic pair below follows the same split.
    /// </summary>
    internal static unsafe System.Int32 L_ResampleBitmap(_BITMAPHANDLE* pBitmap, System.Int32 nWidth, System.Int32 nHeight)
    {
        System.Int32 _result = LtKrnExports.L_ResampleBitmap((void*)pBitmap, nWidth, nHeight);
        return _result;
    }

    internal static unsafe System.Int32 L_ResampleBitmapInt(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pNewBitmap, System.UInt32 uStructSize)
    {
        System.Int32 _result = LtKrnExports.L_ResampleBitmapInt((void*)pBitmap, (void*)pNewBitmap, uStructSize);
        return _result;
    }

    internal static unsafe System.Int32 L_BicubicResampleBitmap(_BITMAPHANDLE* pBitmap, System.Int32 nWidth, System.Int32 nHeight)
    {
        System.Int32 _result = LtKrnExports.L_BicubicResampleBitmap((void*)pBitmap, nWidth, nHeight);
        return _result;
    }

    internal static unsafe System.Int32 L_BicubicResampleBitmapInt(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pNewBitmap, System.UInt32 uStructSize)
    {
        System.Int32 _result = LtKrnExports.L_BicubicResampleBitmapInt((void*)pBitmap, (void*)pNewBitmap, uStructSize);
        return _result;
    }

    /// <summary>
    /// Source and destination buffers are separate pointers. Only the 90-degree form takes a
    /// direction flag, fClockwise, which L_RotateBuffer180 has no need for.
    /// </summary>
    internal static unsafe System.Int32 L_RotateBuffer90(System.Byte* pSrcBuffer, System.Byte* pDstBuffer, System.Int32 fClockwise, System.UInt32 uWidth, System.UInt32 uHeight, System.UInt32 uBitsPerPixel)
    {
        System.Int32 _result = LtKrnExports.L_RotateBuffer90(pSrcBuffer, pDstBuffer, fClockwise, uWidth, uHeight, uBitsPerPixel);
        return _result;
    }

    internal static unsafe System.Int32 L_RotateBuffer180(System.Byte* pSrcBuffer, System.Byte* pDstBuffer, System.UInt32 uWidth, System.UInt32 uHeight, System.UInt32 uBitsPerPixel)
    {
        System.Int32 _result = LtKrnExports.L_RotateBuffer180(pSrcBuffer, pDstBuffer, uWidth, uHeight, uBitsPerPixel);
        return _result;
    }

    internal static unsafe System.Int32 L_TrimBitmapHeap(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_TrimBitmapHeap((void*)pBitmap);
        return _result;
    }

    internal static System.Int32 L_SetDefaultXResolution(System.Int32 nXResolution)
    {
        System.Int32 _result = LtKrnExports.L_SetDefaultXResolution(nXResolution);
        return _result;
    }

    internal static System.Int32 L_SetDefaultYResolution(System.Int32 nYResolution)
    {
        System.Int32 _result = LtKrnExports.L_SetDefaultYResolution(nYResolution);
        return _result;
    }

    internal static unsafe System.UInt32 L_SetPaletteEntries(HPALETTE__* hPalette, System.UInt32 uStart, System.UInt32 uColors, tagRGBQUAD* pPalette)
    {
        System.UInt32 _result = LtKrnExports.L_SetPaletteEntries((void*)hPalette, uStart, uColors, (void*)pPalette);
        return _result;
    }

    internal static System.Int32 L_SinValue(System.Int32 nAngle)
    {
        System.Int32 _result = LtKrnExports.L_SinValue(nAngle);
        return _result;
    }

    /// <summary>
    /// An unsigned 32-bit value goes in and the export's UInt32 result comes out. No floating-point
    /// conversion happens here.
    /// </summary>
    internal static System.UInt32 L_SQRT(System.UInt32 ulValue)
    {
        System.UInt32 _result = LtKrnExports.L_SQRT(ulValue);
        return _result;
    }

    /// <summary>
    /// pMatchTable is passed uncast as UInt32*, next to the palette pointer and its uColors count.
    /// </summary>
    internal static unsafe System.Int32 L_StartDitheringExt(_BITMAPHANDLE* pBitmap, tagRGBQUAD* pPalette, System.UInt32 uColors, System.Int32 nBitsPerPixel, System.UInt32* pMatchTable)
    {
        System.Int32 _result = LtKrnExports.L_StartDitheringExt((void*)pBitmap, (void*)pPalette, uColors, nBitsPerPixel, pMatchTable);
        return _result;
    }

    internal static unsafe void L_UnlockBitmap(_BITMAPHANDLE* pBitmap, System.Int32 fLocked)
    {
        LtKrnExports.L_UnlockBitmap((void*)pBitmap, fLocked);
    }

    /// <summary>
    /// Same eleven-argument list as L_GetResizedScanLine, forwarded in the same order. Only the
    /// source parameter is named differently.
    /// </summary>
    internal static unsafe void L_ReverseGetResizedScanLine(System.Int32 BitsPerPixel, System.UInt32 uOutBytes, System.Int32 x0, System.Int32 xS, System.Int32 xr0, System.Int32 xrS, System.Byte* pSrc, System.Byte* pDest, System.Int32 nDestPixelsNeeded, System.Int32 nDestWidth, System.Int32 fxEnlarge)
    {
        LtKrnExports.L_ReverseGetResizedScanLine(BitsPerPixel, uOutBytes, x0, xS, xr0, xrS, pSrc, pDest, nDestPixelsNeeded, nDestWidth, fxEnlarge);
    }

    internal static unsafe void L_GetResizedScanLine(System.Int32 BitsPerPixel, System.UInt32 uOutBytes, System.Int32 x0, System.Int32 xS, System.Int32 xr0, System.Int32 xrS, System.Byte* pIn, System.Byte* pDest, System.Int32 nDestPixelsNeeded, System.Int32 nDestWidth, System.Int32 fxEnlarge)
    {
        LtKrnExports.L_GetResizedScanLine(BitsPerPixel, uOutBytes, x0, xS, xr0, xrS, pIn, pDest, nDestPixelsNeeded, nDestWidth, fxEnlarge);
    }

    internal static unsafe System.Int32 L_IsGrayScalePalette(tagRGBQUAD* pPalette, System.UInt32 nColors)
    {
        System.Int32 _result = LtKrnExports.L_IsGrayScalePalette((void*)pPalette, nColors);
        return _result;
    }

    internal static unsafe System.Int32 L_RotateBitmap90(_BITMAPHANDLE* pBitmap, System.Int32 fClockwise, System.Int32 nStatusStart, System.Int32 nStatusStop)
    {
        System.Int32 _result = LtKrnExports.L_RotateBitmap90((void*)pBitmap, fClockwise, nStatusStart, nStatusStop);
        return _result;
    }

    internal static System.UInt32 L_GetDefaultDithering()
    {
        System.UInt32 _result = LtKrnExports.L_GetDefaultDithering();
        return _result;
    }

    /// <summary>
    /// phFile is cast from L_HFILE__** to void**, so the handle the export writes lands directly in
    /// the caller's typed variable. The void* written through ppHandle has the type
    /// L_StopRedirectToBuffer takes as pvData.
    /// </summary>
    internal static unsafe System.Int32 L_StartRedirectToBuffer(void** ppHandle, L_HFILE__** phFile, System.UInt32 uFlags, System.Byte* pBuffer, System.UInt32 dwBufferSize)
    {
        System.Int32 _result = LtKrnExports.L_StartRedirectToBuffer(ppHandle, (void**)phFile, uFlags, pBuffer, dwBufferSize);
        return _result;
    }

    /// <summary>
    /// ppBuffer and pBufferSize are outputs written by the export. The Int32 status comes back
    /// separately.
    /// </summary>
    internal static unsafe System.Int32 L_StopRedirectToBuffer(void* pvData, System.Byte** ppBuffer, System.UInt32* pBufferSize)
    {
        System.Int32 _result = LtKrnExports.L_StopRedirectToBuffer(pvData, ppBuffer, pBufferSize);
        return _result;
    }

    internal static unsafe System.Int32 L_UpdateBitmapSize(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_UpdateBitmapSize((void*)pBitmap);
        return _result;
    }

    /// <summary>
    /// The palette goes in as void*, while puColors, ppMatchTable and pbGenerated stay typed. The
    /// last three are written by the export.
    /// </summary>
    internal static unsafe System.Int32 L_CreateBitmapListOptPal(HBITMAPLIST__* hList, tagRGBQUAD* pPalette, System.UInt32* puColors, System.UInt32** ppMatchTable, System.Int32* pbGenerated)
    {
        System.Int32 _result = LtKrnExports.L_CreateBitmapListOptPal((void*)hList, (void*)pPalette, puColors, ppMatchTable, pbGenerated);
        return _result;
    }

    /// <summary>
    /// The UInt32 returned here is the index type that L_TlsSetValue, L_TlsGetValue and L_TlsFree
    /// take.
    /// </summary>
    internal static System.UInt32 L_TlsAlloc()
    {
        System.UInt32 _result = LtKrnExports.L_TlsAlloc();
        return _result;
    }

    internal static unsafe System.Int32 L_TlsSetValue(System.UInt32 dwIndex, void* pValue)
    {
        System.Int32 _result = LtKrnExports.L_TlsSetValue(dwIndex, pValue);
        return _result;
    }

    /// <summary>
    /// The stored value comes back as void*. Its type is whatever the caller gave L_TlsSetValue.
    /// </summary>
    internal static unsafe void* L_TlsGetValue(System.UInt32 dwIndex)
    {
        void* _result = LtKrnExports.L_TlsGetValue(dwIndex);
        return _result;
    }

    internal static System.Int32 L_TlsFree(System.UInt32 dwIndex)
    {
        System.Int32 _result = LtKrnExports.L_TlsFree(dwIndex);
        return _result;
    }

    /// <summary>
    /// pRgn is untyped, so any pointer compiles here.
    /// </summary>
    internal static unsafe System.Int32 L_DeleteLeadRgn(void* pRgn)
    {
        System.Int32 _result = LtKrnExports.L_DeleteLeadRgn(pRgn);
        return _result;
    }

    internal static unsafe System.Int32 L_KrnSizeBitmapRgn(_BITMAPHANDLE* pBitmap, System.Int32 nWidth, System.Int32 nHeight)
    {
        System.Int32 _result = LtKrnExports.L_KrnSizeBitmapRgn((void*)pBitmap, nWidth, nHeight);
        return _result;
    }

    /// <summary>
    /// L_GetDisDispatch and L_SetDisDispatch both take a void*, and L_ResetDisDispatch takes
    /// nothing. The wrappers keep no copy of the pointer.
    /// </summary>
    internal static unsafe System.Int32 L_GetDisDispatch(void* pDispatchPtr)
    {
        System.Int32 _result = LtKrnExports.L_GetDisDispatch(pDispatchPtr);
        return _result;
    }

    internal static unsafe System.Int32 L_SetDisDispatch(void* pDispatchPtr)
    {
        System.Int32 _result = LtKrnExports.L_SetDisDispatch(pDispatchPtr);
        return _result;
    }

    internal static void L_ResetDisDispatch()
    {
        LtKrnExports.L_ResetDisDispatch();
    }

    /// <summary>
    /// The alpha value is a UInt16, and the row length is given in bytes, not pixels.
    /// </summary>
    internal static unsafe void L_SetRowAlphaValues(System.Int32 nBitsPerPixel, System.Byte* pRow, System.UInt32 uBytesPerLine, System.UInt16 uAlpha)
    {
        LtKrnExports.L_SetRowAlphaValues(nBitsPerPixel, pRow, uBytesPerLine, uAlpha);
    }

    internal static unsafe void L_AccessBitmap(_BITMAPHANDLE* pBitmap)
    {
        LtKrnExports.L_AccessBitmap((void*)pBitmap);
    }

    /// <summary>
    /// uMemory is forwarded unsigned with the bitmap pointer.
    /// </summary>
    internal static unsafe System.Int32 L_AllocateBitmap(_BITMAPHANDLE* pBitmap, System.UInt32 uMemory)
    {
        System.Int32 _result = LtKrnExports.L_AllocateBitmap((void*)pBitmap, uMemory);
        return _result;
    }

    internal static unsafe System.Int32 L_ChangeBitmapHeight(_BITMAPHANDLE* pBitmap, System.Int32 nHeight)
    {
        System.Int32 _result = LtKrnExports.L_ChangeBitmapHeight((void*)pBitmap, nHeight);
        return _result;
    }

    /// <summary>
    /// The four-argument form of L_IntChangeBitmapViewPerspective, without the trailing flags.
    /// </summary>
    internal static unsafe System.Int32 L_ChangeBitmapViewPerspective(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap, System.UInt32 uStructSize, System.Int32 ViewPerspective)
    {
        System.Int32 _result = LtKrnExports.L_ChangeBitmapViewPerspective((void*)pDstBitmap, (void*)pSrcBitmap, uStructSize, ViewPerspective);
        return _result;
    }

    /// <summary>
    /// hDIB goes out as void*, with uStructSize set by the caller.
    /// </summary>
    internal static unsafe System.Int32 L_ChangeFromDIB(_BITMAPHANDLE* pBitmap, System.UInt32 uStructSize, void* hDIB)
    {
        System.Int32 _result = LtKrnExports.L_ChangeFromDIB((void*)pBitmap, uStructSize, hDIB);
        return _result;
    }

    /// <summary>
    /// uType is forwarded unchanged, and the result stays an untyped void*.
    /// </summary>
    internal static unsafe void* L_ChangeToDIB(_BITMAPHANDLE* pBitmap, System.UInt32 uType)
    {
        void* _result = LtKrnExports.L_ChangeToDIB((void*)pBitmap, uType);
        return _result;
    }

    internal static unsafe System.Int32 L_ClearBitmap(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_ClearBitmap((void*)pBitmap);
        return _result;
    }

    internal static unsafe System.Int32 L_ClearNegativePixels(_BITMAPHANDLE* pBitmap)
    {
        System.Int32 _result = LtKrnExports.L_ClearNegativePixels((void*)pBitmap);
        return _result;
    }

    /// <summary>
    /// Both a palette array and a palette handle are passed, each cast to void*, together with a
    /// uColors count.
    /// </summary>
    internal static unsafe System.Int32 L_ColorResBitmapList(HBITMAPLIST__* hList, System.Int32 nBitsPerPixel, System.UInt32 uFlags, tagRGBQUAD* pPalette, HPALETTE__* hPalette, System.UInt32 uColors)
    {
        System.Int32 _result = LtKrnExports.L_ColorResBitmapList((void*)hList, nBitsPerPixel, uFlags, (void*)pPalette, (void*)hPalette, uColors);
        return _result;
    }

    /// <summary>
    /// The single-row form takes a starting column and a width. L_CompressRows takes an unsigned
    /// width and a row count instead.
    /// </summary>
    internal static unsafe System.Int32 L_CompressRow(System.UInt16* pRunBuffer, System.Byte* pBuffer, System.Int32 nCol, System.Int32 nWidth)
    {
        System.Int32 _result = LtKrnExports.L_CompressRow(pRunBuffer, pBuffer, nCol, nWidth);
        return _result;
    }

    internal static unsafe System.Int32 L_CompressRows(System.UInt16* pRunBuffer, System.Byte* pBuffer, System.UInt32 nWidth, System.UInt32 nRows)
    {
        System.Int32 _result = LtKrnExports.L_CompressRows(pRunBuffer, pBuffer, nWidth, nRows);
        return _result;
    }

    /// <summary>
    /// Source and destination palettes are both cast to void*. The buffer is a single Byte*, shared
    /// by the source and destination formats.
    /// </summary>
    internal static unsafe System.Int32 L_ConvertBuffer(System.Byte* pBuffer, System.Int32 nWidth, System.Int32 nBitsPerPixelSrc, System.Int32 nBitsPerPixelDst, System.Int32 nOrderSrc, System.Int32 nOrderDst, tagRGBQUAD* pPaletteSrc, tagRGBQUAD* pPaletteDst)
    {
        System.Int32 _result = LtKrnExports.L_ConvertBuffer(pBuffer, nWidth, nBitsPerPixelSrc, nBitsPerPixelDst, nOrderSrc, nOrderDst, (void*)pPaletteSrc, (void*)pPaletteDst);
        return _result;
    }

    /// <summary>
    /// Extends L_ConvertBuffer with uFlags and the uLowBit and uHighBit pair. The latter two are
    /// signed despite their u prefix.
    /// </summary>
    internal static unsafe System.Int32 L_ConvertBufferExt(System.Byte* pBuffer, System.Int32 nWidth, System.Int32 nBitsPerPixelSrc, System.Int32 nBitsPerPixelDst, System.Int32 nOrderSrc, System.Int32 nOrderDst, tagRGBQUAD* pPaletteSrc, tagRGBQUAD* pPaletteDst, System.UInt32 uFlags, System.Int32 uLowBit, System.Int32 uHighBit)
    {
        System.Int32 _result = LtKrnExports.L_ConvertBufferExt(pBuffer, nWidth, nBitsPerPixelSrc, nBitsPerPixelDst, nOrderSrc, nOrderDst, (void*)pPaletteSrc, (void*)pPaletteDst, uFlags, uLowBit, uHighBit);
        return _result;
    }

    /// <summary>
    /// pInfo is cast to void*, while pBits passes as Byte*. The header and the pixel data travel as
    /// separate pointers.
    /// </summary>
    internal static unsafe System.Int32 L_ConvertFromDIB(_BITMAPHANDLE* pBitmap, System.UInt32 uStructSize, tagBITMAPINFO* pInfo, System.Byte* pBits)
    {
        System.Int32 _result = LtKrnExports.L_ConvertFromDIB((void*)pBitmap, uStructSize, (void*)pInfo, pBits);
        return _result;
    }

    #endregion Internal Methods
}
