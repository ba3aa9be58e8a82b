internal partial class Module1
{
    /// <summary>
    /// Forwards the bitmap pointer, cast to void*, and the type value to the kernel export, and
    /// returns the untyped pointer it yields without casting it to any struct type.
    /// </summary>
    internal static unsafe void* L_ConvertToDIB(_BITMAPHANDLE* pBitmap, uint uType)
    {
        return Leadtools.Internal.LtKrnExports.L_ConvertToDIB((void*)pBitmap, uType);
    }

    /// <summary>
    /// The destination pointer comes first and the source second, the same order L_CopyBitmapData,
    /// L_CopyBitmapRect and L_TranslateBitmapColor use. uStructSize is passed through unchanged.
    /// </summary>
    internal static unsafe int L_CopyBitmap(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint uStructSize)
    {
        return Leadtools.Internal.LtKrnExports.L_CopyBitmap((void*)pBitmapDst, (void*)pBitmapSrc, uStructSize);
    }

    /// <summary>
    /// Has the same argument order as L_CopyBitmap plus a trailing uMemory value, which has the
    /// same type as the uMemory accepted by L_CreateBitmap and L_SetDefaultMemoryType.
    /// </summary>
    internal static unsafe int L_CopyBitmap2(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint uStructSize, uint uMemory)
    {
        return Leadtools.Internal.LtKrnExports.L_CopyBitmap2((void*)pBitmapDst, (void*)pBitmapSrc, uStructSize, uMemory);
    }

    internal static unsafe int L_CopyBitmapData(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc)
    {
        return Leadtools.Internal.LtKrnExports.L_CopyBitmapData((void*)pBitmapDst, (void*)pBitmapSrc);
    }

    /// <summary>
    /// nCol and nRow are signed, while uWidth and uHeight are unsigned, so a caller holding int
    /// sizes must cast them. For example, a width of 64 stored as int needs (uint)64 here.
    /// </summary>
    internal static unsafe int L_CopyBitmapRect(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint uStructSize, int nCol, int nRow, uint uWidth, uint uHeight)
    {
        return Leadtools.Internal.LtKrnExports.L_CopyBitmapRect((void*)pBitmapDst, (void*)pBitmapSrc, uStructSize, nCol, nRow, uWidth, uHeight);
    }

    /// <summary>
    /// Matches L_CopyBitmapRect argument for argument and adds uMemory at the end. Both wrappers
    /// cast the two bitmap pointers to void* before the export call.
    /// </summary>
    internal static unsafe int L_CopyBitmapRect2(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint uStructSize, int nCol, int nRow, uint uWidth, uint uHeight, uint uMemory)
    {
        return Leadtools.Internal.LtKrnExports.L_CopyBitmapRect2((void*)pBitmapDst, (void*)pBitmapSrc, uStructSize, nCol, nRow, uWidth, uHeight, uMemory);
    }

    /// <summary>
    /// pPalette is cast to void* while pData stays a byte pointer, and dwSize travels with pData as
    /// its length. The native call receives these pointers as they are, so any managed buffer
    /// behind them must stay pinned until it returns.
    /// </summary>
    internal static unsafe int L_CreateBitmap(_BITMAPHANDLE* pBitmap, uint uStructSize, uint uMemory, uint uWidth, uint uHeight, uint uBitsPerPixel, uint uOrder, tagRGBQUAD* pPalette, uint uViewPerspective, byte* pData, uint dwSize)
    {
        return Leadtools.Internal.LtKrnExports.L_CreateBitmap((void*)pBitmap, uStructSize, uMemory, uWidth, uHeight, uBitsPerPixel, uOrder, (void*)pPalette, uViewPerspective, pData, dwSize);
    }

    /// <summary>
    /// Takes the address of a list handle, cast to void**, so the export can write the new handle
    /// into the caller's variable. L_InsertBitmapListItem, L_GetBitmapListCount and the other list
    /// wrappers then take that handle by value.
    /// </summary>
    internal static unsafe int L_CreateBitmapList(HBITMAPLIST__** phList)
    {
        return Leadtools.Internal.LtKrnExports.L_CreateBitmapList((void**)phList);
    }

    /// <summary>
    /// Returns a uint pointer that has the same type as the parameter of L_SetUserMatchTable and
    /// L_FreeUserMatchTable, so the three wrappers pass the same table around.
    /// </summary>
    internal static unsafe uint* L_CreateUserMatchTable(tagRGBQUAD* pPalette, uint uColors)
    {
        return Leadtools.Internal.LtKrnExports.L_CreateUserMatchTable((void*)pPalette, uColors);
    }

    /// <summary>
    /// Needs no unsafe modifier because only a uint goes in and an int comes back, with no pointers
    /// involved.
    /// </summary>
    internal static int L_DefaultDithering(uint uMethod)
    {
        return Leadtools.Internal.LtKrnExports.L_DefaultDithering(uMethod);
    }

    /// <summary>
    /// uIndex and uCount are unsigned, so a count computed as a negative int would wrap to a large
    /// value if it were cast without a check. For example, (uint)(-1) becomes 4294967295.
    /// </summary>
    internal static unsafe int L_DeleteBitmapListItems(HBITMAPLIST__* hList, uint uIndex, uint uCount)
    {
        return Leadtools.Internal.LtKrnExports.L_DeleteBitmapListItems((void*)hList, uIndex, uCount);
    }

    /// <summary>
    /// Takes two raw byte buffers next to the bitmap pointer. Its parameter list matches the bitmap
    /// that L_StartDithering and L_StopDithering also take, and all three pass it to the export as
    /// void*.
    /// </summary>
    internal static unsafe int L_DitherLine(_BITMAPHANDLE* pBitmap, byte* pBufferSrc, byte* pBufferDst)
    {
        return Leadtools.Internal.LtKrnExports.L_DitherLine((void*)pBitmap, pBufferSrc, pBufferDst);
    }

    internal static unsafe int L_CopyBitmapPalette(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_CopyBitmapPalette((void*)pDstBitmap, (void*)pSrcBitmap);
    }

    /// <summary>
    /// The export returns an untyped pointer, which this wrapper casts to HPALETTE__*. The result
    /// is the same handle type that L_DupPalette and L_SetBitmapPalette accept.
    /// </summary>
    internal static unsafe HPALETTE__* L_DupBitmapPalette(_BITMAPHANDLE* pBitmap)
    {
        return (HPALETTE__*)Leadtools.Internal.LtKrnExports.L_DupBitmapPalette((void*)pBitmap);
    }

    /// <summary>
    /// Casts the palette handle to void* on the way in and casts the result back to HPALETTE__* on
    /// the way out. Neither cast changes the address.
    /// </summary>
    internal static unsafe HPALETTE__* L_DupPalette(HPALETTE__* hPalette)
    {
        return (HPALETTE__*)Leadtools.Internal.LtKrnExports.L_DupPalette((void*)hPalette);
    }

    /// <summary>
    /// pRunBuffer is a ushort pointer and pBuffer a byte pointer. These are the same two buffer
    /// types that the compressed row getters and setters below take as pRunBuffer and pWorkBuffer.
    /// </summary>
    internal static unsafe int L_ExpandRow(ushort* pRunBuffer, byte* pBuffer, uint nCol, int nWidth)
    {
        return Leadtools.Internal.LtKrnExports.L_ExpandRow(pRunBuffer, pBuffer, nCol, nWidth);
    }

    /// <summary>
    /// Differs from L_ExpandRow in that both nWidth and nRows are unsigned and no column index is
    /// passed.
    /// </summary>
    internal static unsafe int L_ExpandRows(ushort* pRun, byte* pBuffer, uint nWidth, uint nRows)
    {
        return Leadtools.Internal.LtKrnExports.L_ExpandRows(pRun, pBuffer, nWidth, nRows);
    }

    internal static unsafe int L_FillBitmap(_BITMAPHANDLE* pBitmap, uint crFill)
    {
        return Leadtools.Internal.LtKrnExports.L_FillBitmap((void*)pBitmap, crFill);
    }

    internal static unsafe int L_FlipBitmap(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_FlipBitmap((void*)pBitmap);
    }

    /// <summary>
    /// Returns void, so no status is available to a caller. L_ReleaseBitmap has the same shape.
    /// </summary>
    internal static unsafe void L_FreeBitmap(_BITMAPHANDLE* pBitmap)
    {
        Leadtools.Internal.LtKrnExports.L_FreeBitmap((void*)pBitmap);
    }

    internal static unsafe int L_FreeUserMatchTable(uint* pTable)
    {
        return Leadtools.Internal.LtKrnExports.L_FreeUserMatchTable(pTable);
    }

    /// <summary>
    /// nIndex and nCount are signed ints here, and the palette pointer is cast to void*.
    /// L_PutBitmapColors takes the same four arguments in the same order.
    /// </summary>
    internal static unsafe int L_GetBitmapColors(_BITMAPHANDLE* pBitmap, int nIndex, int nCount, tagRGBQUAD* pPalette)
    {
        return Leadtools.Internal.LtKrnExports.L_GetBitmapColors((void*)pBitmap, nIndex, nCount, (void*)pPalette);
    }

    /// <summary>
    /// The count comes back through puCount and not as the return value, which carries the export's
    /// int result instead.
    /// </summary>
    internal static unsafe int L_GetBitmapListCount(HBITMAPLIST__* hList, uint* puCount)
    {
        return Leadtools.Internal.LtKrnExports.L_GetBitmapListCount((void*)hList, puCount);
    }

    /// <summary>
    /// uBytes is forwarded with pBuffer. The wrapper performs no check of its own that the buffer
    /// really holds uBytes bytes.
    /// </summary>
    internal static unsafe int L_GetBitmapRow(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, uint uBytes)
    {
        return Leadtools.Internal.LtKrnExports.L_GetBitmapRow((void*)pBitmap, pBuffer, nRow, uBytes);
    }

    internal static unsafe int L_GetBitmapRowCol(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, int nCol, uint uBytes)
    {
        return Leadtools.Internal.LtKrnExports.L_GetBitmapRowCol((void*)pBitmap, pBuffer, nRow, nCol, uBytes);
    }

    /// <summary>
    /// The row and column are signed ints here, while L_GetBitmapRowCompressed takes its row as a
    /// uint along with a uint line count.
    /// </summary>
    internal static unsafe int L_GetBitmapRowColCompressed(_BITMAPHANDLE* pBitmap, byte* pWorkBuffer, ushort* pRunBuffer, int nRow, int nCol, uint uWidth)
    {
        return Leadtools.Internal.LtKrnExports.L_GetBitmapRowColCompressed((void*)pBitmap, pWorkBuffer, pRunBuffer, nRow, nCol, uWidth);
    }

    /// <summary>
    /// nRow and nLines are unsigned. A caller starting from an int row must cast it, so a value of
    /// 0 passes through as 0u.
    /// </summary>
    internal static unsafe int L_GetBitmapRowCompressed(_BITMAPHANDLE* pBitmap, byte* pWorkBuffer, ushort* pRunBuffer, uint nRow, uint nLines)
    {
        return Leadtools.Internal.LtKrnExports.L_GetBitmapRowCompressed((void*)pBitmap, pWorkBuffer, pRunBuffer, nRow, nLines);
    }

    internal static unsafe int L_GetFixedPalette(tagRGBQUAD* pPalette, int nBitsPerPixel)
    {
        return Leadtools.Internal.LtKrnExports.L_GetFixedPalette((void*)pPalette, nBitsPerPixel);
    }

    /// <summary>
    /// Returns the export's uint directly. This is the same 32-bit type used for crColor in
    /// L_PutPixelColor and for crFill in L_FillBitmap.
    /// </summary>
    internal static unsafe uint L_GetPixelColor(_BITMAPHANDLE* pBitmap, int nRow, int nCol)
    {
        return Leadtools.Internal.LtKrnExports.L_GetPixelColor((void*)pBitmap, nRow, nCol);
    }

    /// <summary>
    /// The input pixels are 32-bit uints and the output pixels 16-bit ushorts. nMinVal and nMaxVal
    /// are longs, the same type L_IntGetMinMaxValGray writes through its two pointers, so its
    /// results can be passed here directly.
    /// </summary>
    internal static unsafe void L_Gray32To16(int nWidth, uint* pInPixel, ushort* pOutPixel, uint uMask16, int nShiftRight, long nMinVal, long nMaxVal)
    {
        Leadtools.Internal.LtKrnExports.L_Gray32To16(nWidth, pInPixel, pOutPixel, uMask16, nShiftRight, nMinVal, nMaxVal);
    }

    /// <summary>
    /// Has the same parameter list as L_Gray32To16 except that pOutPixel is a byte pointer. The
    /// mask parameter keeps the name uMask16 even in this 8-bit variant.
    /// </summary>
    internal static unsafe void L_Gray32To8(int nWidth, uint* pInPixel, byte* pOutPixel, uint uMask16, int nShiftRight, long nMinVal, long nMaxVal)
    {
        Leadtools.Internal.LtKrnExports.L_Gray32To8(nWidth, pInPixel, pOutPixel, uMask16, nShiftRight, nMinVal, nMaxVal);
    }

    internal static unsafe int L_GrayScaleBitmap(_BITMAPHANDLE* pBitmap, int nBitsPerPixel)
    {
        return Leadtools.Internal.LtKrnExports.L_GrayScaleBitmap((void*)pBitmap, nBitsPerPixel);
    }

    /// <summary>
    /// Unlike L_CreateBitmap, the width, height and bits per pixel are signed ints here, and no
    /// memory, palette or data arguments are passed.
    /// </summary>
    internal static unsafe int L_InitBitmap(_BITMAPHANDLE* pBitmap, uint uStructSize, int nWidth, int nHeight, int nBitsPerPixel)
    {
        return Leadtools.Internal.LtKrnExports.L_InitBitmap((void*)pBitmap, uStructSize, nWidth, nHeight, nBitsPerPixel);
    }

    internal static unsafe int L_InsertBitmapListItem(HBITMAPLIST__* hList, uint uIndex, _BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_InsertBitmapListItem((void*)hList, uIndex, (void*)pBitmap);
    }

    internal static unsafe int L_IsGrayScaleBitmap(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_IsGrayScaleBitmap((void*)pBitmap);
    }

    /// <summary>
    /// Like L_DefaultDithering, this wrapper is not marked unsafe because it handles only value
    /// types.
    /// </summary>
    internal static int L_IsSupportLocked(uint uType)
    {
        return Leadtools.Internal.LtKrnExports.L_IsSupportLocked(uType);
    }

    /// <summary>
    /// px and py are passed by address, so the export can update the caller's coordinates in place.
    /// ViewPerspective is an int here, while L_CreateBitmap takes its view perspective as a uint.
    /// </summary>
    internal static unsafe int L_PointFromBitmap(_BITMAPHANDLE* pBitmap, int ViewPerspective, int* px, int* py)
    {
        return Leadtools.Internal.LtKrnExports.L_PointFromBitmap((void*)pBitmap, ViewPerspective, px, py);
    }

    internal static unsafe int L_PointToBitmap(_BITMAPHANDLE* pBitmap, int ViewPerspective, int* px, int* py)
    {
        return Leadtools.Internal.LtKrnExports.L_PointToBitmap((void*)pBitmap, ViewPerspective, px, py);
    }

    internal static unsafe int L_PutBitmapColors(_BITMAPHANDLE* pBitmap, int nIndex, int nCount, tagRGBQUAD* pPalette)
    {
        return Leadtools.Internal.LtKrnExports.L_PutBitmapColors((void*)pBitmap, nIndex, nCount, (void*)pPalette);
    }

    /// <summary>
    /// Mirrors L_GetBitmapRow argument for argument, with the buffer pointing at data to write and
    /// not at space to fill.
    /// </summary>
    internal static unsafe int L_PutBitmapRow(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, uint uBytes)
    {
        return Leadtools.Internal.LtKrnExports.L_PutBitmapRow((void*)pBitmap, pBuffer, nRow, uBytes);
    }

    internal static unsafe int L_PutBitmapRowCol(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, int nCol, uint uBytes)
    {
        return Leadtools.Internal.LtKrnExports.L_PutBitmapRowCol((void*)pBitmap, pBuffer, nRow, nCol, uBytes);
    }

    internal static unsafe int L_PutBitmapRowColCompressed(_BITMAPHANDLE* pBitmap, byte* pWorkBuffer, ushort* pRunBuffer, int nRow, int nCol, uint uWidth)
    {
        return Leadtools.Internal.LtKrnExports.L_PutBitmapRowColCompressed((void*)pBitmap, pWorkBuffer, pRunBuffer, nRow, nCol, uWidth);
    }

    internal static unsafe int L_PutBitmapRowCompressed(_BITMAPHANDLE* pBitmap, byte* pWorkBuffer, ushort* pRunBuffer, uint nRow, uint nLines)
    {
        return Leadtools.Internal.LtKrnExports.L_PutBitmapRowCompressed((void*)pBitmap, pWorkBuffer, pRunBuffer, nRow, nLines);
    }

    internal static unsafe int L_PutPixelColor(_BITMAPHANDLE* pBitmap, int nRow, int nCol, uint crColor)
    {
        return Leadtools.Internal.LtKrnExports.L_PutPixelColor((void*)pBitmap, nRow, nCol, crColor);
    }

    /// <summary>
    /// The tagRECT pointer is cast to void* and passed by address, so the rectangle can be
    /// rewritten in place. L_RectToBitmap takes the same arguments.
    /// </summary>
    internal static unsafe int L_RectFromBitmap(_BITMAPHANDLE* pBitmap, int ViewPerspective, tagRECT* lprc)
    {
        return Leadtools.Internal.LtKrnExports.L_RectFromBitmap((void*)pBitmap, ViewPerspective, (void*)lprc);
    }

    internal static unsafe int L_RectToBitmap(_BITMAPHANDLE* pBitmap, int nViewPerspective, tagRECT* lprc)
    {
        return Leadtools.Internal.LtKrnExports.L_RectToBitmap((void*)pBitmap, nViewPerspective, (void*)lprc);
    }

    internal static unsafe void L_ReleaseBitmap(_BITMAPHANDLE* pBitmap)
    {
        Leadtools.Internal.LtKrnExports.L_ReleaseBitmap((void*)pBitmap);
    }

    /// <summary>
    /// pXSize and pYSize are int pointers that the export can update. pResizeData is the untyped
    /// value that L_StartResize writes through ppResizeData.
    /// </summary>
    internal static unsafe int L_Resize(byte* pBuffer, int nRow, int nBitsPerPixel, int* pXSize, int* pYSize, void* pResizeData)
    {
        return Leadtools.Internal.LtKrnExports.L_Resize(pBuffer, nRow, nBitsPerPixel, pXSize, pYSize, pResizeData);
    }

    /// <summary>
    /// The source pointer comes first and the destination second, which is the reverse of the order
    /// L_CopyBitmap and L_CopyBitmapRect use.
    /// </summary>
    internal static unsafe int L_ResizeBitmap(_BITMAPHANDLE* pBitmapSrc, _BITMAPHANDLE* pDestBitmap, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_ResizeBitmap((void*)pBitmapSrc, (void*)pDestBitmap, uFlags);
    }

    internal static unsafe int L_ReverseBitmap(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_ReverseBitmap((void*)pBitmap);
    }

    /// <summary>
    /// nAngle is a signed int and crFill a uint color, the same pair of types L_ShearBitmap takes,
    /// with an int flag for direction in place of uFlags.
    /// </summary>
    internal static unsafe int L_RotateBitmap(_BITMAPHANDLE* pBitmap, int nAngle, uint uFlags, uint crFill)
    {
        return Leadtools.Internal.LtKrnExports.L_RotateBitmap((void*)pBitmap, nAngle, uFlags, crFill);
    }

    internal static unsafe int L_RotateBitmapViewPerspective(_BITMAPHANDLE* pBitmap, int nAngle)
    {
        return Leadtools.Internal.LtKrnExports.L_RotateBitmapViewPerspective((void*)pBitmap, nAngle);
    }

    /// <summary>
    /// The byte pointer and its size go straight to the export, so the memory behind pData must
    /// outlive this call if the bitmap keeps referring to it.
    /// </summary>
    internal static unsafe int L_SetBitmapDataPointer(_BITMAPHANDLE* pBitmap, byte* pData, uint dwSize)
    {
        return Leadtools.Internal.LtKrnExports.L_SetBitmapDataPointer((void*)pBitmap, pData, dwSize);
    }

    internal static unsafe int L_SetBitmapListItem(HBITMAPLIST__* hList, uint uIndex, _BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_SetBitmapListItem((void*)hList, uIndex, (void*)pBitmap);
    }

    /// <summary>
    /// Returns a uint pointer of the same type it takes, so the caller can keep the returned table
    /// and pass it back later.
    /// </summary>
    internal static unsafe uint* L_SetUserMatchTable(uint* pTable)
    {
        return Leadtools.Internal.LtKrnExports.L_SetUserMatchTable(pTable);
    }

    internal static unsafe int L_SizeBitmap(_BITMAPHANDLE* pBitmap, int nWidth, int nHeight, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_SizeBitmap((void*)pBitmap, nWidth, nHeight, uFlags);
    }

    internal static unsafe int L_StartDithering(_BITMAPHANDLE* pBitmap, tagRGBQUAD* pPalette, uint uColors)
    {
        return Leadtools.Internal.LtKrnExports.L_StartDithering((void*)pBitmap, (void*)pPalette, uColors);
    }

    /// <summary>
    /// ppResizeData is a void**, so the export can store a state pointer in the caller's variable.
    /// That value then feeds L_Resize, L_GetResizedRowCol, L_StopResize and L_StopResizeBitmap.
    /// </summary>
    internal static unsafe int L_StartResize(int nOldWidth, int nOldHeight, int nNewWidth, int nNewHeight, void** ppResizeData)
    {
        return Leadtools.Internal.LtKrnExports.L_StartResize(nOldWidth, nOldHeight, nNewWidth, nNewHeight, ppResizeData);
    }

    internal static unsafe int L_StopDithering(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_StopDithering((void*)pBitmap);
    }

    /// <summary>
    /// Takes the state pointer by value. After this call the caller's copy of the pointer is
    /// unchanged, because only the address was passed.
    /// </summary>
    internal static unsafe int L_StopResize(void* pResizeData)
    {
        return Leadtools.Internal.LtKrnExports.L_StopResize(pResizeData);
    }

    /// <summary>
    /// Destination first, source second, with a uint color in and a uint color out.
    /// </summary>
    internal static unsafe uint L_TranslateBitmapColor(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint crColor)
    {
        return Leadtools.Internal.LtKrnExports.L_TranslateBitmapColor((void*)pBitmapDst, (void*)pBitmapSrc, crColor);
    }

    internal static unsafe int L_ToggleBitmapCompression(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_ToggleBitmapCompression((void*)pBitmap);
    }

    /// <summary>
    /// Uses the same mix of signed origin and unsigned size as L_CopyBitmapRect, but it works on
    /// one bitmap and has no uStructSize.
    /// </summary>
    internal static unsafe int L_TrimBitmap(_BITMAPHANDLE* pBitmap, int nCol, int nRow, uint uWidth, uint uHeight)
    {
        return Leadtools.Internal.LtKrnExports.L_TrimBitmap((void*)pBitmap, nCol, nRow, uWidth, uHeight);
    }

    /// <summary>
    /// pKey is a C# char pointer, so it points at 16-bit UTF-16 units. Any managed string behind it
    /// must be pinned, for example with a fixed statement, while the call runs.
    /// </summary>
    internal static unsafe void L_UnlockSupport(uint uType, char* pKey)
    {
        Leadtools.Internal.LtKrnExports.L_UnlockSupport(uType, pKey);
    }

    internal static int L_KernelHasExpired()
    {
        return Leadtools.Internal.LtKrnExports.L_KernelHasExpired();
    }

    internal static unsafe int L_FlipBitmapViewPerspective(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_FlipBitmapViewPerspective((void*)pBitmap);
    }

    internal static unsafe int L_ReverseBitmapViewPerspective(_BITMAPHANDLE* pBitmap)
    {
        return Leadtools.Internal.LtKrnExports.L_ReverseBitmapViewPerspective((void*)pBitmap);
    }

    /// <summary>
    /// Reads through the resize state from L_StartResize. nRow and nCol are signed, and uBytes sets
    /// the amount of data requested.
    /// </summary>
    internal static unsafe int L_GetResizedRowCol(void* pResizeData, byte* pBuffer, int nRow, int nCol, uint uBytes)
    {
        return Leadtools.Internal.LtKrnExports.L_GetResizedRowCol(pResizeData, pBuffer, nRow, nCol, uBytes);
    }

    internal static unsafe int L_StopResizeBitmap(void* pResizeData)
    {
        return Leadtools.Internal.LtKrnExports.L_StopResizeBitmap(pResizeData);
    }

    /// <summary>
    /// Takes both a handle address (void**) and a handle value. The export can therefore write a
    /// separate list handle back while reading items from hList by uIndex and uCount.
    /// </summary>
    internal static unsafe int L_MoveBitmapListItems(HBITMAPLIST__** phList, HBITMAPLIST__* hList, uint uIndex, uint uCount)
    {
        return Leadtools.Internal.LtKrnExports.L_MoveBitmapListItems((void**)phList, (void*)hList, uIndex, uCount);
    }

    internal static unsafe int L_ChangeBitmapCompression(_BITMAPHANDLE* pBitmap, int nComp)
    {
        return Leadtools.Internal.LtKrnExports.L_ChangeBitmapCompression((void*)pBitmap, nComp);
    }

    /// <summary>
    /// pData is untyped here, unlike the byte buffers of the row functions, so any element type can
    /// be passed. uBytes gives the size.
    /// </summary>
    internal static unsafe int L_GetPixelData(_BITMAPHANDLE* pBitmap, void* pData, int nRow, int nCol, uint uBytes)
    {
        return Leadtools.Internal.LtKrnExports.L_GetPixelData((void*)pBitmap, pData, nRow, nCol, uBytes);
    }

    internal static unsafe int L_PutPixelData(_BITMAPHANDLE* pBitmap, void* pData, int nRow, int nCol, uint uBytes)
    {
        return Leadtools.Internal.LtKrnExports.L_PutPixelData((void*)pBitmap, pData, nRow, nCol, uBytes);
    }

    /// <summary>
    /// uMemory has the same type as the uMemory of L_CreateBitmap, L_CopyBitmap2 and
    /// L_SetBitmapMemoryInfo. L_GetDefaultMemoryType reads the value back through a pointer.
    /// </summary>
    internal static int L_SetDefaultMemoryType(uint uMemory)
    {
        return Leadtools.Internal.LtKrnExports.L_SetDefaultMemoryType(uMemory);
    }

    internal static unsafe int L_GetDefaultMemoryType(uint* puMemory)
    {
        return Leadtools.Internal.LtKrnExports.L_GetDefaultMemoryType(puMemory);
    }

    /// <summary>
    /// All five thresholds are signed ints, the same types that L_GetMemoryThresholds returns
    /// through its five int pointers.
    /// </summary>
    internal static int L_SetMemoryThresholds(int nTiledThreshold, int nMaxConvSize, int nTileSize, int nConvTiles, int nConvBuffers, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_SetMemoryThresholds(nTiledThreshold, nMaxConvSize, nTileSize, nConvTiles, nConvBuffers, uFlags);
    }

    internal static unsafe void L_GetMemoryThresholds(int* pnTiledThreshold, int* pnMaxConvSize, int* pnTileSize, int* pnConvTiles, int* pnConvBuffers)
    {
        Leadtools.Internal.LtKrnExports.L_GetMemoryThresholds(pnTiledThreshold, pnMaxConvSize, pnTileSize, pnConvTiles, pnConvBuffers);
    }

    /// <summary>
    /// uTileSize is declared as int even though the other counts are uint. L_GetBitmapMemoryInfo
    /// matches this by writing the tile size through an int pointer.
    /// </summary>
    internal static unsafe int L_SetBitmapMemoryInfo(_BITMAPHANDLE* pBitmap, uint uMemory, int uTileSize, uint uTotalTiles, uint uConvTiles, uint uMaxTileViews, uint uTileViews, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_SetBitmapMemoryInfo((void*)pBitmap, uMemory, uTileSize, uTotalTiles, uConvTiles, uMaxTileViews, uTileViews, uFlags);
    }

    internal static unsafe int L_GetBitmapMemoryInfo(_BITMAPHANDLE* pBitmap, uint* puMemory, int* puTileSize, uint* puTotalTiles, uint* puConvTiles, uint* puMaxTileViews, uint* puTileViews)
    {
        return Leadtools.Internal.LtKrnExports.L_GetBitmapMemoryInfo((void*)pBitmap, puMemory, puTileSize, puTotalTiles, puConvTiles, puMaxTileViews, puTileViews);
    }

    internal static unsafe int L_SetTempDirectory(char* pszTempDir)
    {
        return Leadtools.Internal.LtKrnExports.L_SetTempDirectory(pszTempDir);
    }

    /// <summary>
    /// The buffer is made of 16-bit chars, and uSize is forwarded with it as its capacity. How that
    /// capacity is counted depends on the export.
    /// </summary>
    internal static unsafe int L_GetTempDirectory(char* pszTempDir, uint uSize)
    {
        return Leadtools.Internal.LtKrnExports.L_GetTempDirectory(pszTempDir, uSize);
    }

    internal static unsafe int L_SetBitmapPalette(_BITMAPHANDLE* pBitmap, HPALETTE__* hPalette)
    {
        return Leadtools.Internal.LtKrnExports.L_SetBitmapPalette((void*)pBitmap, (void*)hPalette);
    }

    /// <summary>
    /// The rectangle origin and size are all signed ints here, while uKey and uFlags are unsigned.
    /// </summary>
    internal static unsafe int L_ScrambleBitmap(_BITMAPHANDLE* pBitmap, int nColStart, int nRowStart, int nWidth, int nHeight, uint uKey, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_ScrambleBitmap((void*)pBitmap, nColStart, nRowStart, nWidth, nHeight, uKey, uFlags);
    }

    internal static unsafe int L_SetOverlayBitmap(_BITMAPHANDLE* pBitmap, int nIndex, _BITMAPHANDLE* pOverlayBitmap, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_SetOverlayBitmap((void*)pBitmap, nIndex, (void*)pOverlayBitmap, uFlags);
    }

    /// <summary>
    /// Has the same shape as L_SetOverlayBitmap, plus uStructSize for the receiving overlay bitmap.
    /// </summary>
    internal static unsafe int L_GetOverlayBitmap(_BITMAPHANDLE* pBitmap, int nIndex, _BITMAPHANDLE* pOverlayBitmap, uint uStructSize, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_GetOverlayBitmap((void*)pBitmap, nIndex, (void*)pOverlayBitmap, uStructSize, uFlags);
    }

    internal static unsafe int L_SetOverlayAttributes(_BITMAPHANDLE* pBitmap, int nIndex, _OVERLAYATTRIBUTES* pOverlayAttributes, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_SetOverlayAttributes((void*)pBitmap, nIndex, (void*)pOverlayAttributes, uFlags);
    }

    /// <summary>
    /// Pairs with L_SetOverlayAttributes, adding the size of the _OVERLAYATTRIBUTES struct that
    /// receives the values.
    /// </summary>
    internal static unsafe int L_GetOverlayAttributes(_BITMAPHANDLE* pBitmap, int nIndex, _OVERLAYATTRIBUTES* pOverlayAttributes, uint uStructSize, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_GetOverlayAttributes((void*)pBitmap, nIndex, (void*)pOverlayAttributes, uStructSize, uFlags);
    }

    internal static unsafe int L_UpdateBitmapOverlayBits(_BITMAPHANDLE* pBitmap, int nIndex, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_UpdateBitmapOverlayBits((void*)pBitmap, nIndex, uFlags);
    }

    internal static unsafe int L_GetOverlayCount(_BITMAPHANDLE* pBitmap, uint* puCount, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_GetOverlayCount((void*)pBitmap, puCount, uFlags);
    }

    /// <summary>
    /// Casts the export's untyped result to HDC__*. This is the handle type taken by L_DeleteLeadDC
    /// and by L_PaintMetaBitmap.
    /// </summary>
    internal static unsafe HDC__* L_CreateLeadDC(_BITMAPHANDLE* pBitmap)
    {
        return (HDC__*)Leadtools.Internal.LtKrnExports.L_CreateLeadDC((void*)pBitmap);
    }

    internal static unsafe int L_DeleteLeadDC(HDC__* hDC)
    {
        return Leadtools.Internal.LtKrnExports.L_DeleteLeadDC((void*)hDC);
    }

    /// <summary>
    /// pAlpha receives data and carries its own uStructSize. L_SetBitmapAlpha takes the same two
    /// bitmaps with no size.
    /// </summary>
    internal static unsafe int L_GetBitmapAlpha(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pAlpha, uint uStructSize)
    {
        return Leadtools.Internal.LtKrnExports.L_GetBitmapAlpha((void*)pBitmap, (void*)pAlpha, uStructSize);
    }

    internal static unsafe int L_SetBitmapAlpha(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pAlpha)
    {
        return Leadtools.Internal.LtKrnExports.L_SetBitmapAlpha((void*)pBitmap, (void*)pAlpha);
    }

    /// <summary>
    /// uAlpha is a 16-bit ushort, so it covers values from 0 to 65535.
    /// </summary>
    internal static unsafe int L_SetBitmapAlphaValues(_BITMAPHANDLE* pBitmap, ushort uAlpha)
    {
        return Leadtools.Internal.LtKrnExports.L_SetBitmapAlphaValues((void*)pBitmap, uAlpha);
    }

    internal static unsafe int L_ShearBitmap(_BITMAPHANDLE* pBitmap, int nAngle, int fHorizontal, uint crFill)
    {
        return Leadtools.Internal.LtKrnExports.L_ShearBitmap((void*)pBitmap, nAngle, fHorizontal, crFill);
    }

    internal static int L_HasExpired()
    {
        return Leadtools.Internal.LtKrnExports.L_HasExpired();
    }

    /// <summary>
    /// Returns a char pointer from the export, so the pointer the caller passes in must remain
    /// pinned while the result is used.
    /// </summary>
    internal static unsafe char* L_SkipPath(char* path)
    {
        return Leadtools.Internal.LtKrnExports.L_SkipPath(path);
    }

    internal static unsafe int L_IsMissingFile(char* apiDllName)
    {
        return Leadtools.Internal.LtKrnExports.L_IsMissingFile(apiDllName);
    }

    /// <summary>
    /// The destination rectangle is given as x, y, width and height, and the source only as an x
    /// and y origin. Every coordinate is signed.
    /// </summary>
    internal static unsafe int L_CombineBitmapKrn(_BITMAPHANDLE* pBitmapDst, int nXDst, int nYDst, int nWidth, int nHeight, _BITMAPHANDLE* pBitmapSrc, int nXSrc, int nYSrc, uint uFlags)
    {
        return Leadtools.Internal.LtKrnExports.L_CombineBitmapKrn((void*)pBitmapDst, nXDst, nYDst, nWidth, nHeight, (void*)pBitmapSrc, nXSrc, nYSrc, uFlags);
    }

    internal static unsafe int L_IntGetMinMaxValGray(_BITMAPHANDLE* pBitmap, long* pMinVal, long* pMaxVal)
    {
        return Leadtools.Internal.LtKrnExports.L_IntGetMinMaxValGray((void*)pBitmap, pMinVal, pMaxVal);
    }

    internal static void L_IntShutdown(uint uType)
    {
        Leadtools.Internal.LtKrnExports.L_IntShutdown(uType);
    }

    /// <summary>
    /// Casts the export's untyped result to tagHugeMemoryHandle*. uSize is unsigned, so any
    /// negative size cast to it wraps around.
    /// </summary>
    internal static unsafe tagHugeMemoryHandle* L_AllocHugeMemory(uint uSize)
    {
        return (tagHugeMemoryHandle*)Leadtools.Internal.LtKrnExports.L_AllocHugeMemory(uSize);
    }

    /// <summary>
    /// This wrapper and the ones below it call LtDisExports instead of LtKrnExports, but they
    /// follow the same pattern of casting each pointer to void* before the call.
    /// </summary>
    internal static unsafe int L_CopyMetaBitmap(_METABITMAP* pDst, _METABITMAP* pSrc)
    {
        return Leadtools.Internal.LtDisExports.L_CopyMetaBitmap((void*)pDst, (void*)pSrc);
    }

    /// <summary>
    /// bEMF is an int flag and not a bool, so the caller passes a nonzero or zero integer. The
    /// returned pointer is cast back to HMETAFILE__*.
    /// </summary>
    internal static unsafe HMETAFILE__* L_CopyMetafile(HMETAFILE__* hwmf, int bEMF)
    {
        return (HMETAFILE__*)Leadtools.Internal.LtDisExports.L_CopyMetafile((void*)hwmf, bEMF);
    }

    internal static unsafe void L_DeleteMetaBitmap(_METABITMAP* pMetaBitmap)
    {
        Leadtools.Internal.LtDisExports.L_DeleteMetaBitmap((void*)pMetaBitmap);
    }

    internal static unsafe int L_GetMetafileInfo(HMETAFILE__* hMetafile, _METABITMAP* pMetaBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_GetMetafileInfo((void*)hMetafile, (void*)pMetaBitmap);
    }

    internal static unsafe int L_PaintMetaBitmap(HDC__* hDC, _METABITMAP* pMetaBitmap, tagRECT* lprc)
    {
        return Leadtools.Internal.LtDisExports.L_PaintMetaBitmap((void*)hDC, (void*)pMetaBitmap, (void*)lprc);
    }

    /// <summary>
    /// Both outputs come back through pointers: the data address through a void** and its size
    /// through a uint*.
    /// </summary>
    internal static unsafe int L_AllocateMetaBitmapBits(_METABITMAP* pMetaBitmap, void** ppMetaBits, uint* pdwMetaBitsSize)
    {
        return Leadtools.Internal.LtDisExports.L_AllocateMetaBitmapBits((void*)pMetaBitmap, ppMetaBits, pdwMetaBitsSize);
    }

    /// <summary>
    /// pFile is a 16-bit char pointer that must stay pinned for the call, and the metabitmap is
    /// passed by address so it can be filled in.
    /// </summary>
    internal static unsafe int L_LoadMetaBitmap(char* pFile, _METABITMAP* pMetaBitmap)
    {
        return Leadtools.Internal.LtDisExports.L_LoadMetaBitmap(pFile, (void*)pMetaBitmap);
    }
}
