/*
 * Exposes native imaging-kernel and display routines to the rest of Module1 as static methods,
 * each forwarding its arguments unchanged to LtKrnExports (bitmap, memory, overlay, alpha, expiry
 * and unlock calls) or to LtDisExports (metafile, region, DDB, clipboard, playback and paint
 * calls). No state is kept in this class; handles and buffers cross the boundary as raw pointers
 * supplied or received by the caller, so any managed memory they point into must stay fixed for
 * the duration of the call. Results come back as the native call produced them, mostly int status
 * codes, and no wrapper checks arguments or interprets a code. Some calls form sequences linked by
 * their pointer types, such as starting a resize, passing its data pointer to later calls, then
 * stopping it.
 */
using Leadtools;
using Leadtools.ImageProcessing;
using Leadtools.Internal;
using System.Security;
using Microsoft.VisualC;

#pragma warning disable 1591


internal unsafe partial class Module1
{
	/// <summary>
	/// Row comes before column here, as in L_GetPixelData and L_PutPixelData, but L_TrimBitmap and
	/// L_ScrambleBitmap take the column first; both are int, so swapping them compiles silently.
	/// </summary>
	internal static int L_PutPixelColor(_BITMAPHANDLE* pBitmap, int nRow, int nCol, uint crColor)
	{
		return LtKrnExports.L_PutPixelColor(pBitmap, nRow, nCol, crColor);
	}

	/// <summary>
	/// The rectangle goes by pointer and the int result is the native status, so any rectangle
	/// output lands in the caller's tagRECT; L_RectToBitmap below has the same shape.
	/// </summary>
	internal static int L_RectFromBitmap(_BITMAPHANDLE* pBitmap, int ViewPerspective, tagRECT* lprc)
	{
		return LtKrnExports.L_RectFromBitmap(pBitmap, ViewPerspective, lprc);
	}

	internal static int L_RectToBitmap(_BITMAPHANDLE* pBitmap, int nViewPerspective, tagRECT* lprc)
	{
		return LtKrnExports.L_RectToBitmap(pBitmap, nViewPerspective, lprc);
	}

	/// <summary>
	/// Unlike most wrappers here, nothing is returned, so a failure in the native release cannot be
	/// reported to the caller.
	/// </summary>
	internal static void L_ReleaseBitmap(_BITMAPHANDLE* pBitmap)
	{
		LtKrnExports.L_ReleaseBitmap(pBitmap);
	}

	/// <summary>
	/// uIndex is unsigned, so a negative index cannot be expressed, but an index past the end of
	/// the list is forwarded without a check.
	/// </summary>
	internal static int L_RemoveBitmapListItem(HBITMAPLIST__* hList, uint uIndex, _BITMAPHANDLE* pBitmap)
	{
		return LtKrnExports.L_RemoveBitmapListItem(hList, uIndex, pBitmap);
	}

	/// <summary>
	/// pResizeData is the untyped pointer that L_StartResize writes through its void** argument;
	/// the sizes go by pointer so the native side can read or update the caller's ints.
	/// </summary>
	internal static int L_Resize(byte* pBuffer, int nRow, int nBitsPerPixel, int* pXSize, int* pYSize, void* pResizeData)
	{
		return LtKrnExports.L_Resize(pBuffer, nRow, nBitsPerPixel, pXSize, pYSize, pResizeData);
	}

	internal static int L_ResizeBitmap(_BITMAPHANDLE* pBitmapSrc, _BITMAPHANDLE* pDestBitmap, uint uFlags)
	{
		return LtKrnExports.L_ResizeBitmap(pBitmapSrc, pDestBitmap, uFlags);
	}

	internal static int L_ReverseBitmap(_BITMAPHANDLE* pBitmap)
	{
		return LtKrnExports.L_ReverseBitmap(pBitmap);
	}

	internal static int L_RotateBitmap(_BITMAPHANDLE* pBitmap, int nAngle, uint uFlags, uint crFill)
	{
		return LtKrnExports.L_RotateBitmap(pBitmap, nAngle, uFlags, crFill);
	}

	/// <summary>
	/// Takes only the angle, with none of the flags or fill color that L_RotateBitmap accepts.
	/// </summary>
	internal static int L_RotateBitmapViewPerspective(_BITMAPHANDLE* pBitmap, int nAngle)
	{
		return LtKrnExports.L_RotateBitmapViewPerspective(pBitmap, nAngle);
	}

	/// <summary>
	/// dwSize is unsigned, so a size above int.MaxValue is not truncated on this side.
	/// </summary>
	internal static int L_SetBitmapDataPointer(_BITMAPHANDLE* pBitmap, byte* pData, uint dwSize)
	{
		return LtKrnExports.L_SetBitmapDataPointer(pBitmap, pData, dwSize);
	}

	internal static int L_SetBitmapListItem(HBITMAPLIST__* hList, uint uIndex, _BITMAPHANDLE* pBitmap)
	{
		return LtKrnExports.L_SetBitmapListItem(hList, uIndex, pBitmap);
	}

	/// <summary>
	/// Storing the native result in a local before returning it changes nothing; the pointer comes
	/// back as the export gave it.
	/// </summary>
	internal static uint* L_SetUserMatchTable(uint* pTable)
	{
		uint* ptr;
		ptr = LtKrnExports.L_SetUserMatchTable(pTable);
		return ptr;
	}

	internal static int L_SizeBitmap(_BITMAPHANDLE* pBitmap, int nWidth, int nHeight, uint uFlags)
	{
		return LtKrnExports.L_SizeBitmap(pBitmap, nWidth, nHeight, uFlags);
	}

	/// <summary>
	/// Bracketed by L_StopDithering, which takes only the same bitmap pointer; the palette array
	/// and uColors are forwarded together without a size check.
	/// </summary>
	internal static int L_StartDithering(_BITMAPHANDLE* pBitmap, tagRGBQUAD* pPalette, uint uColors)
	{
		return LtKrnExports.L_StartDithering(pBitmap, pPalette, uColors);
	}

	/// <summary>
	/// Writes the resize data pointer through ppResizeData: the caller passes the address of a
	/// void* local, then hands that value to the calls that take void* pResizeData, ending with
	/// L_StopResize or L_StopResizeBitmap.
	/// </summary>
	internal static int L_StartResize(int nOldWidth, int nOldHeight, int nNewWidth, int nNewHeight, void** ppResizeData)
	{
		return LtKrnExports.L_StartResize(nOldWidth, nOldHeight, nNewWidth, nNewHeight, ppResizeData);
	}

	internal static int L_StopDithering(_BITMAPHANDLE* pBitmap)
	{
		return LtKrnExports.L_StopDithering(pBitmap);
	}

	internal static int L_StopResize(void* pResizeData)
	{
		return LtKrnExports.L_StopResize(pResizeData);
	}

	/// <summary>
	/// Returns a uint color rather than an int status, so the result cannot be tested the way the
	/// int-returning wrappers are.
	/// </summary>
	internal static uint L_TranslateBitmapColor(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint crColor)
	{
		return LtKrnExports.L_TranslateBitmapColor(pBitmapDst, pBitmapSrc, crColor);
	}

	internal static int L_ToggleBitmapCompression(_BITMAPHANDLE* pBitmap)
	{
		return LtKrnExports.L_ToggleBitmapCompression(pBitmap);
	}

	/// <summary>
	/// Column comes before row here, and width and height are unsigned, so a negative size cannot
	/// be expressed.
	/// </summary>
	internal static int L_TrimBitmap(_BITMAPHANDLE* pBitmap, int nCol, int nRow, uint uWidth, uint uHeight)
	{
		return LtKrnExports.L_TrimBitmap(pBitmap, nCol, nRow, uWidth, uHeight);
	}

	/// <summary>
	/// C# char is 16 bits, so pKey must point at a UTF-16 buffer; no status comes back from this
	/// call.
	/// </summary>
	internal static void L_UnlockSupport(uint uType, char* pKey)
	{
		LtKrnExports.L_UnlockSupport(uType, pKey);
	}

	/// <summary>
	/// Same shape as L_HasExpired further down; the local holding the result changes nothing.
	/// </summary>
	internal static int L_KernelHasExpired()
	{
		int num;
		num = LtKrnExports.L_KernelHasExpired();
		return num;
	}

	internal static int L_FlipBitmapViewPerspective(_BITMAPHANDLE* pBitmap)
	{
		return LtKrnExports.L_FlipBitmapViewPerspective(pBitmap);
	}

	internal static int L_ReverseBitmapViewPerspective(_BITMAPHANDLE* pBitmap)
	{
		return LtKrnExports.L_ReverseBitmapViewPerspective(pBitmap);
	}

	/// <summary>
	/// Takes the resize data from L_StartResize plus a row and column, in that order, and forwards
	/// the caller's buffer and byte count unchecked.
	/// </summary>
	internal static int L_GetResizedRowCol(void* pResizeData, byte* pBuffer, int nRow, int nCol, uint uBytes)
	{
		return LtKrnExports.L_GetResizedRowCol(pResizeData, pBuffer, nRow, nCol, uBytes);
	}

	internal static int L_StopResizeBitmap(void* pResizeData)
	{
		return LtKrnExports.L_StopResizeBitmap(pResizeData);
	}

	/// <summary>
	/// The cast to void** only changes the static type, so whatever the native side stores through
	/// it lands in the caller's HBITMAPLIST__* variable.
	/// </summary>
	internal static int L_MoveBitmapListItems(HBITMAPLIST__** phList, HBITMAPLIST__* hList, uint uIndex, uint uCount)
	{
		return LtKrnExports.L_MoveBitmapListItems((void**)phList, hList, uIndex, uCount);
	}

	internal static int L_ChangeBitmapCompression(_BITMAPHANDLE* pBitmap, int nComp)
	{
		return LtKrnExports.L_ChangeBitmapCompression(pBitmap, nComp);
	}

	/// <summary>
	/// pData is untyped; the buffer and uBytes travel together unchanged, and no size check happens
	/// on this side; L_PutPixelData below works the same way.
	/// </summary>
	internal static int L_GetPixelData(_BITMAPHANDLE* pBitmap, void* pData, int nRow, int nCol, uint uBytes)
	{
		return LtKrnExports.L_GetPixelData(pBitmap, pData, nRow, nCol, uBytes);
	}

	internal static int L_PutPixelData(_BITMAPHANDLE* pBitmap, void* pData, int nRow, int nCol, uint uBytes)
	{
		return LtKrnExports.L_PutPixelData(pBitmap, pData, nRow, nCol, uBytes);
	}

	internal static int L_SetDefaultMemoryType(uint uMemory)
	{
		return LtKrnExports.L_SetDefaultMemoryType(uMemory);
	}

	/// <summary>
	/// The counterpart of L_SetDefaultMemoryType: the value comes back through puMemory, while the
	/// int result carries the status.
	/// </summary>
	internal static int L_GetDefaultMemoryType(uint* puMemory)
	{
		return LtKrnExports.L_GetDefaultMemoryType(puMemory);
	}

	internal static int L_SetMemoryThresholds(int nTiledThreshold, int nMaxConvSize, int nTileSize, int nConvTiles, int nConvBuffers, uint uFlags)
	{
		return LtKrnExports.L_SetMemoryThresholds(nTiledThreshold, nMaxConvSize, nTileSize, nConvTiles, nConvBuffers, uFlags);
	}

	/// <summary>
	/// Returns nothing, so all five values arrive only through the pointers, each of which must
	/// address a writable int; the order matches L_SetMemoryThresholds minus uFlags.
	/// </summary>
	internal static void L_GetMemoryThresholds(int* pnTiledThreshold, int* pnMaxConvSize, int* pnTileSize, int* pnConvTiles, int* pnConvBuffers)
	{
		LtKrnExports.L_GetMemoryThresholds(pnTiledThreshold, pnMaxConvSize, pnTileSize, pnConvTiles, pnConvBuffers);
	}

	/// <summary>
	/// The tile size is the one signed field in this list, matching the int* puTileSize of
	/// L_GetBitmapMemoryInfo below.
	/// </summary>
	internal static int L_SetBitmapMemoryInfo(_BITMAPHANDLE* pBitmap, uint uMemory, int uTileSize, uint uTotalTiles, uint uConvTiles, uint uMaxTileViews, uint uTileViews, uint uFlags)
	{
		return LtKrnExports.L_SetBitmapMemoryInfo(pBitmap, uMemory, uTileSize, uTotalTiles, uConvTiles, uMaxTileViews, uTileViews, uFlags);
	}

	internal static int L_GetBitmapMemoryInfo(_BITMAPHANDLE* pBitmap, uint* puMemory, int* puTileSize, uint* puTotalTiles, uint* puConvTiles, uint* puMaxTileViews, uint* puTileViews)
	{
		return LtKrnExports.L_GetBitmapMemoryInfo(pBitmap, puMemory, puTileSize, puTotalTiles, puConvTiles, puMaxTileViews, puTileViews);
	}

	internal static int L_SetTempDirectory(char* pszTempDir)
	{
		return LtKrnExports.L_SetTempDirectory(pszTempDir);
	}

	/// <summary>
	/// The directory comes back as UTF-16 text in the caller's buffer, whose capacity is given by
	/// uSize.
	/// </summary>
	internal static int L_GetTempDirectory(char* pszTempDir, uint uSize)
	{
		return LtKrnExports.L_GetTempDirectory(pszTempDir, uSize);
	}

	internal static int L_SetBitmapPalette(_BITMAPHANDLE* pBitmap, HPALETTE__* hPalette)
	{
		return LtKrnExports.L_SetBitmapPalette(pBitmap, hPalette);
	}

	internal static int L_ScrambleBitmap(_BITMAPHANDLE* pBitmap, int nColStart, int nRowStart, int nWidth, int nHeight, uint uKey, uint uFlags)
	{
		return LtKrnExports.L_ScrambleBitmap(pBitmap, nColStart, nRowStart, nWidth, nHeight, uKey, uFlags);
	}

	internal static int L_SetOverlayBitmap(_BITMAPHANDLE* pBitmap, int nIndex, _BITMAPHANDLE* pOverlayBitmap, uint uFlags)
	{
		return LtKrnExports.L_SetOverlayBitmap(pBitmap, nIndex, pOverlayBitmap, uFlags);
	}

	/// <summary>
	/// The Get overlay calls carry a uStructSize argument that the Set calls lack; it is forwarded
	/// untouched along with the caller's structure pointer.
	/// </summary>
	internal static int L_GetOverlayBitmap(_BITMAPHANDLE* pBitmap, int nIndex, _BITMAPHANDLE* pOverlayBitmap, uint uStructSize, uint uFlags)
	{
		return LtKrnExports.L_GetOverlayBitmap(pBitmap, nIndex, pOverlayBitmap, uStructSize, uFlags);
	}

	internal static int L_SetOverlayAttributes(_BITMAPHANDLE* pBitmap, int nIndex, _OVERLAYATTRIBUTES* pOverlayAttributes, uint uFlags)
	{
		return LtKrnExports.L_SetOverlayAttributes(pBitmap, nIndex, pOverlayAttributes, uFlags);
	}

	internal static int L_GetOverlayAttributes(_BITMAPHANDLE* pBitmap, int nIndex, _OVERLAYATTRIBUTES* pOverlayAttributes, uint uStructSize, uint uFlags)
	{
		return LtKrnExports.L_GetOverlayAttributes(pBitmap, nIndex, pOverlayAttributes, uStructSize, uFlags);
	}

	internal static int L_UpdateBitmapOverlayBits(_BITMAPHANDLE* pBitmap, int nIndex, uint uFlags)
	{
		return LtKrnExports.L_UpdateBitmapOverlayBits(pBitmap, nIndex, uFlags);
	}

	/// <summary>
	/// The count arrives through puCount; the int result is the status, not the count.
	/// </summary>
	internal static int L_GetOverlayCount(_BITMAPHANDLE* pBitmap, uint* puCount, uint uFlags)
	{
		return LtKrnExports.L_GetOverlayCount(pBitmap, puCount, uFlags);
	}

	/// <summary>
	/// The export's result is reinterpreted as HDC__*; the handle is passed later to
	/// L_DeleteLeadDC, which takes the same type.
	/// </summary>
	internal static HDC__* L_CreateLeadDC(_BITMAPHANDLE* pBitmap)
	{
		HDC__* ptr;
		ptr = (HDC__*)LtKrnExports.L_CreateLeadDC(pBitmap);
		return ptr;
	}

	internal static int L_DeleteLeadDC(HDC__* hDC)
	{
		return LtKrnExports.L_DeleteLeadDC(hDC);
	}

	/// <summary>
	/// Like the Get overlay calls, this takes uStructSize, whereas L_SetBitmapAlpha does not.
	/// </summary>
	internal static int L_GetBitmapAlpha(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pAlpha, uint uStructSize)
	{
		return LtKrnExports.L_GetBitmapAlpha(pBitmap, pAlpha, uStructSize);
	}

	internal static int L_SetBitmapAlpha(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pAlpha)
	{
		return LtKrnExports.L_SetBitmapAlpha(pBitmap, pAlpha);
	}

	internal static int L_SetBitmapAlphaValues(_BITMAPHANDLE* pBitmap, ushort uAlpha)
	{
		return LtKrnExports.L_SetBitmapAlphaValues(pBitmap, uAlpha);
	}

	/// <summary>
	/// fHorizontal travels as an int rather than a bool, so no marshalling conversion happens
	/// before the native call.
	/// </summary>
	internal static int L_ShearBitmap(_BITMAPHANDLE* pBitmap, int nAngle, int fHorizontal, uint crFill)
	{
		return LtKrnExports.L_ShearBitmap(pBitmap, nAngle, fHorizontal, crFill);
	}

	internal static int L_HasExpired()
	{
		int num;
		num = LtKrnExports.L_HasExpired();
		return num;
	}

	internal static char* L_SkipPath(char* path)
	{
		char* ptr;
		ptr = LtKrnExports.L_SkipPath(path);
		return ptr;
	}

	internal static int L_IsMissingFile(char* apiDllName)
	{
		return LtKrnExports.L_IsMissingFile(apiDllName);
	}

	/// <summary>
	/// Destination coordinates follow the destination pointer and source coordinates follow the
	/// source pointer; the width and height are shared by both areas.
	/// </summary>
	internal static int L_CombineBitmapKrn(_BITMAPHANDLE* pBitmapDst, int nXDst, int nYDst, int nWidth, int nHeight, _BITMAPHANDLE* pBitmapSrc, int nXSrc, int nYSrc, uint uFlags)
	{
		return LtKrnExports.L_CombineBitmapKrn(pBitmapDst, nXDst, nYDst, nWidth, nHeight, pBitmapSrc, nXSrc, nYSrc, uFlags);
	}

	/// <summary>
	/// C# long is 64 bits, so each pointer must address an 8-byte slot.
	/// </summary>
	internal static int L_IntGetMinMaxValGray(_BITMAPHANDLE* pBitmap, long* pMinVal, long* pMaxVal)
	{
		return LtKrnExports.L_IntGetMinMaxValGray(pBitmap, pMinVal, pMaxVal);
	}

	internal static void L_IntShutdown(uint uType)
	{
		LtKrnExports.L_IntShutdown(uType);
	}

	/// <summary>
	/// The export's pointer is reinterpreted as tagHugeMemoryHandle*; the cast changes only its
	/// static type.
	/// </summary>
	internal static tagHugeMemoryHandle* L_AllocHugeMemory(uint uSize)
	{
		tagHugeMemoryHandle* ptr;
		ptr = (tagHugeMemoryHandle*)LtKrnExports.L_AllocHugeMemory(uSize);
		return ptr;
	}

	/// <summary>
	/// From here on, every wrapper forwards to LtDisExports instead of LtKrnExports.
	/// </summary>
	internal static int L_CopyMetaBitmap(_METABITMAP* pDst, _METABITMAP* pSrc)
	{
		return LtDisExports.L_CopyMetaBitmap(pDst, pSrc);
	}

	internal static HMETAFILE__* L_CopyMetafile(HMETAFILE__* hwmf, int bEMF)
	{
		HMETAFILE__* ptr;
		ptr = (HMETAFILE__*)LtDisExports.L_CopyMetafile(hwmf, bEMF);
		return ptr;
	}

	internal static void L_DeleteMetaBitmap(_METABITMAP* pMetaBitmap)
	{
		LtDisExports.L_DeleteMetaBitmap(pMetaBitmap);
	}

	internal static int L_GetMetafileInfo(HMETAFILE__* hMetafile, _METABITMAP* pMetaBitmap)
	{
		return LtDisExports.L_GetMetafileInfo(hMetafile, pMetaBitmap);
	}

	internal static int L_PaintMetaBitmap(HDC__* hDC, _METABITMAP* pMetaBitmap, tagRECT* lprc)
	{
		return LtDisExports.L_PaintMetaBitmap(hDC, pMetaBitmap, lprc);
	}

	/// <summary>
	/// Both results come back through pointers, the bits through ppMetaBits and their size through
	/// pdwMetaBitsSize, leaving the int for the status.
	/// </summary>
	internal static int L_AllocateMetaBitmapBits(_METABITMAP* pMetaBitmap, void** ppMetaBits, uint* pdwMetaBitsSize)
	{
		return LtDisExports.L_AllocateMetaBitmapBits(pMetaBitmap, ppMetaBits, pdwMetaBitsSize);
	}

	internal static int L_LoadMetaBitmap(char* pFile, _METABITMAP* pMetaBitmap)
	{
		return LtDisExports.L_LoadMetaBitmap(pFile, pMetaBitmap);
	}

	internal static int L_ParseMetaBits(byte* pData, uint dwSize, _METABITMAP* pMetaBitmap, int bLoad)
	{
		return LtDisExports.L_ParseMetaBits(pData, dwSize, pMetaBitmap, bLoad);
	}

	/// <summary>
	/// Reverses the usual pattern: the copied region is the return value and the status arrives
	/// through pnRet.
	/// </summary>
	internal static void* L_CopyLeadRgnPtr(void* pRgn, int* pnRet)
	{
		void* ptr;
		ptr = LtDisExports.L_CopyLeadRgnPtr(pRgn, pnRet);
		return ptr;
	}

	internal static int L_CopyBitmapRgn(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, int nXOffset, int nYOffset)
	{
		return LtDisExports.L_CopyBitmapRgn(pBitmapDst, pBitmapSrc, nXOffset, nYOffset);
	}

	internal static int L_IntRotateBitmapRgn(_BITMAPHANDLE* pBitmap, int nOldWidth, int nOldHeight, int nAngle)
	{
		return LtDisExports.L_IntRotateBitmapRgn(pBitmap, nOldWidth, nOldHeight, nAngle);
	}

	internal static int L_FlipBitmapRgn(_BITMAPHANDLE* pBitmap)
	{
		return LtDisExports.L_FlipBitmapRgn(pBitmap);
	}

	internal static int L_ReverseBitmapRgn(_BITMAPHANDLE* pBitmap)
	{
		return LtDisExports.L_ReverseBitmapRgn(pBitmap);
	}

	internal static int L_SizeBitmapRgn(_BITMAPHANDLE* pBitmap, int nWidth, int nHeight)
	{
		return LtDisExports.L_SizeBitmapRgn(pBitmap, nWidth, nHeight);
	}

	/// <summary>
	/// As with L_MoveBitmapListItems, the void** cast keeps the address, so the output reaches the
	/// caller's _LEADRGN* variable.
	/// </summary>
	internal static int L_CopyLeadRgn(_LEADRGN** ppRgnOut, _LEADRGN* pRgn)
	{
		return LtDisExports.L_CopyLeadRgn((void**)ppRgnOut, pRgn);
	}

	internal static int L_SetBitmapRgn(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, _LEADRGN* pRgn, uint uCombineMode)
	{
		return LtDisExports.L_SetBitmapRgn(pBitmap, pXForm, pRgn, uCombineMode);
	}

	internal static int L_OffsetLeadRgn(_LEADRGN* pRgn, int dx, int dy)
	{
		return LtDisExports.L_OffsetLeadRgn(pRgn, dx, dy);
	}

	internal static int L_IntShearBitmapRgn(_BITMAPHANDLE* pBitmap, int nAngle)
	{
		return LtDisExports.L_IntShearBitmapRgn(pBitmap, nAngle);
	}

	internal static int L_IntSetBitmapRgnColor(_BITMAPHANDLE* pBitmap, uint crColor, uint uCombineMode)
	{
		return LtDisExports.L_IntSetBitmapRgnColor(pBitmap, crColor, uCombineMode);
	}

	internal static int L_IntSetBitmapRgnMagicWand(_BITMAPHANDLE* pBitmap, int x, int y, uint crBorderColor, uint crLowerTolerance, uint crUpperTolerance, uint uCombineMode, int bBorderValid)
	{
		return LtDisExports.L_IntSetBitmapRgnMagicWand(pBitmap, x, y, crBorderColor, crLowerTolerance, crUpperTolerance, uCombineMode, bBorderValid);
	}

	internal static int L_IntSetBitmapRgnRect(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, tagRECT* pRect, uint uCombineMode)
	{
		return LtDisExports.L_IntSetBitmapRgnRect(pBitmap, pXForm, pRect, uCombineMode);
	}

	internal static int L_FlipLeadRgn(_LEADRGN* pRgn, int nHeight)
	{
		return LtDisExports.L_FlipLeadRgn(pRgn, nHeight);
	}

	internal static int L_RotateLeadRgn(_LEADRGN* pRgn, int nSrcWidth, int nSrcHeight, int nDestWidth, int nDestHeight, int nAngle)
	{
		return LtDisExports.L_RotateLeadRgn(pRgn, nSrcWidth, nSrcHeight, nDestWidth, nDestHeight, nAngle);
	}

	internal static int L_FrameBitmapRgn2(HDC__* hDC, HRGN__* hRgn, tagRECT* prcRgnBox, uint uType)
	{
		return LtDisExports.L_FrameBitmapRgn2(hDC, hRgn, prcRgnBox, uType);
	}

	internal static void L_GetDitherFlags(HDC__* hDC, _BITMAPHANDLE* pBitmap, int* pBitsPixel, int* pFlags)
	{
		LtDisExports.L_GetDitherFlags(hDC, pBitmap, pBitsPixel, pFlags);
	}

	/// <summary>
	/// The region handle comes back through phRgn after a void** cast, and pfCopy receives an extra
	/// int flag from the native side; L_GetResizedRgnHandle follows the same pattern.
	/// </summary>
	internal static int L_IntGetBitmapRgnHandle(_BITMAPHANDLE* pBitmap, _RGNXFORM* pXForm, HRGN__** phRgn, int* pfCopy)
	{
		return LtDisExports.L_IntGetBitmapRgnHandle(pBitmap, pXForm, (void**)phRgn, pfCopy);
	}

	/// <summary>
	/// L_ChangeToMetafile has the same signature and the same cast of its result to HMETAFILE__*.
	/// </summary>
	internal static HMETAFILE__* L_ConvertToMetafile(_BITMAPHANDLE* pBitmap, int bEnhanced)
	{
		HMETAFILE__* ptr;
		ptr = (HMETAFILE__*)LtDisExports.L_ConvertToMetafile(pBitmap, bEnhanced);
		return ptr;
	}

	internal static int L_ConvertFromMetafile(_BITMAPHANDLE* pBitmap, uint uStructSize, HMETAFILE__* hWmf, uint uWidth, uint uHeight)
	{
		return LtDisExports.L_ConvertFromMetafile(pBitmap, uStructSize, hWmf, uWidth, uHeight);
	}

	internal static HMETAFILE__* L_ChangeToMetafile(_BITMAPHANDLE* pBitmap, int bEnhanced)
	{
		HMETAFILE__* ptr;
		ptr = (HMETAFILE__*)LtDisExports.L_ChangeToMetafile(pBitmap, bEnhanced);
		return ptr;
	}

	internal static int L_ChangeFromMetafile(_BITMAPHANDLE* pBitmap, uint uStructSize, HMETAFILE__* hWmf, uint uWidth, uint uHeight)
	{
		return LtDisExports.L_ChangeFromMetafile(pBitmap, uStructSize, hWmf, uWidth, uHeight);
	}

	internal static int L_GetResizedRgnHandle(_BITMAPHANDLE* pBitmap, tagRECT* pSrc, tagRECT* pDst, HRGN__** phRgn, int* pfCopy)
	{
		return LtDisExports.L_GetResizedRgnHandle(pBitmap, pSrc, pDst, (void**)phRgn, pfCopy);
	}

	internal static int L_DIBToLead(_BITMAPHANDLE* pBitmap, uint uStructSize, void* hDIB)
	{
		return LtDisExports.L_DIBToLead(pBitmap, uStructSize, hDIB);
	}

	internal static int L_AppendPlayback(HPLAYBACK__* hPlayback, _BITMAPHANDLE* pBitmap)
	{
		return LtDisExports.L_AppendPlayback(hPlayback, pBitmap);
	}

	internal static int L_CancelPlaybackWait(HPLAYBACK__* hPlayback)
	{
		return LtDisExports.L_CancelPlaybackWait(hPlayback);
	}

	internal static int L_ChangeFromDDB(HDC__* hDC, _BITMAPHANDLE* pBitmap, uint uStructSize, HBITMAP__* hBitmap, HPALETTE__* hPalette)
	{
		return LtDisExports.L_ChangeFromDDB(hDC, pBitmap, uStructSize, hBitmap, hPalette);
	}

	/// <summary>
	/// The export's result is reinterpreted as an HBITMAP__*, as in L_ConvertToDDB below.
	/// </summary>
	internal static HBITMAP__* L_ChangeToDDB(HDC__* hDC, _BITMAPHANDLE* pBitmap)
	{
		HBITMAP__* ptr;
		ptr = (HBITMAP__*)LtDisExports.L_ChangeToDDB(hDC, pBitmap);
		return ptr;
	}

	internal static int L_ClearPlaybackUpdateRect(HPLAYBACK__* hPlayback)
	{
		return LtDisExports.L_ClearPlaybackUpdateRect(hPlayback);
	}

	/// <summary>
	/// Takes no arguments, so the answer arrives entirely in the return value.
	/// </summary>
	internal static int L_ClipboardReady()
	{
		return LtDisExports.L_ClipboardReady();
	}

	internal static int L_ConvertColorSpace(byte* pBufferSrc, byte* pBufferDst, int nWidth, int nFormatSrc, int nFormatDst)
	{
		return LtDisExports.L_ConvertColorSpace(pBufferSrc, pBufferDst, nWidth, nFormatSrc, nFormatDst);
	}

	internal static int L_ConvertFromDDB(HDC__* hDC, _BITMAPHANDLE* pBitmap, uint uStructSize, HBITMAP__* hBitmap, HPALETTE__* hPalette)
	{
		return LtDisExports.L_ConvertFromDDB(hDC, pBitmap, uStructSize, hBitmap, hPalette);
	}

	internal static HBITMAP__* L_ConvertToDDB(HDC__* hDC, _BITMAPHANDLE* pBitmap)
	{
		HBITMAP__* ptr;
		ptr = (HBITMAP__*)LtDisExports.L_ConvertToDDB(hDC, pBitmap);
		return ptr;
	}

	internal static int L_CopyFromClipboard(HWND__* hWnd, _BITMAPHANDLE* pBitmap, uint uStructSize)
	{
		return LtDisExports.L_CopyFromClipboard(hWnd, pBitmap, uStructSize);
	}

	internal static int L_CopyToClipboard(HWND__* hWnd, _BITMAPHANDLE* pBitmap, uint uFlags)
	{
		return LtDisExports.L_CopyToClipboard(hWnd, pBitmap, uFlags);
	}

	internal static HPALETTE__* L_CreatePaintPalette(HDC__* hDC, _BITMAPHANDLE* pBitmap)
	{
		HPALETTE__* ptr;
		ptr = (HPALETTE__*)LtDisExports.L_CreatePaintPalette(hDC, pBitmap);
		return ptr;
	}

	/// <summary>
	/// The playback handle is written through phPlayback after a void** cast; the other playback
	/// wrappers take that handle by value.
	/// </summary>
	internal static int L_CreatePlayback(HPLAYBACK__** phPlayback, _BITMAPHANDLE* pBitmap, HBITMAPLIST__* hList)
	{
		return LtDisExports.L_CreatePlayback((void**)phPlayback, pBitmap, hList);
	}

	/// <summary>
	/// Hands a bitmap list back through phList, again via a void** cast, so the caller's
	/// HBITMAPLIST__* variable receives it.
	/// </summary>
	internal static int L_DestroyPlayback(HPLAYBACK__* hPlayback, HBITMAPLIST__** phList)
	{
		return LtDisExports.L_DestroyPlayback(hPlayback, (void**)phList);
	}

	internal static uint L_GetDisplayMode()
	{
		return LtDisExports.L_GetDisplayMode();
	}

	/// <summary>
	/// These paint getters take only the bitmap and have no out pointer, so whatever they report
	/// must arrive in the return value, as int or uint.
	/// </summary>
	internal static int L_GetPaintContrast(_BITMAPHANDLE* pBitmap)
	{
		return LtDisExports.L_GetPaintContrast(pBitmap);
	}

	internal static uint L_GetPaintGamma(_BITMAPHANDLE* pBitmap)
	{
		return LtDisExports.L_GetPaintGamma(pBitmap);
	}

	internal static int L_GetPaintIntensity(_BITMAPHANDLE* pBitmap)
	{
		return LtDisExports.L_GetPaintIntensity(pBitmap);
	}
}
