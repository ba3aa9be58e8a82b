/*
 * Exposes a flat set of internal static methods on Module1, each of which passes its arguments
 * unchanged and in the same order to the member of the same name on LtKrnExports, then returns
 * that member's result, or nothing for the void ones. No state is kept here and no method calls
 * another, so any ordering between calls, such as opening a handle before closing it or creating a
 * list before destroying it, rests entirely with the callers. Most methods take raw pointers and
 * are marked unsafe, so callers must keep the addressed memory fixed and valid for the whole of
 * each call. Integer results are returned as they arrive; nothing in this layer checks them or
 * throws.
 */
using System;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.Forms;
using Leadtools.Forms.Ocr;
using Leadtools.Forms.DocumentWriters;
using Leadtools.Forms.Ocr.Professional;
using Leadtools.ImageProcessing.Core;
using Leadtools.Internal;

internal partial class Module1
{
    #region Methods

    #region L_OsRead01

    /// <summary>
    /// No length check happens in this layer; nSize reaches the export exactly as given, and the
    /// uint the export returns comes straight back without being compared with nSize.
    /// </summary>
    internal static unsafe uint L_OsRead(L_HFILE__* fd, byte* pBuffer, uint nSize, void * pUserData)
    {
        return LtKrnExports.L_OsRead(fd, pBuffer, nSize, pUserData);
    }

    #endregion L_OsRead01

    #region L_OsReadBig02

    /// <summary>
    /// Same argument order and result type as L_OsRead but routed to its own export; nSize is still
    /// a 32-bit uint, so one call can name at most 4294967295 bytes.
    /// </summary>
    internal static unsafe uint L_OsReadBig(L_HFILE__* fd, byte* pBuffer, uint nSize, void * pUserData)
    {
        return LtKrnExports.L_OsReadBig(fd, pBuffer, nSize, pUserData);
    }

    #endregion L_OsReadBig02

    #region L_OsSeek03

    /// <summary>
    /// pos is a signed 32-bit int, so offsets expressible through this signature run from
    /// -2147483648 to 2147483647; origin is forwarded as a plain int with no validation.
    /// </summary>
    internal static unsafe int L_OsSeek(L_HFILE__* fd, int pos, int origin, void * pUserData)
    {
        return LtKrnExports.L_OsSeek(fd, pos, origin, pUserData);
    }

    #endregion L_OsSeek03

    #region L_OsWrite04

    /// <summary>
    /// Mirrors L_OsRead's signature; the uint the export returns is handed back as is, and nothing
    /// here compares it with nSize.
    /// </summary>
    internal static unsafe uint L_OsWrite(L_HFILE__* fd, byte* pBuffer, uint nSize, void * pUserData)
    {
        return LtKrnExports.L_OsWrite(fd, pBuffer, nSize, pUserData);
    }

    #endregion L_OsWrite04

    #region L_OsWriteBig05

    /// <summary>
    /// Same parameters as L_OsWrite, sent to the Big export; the size remains a 32-bit uint.
    /// </summary>
    internal static unsafe uint L_OsWriteBig(L_HFILE__* fd, byte* pBuffer, uint nSize, void * pUserData)
    {
        return LtKrnExports.L_OsWriteBig(fd, pBuffer, nSize, pUserData);
    }

    #endregion L_OsWriteBig05

    #region L_PutBitmapRowSegments06

    /// <summary>
    /// pSegments and uSegmentCount travel as a pair and the count is not checked against the array
    /// here; fPreserveAlpha is an int flag forwarded without any conversion to or from bool.
    /// </summary>
    internal static unsafe int L_PutBitmapRowSegments(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, int nCol, uint* pSegments, uint uSegmentCount, int fPreserveAlpha)
    {
        return LtKrnExports.L_PutBitmapRowSegments(pBitmap, pBuffer, nRow, nCol, pSegments, uSegmentCount, fPreserveAlpha);
    }

    #endregion L_PutBitmapRowSegments06

    #region L_RedirectedClose07

    /// <summary>
    /// Takes only the handle, unlike the L_Os methods above, which also carry pUserData; the int
    /// result comes back unchanged.
    /// </summary>
    internal static unsafe int L_RedirectedClose(L_HFILE__* fd)
    {
        return LtKrnExports.L_RedirectedClose(fd);
    }

    #endregion L_RedirectedClose07

    #region L_RedirectedOpen08

    /// <summary>
    /// pFile is a raw char pointer, so a managed string must be pinned, for example with a fixed
    /// statement, before its address is passed; mode and share go through as plain ints.
    /// </summary>
    internal static unsafe L_HFILE__* L_RedirectedOpen(char* pFile, int mode, int share)
    {
        // The cast only retypes the address the export returns as L_HFILE__*; no value changes,
        // and a null result stays null.
        return (L_HFILE__*)(LtKrnExports.L_RedirectedOpen(pFile, mode, share));
    }

    #endregion L_RedirectedOpen08

    #region L_RedirectedRead09

    /// <summary>
    /// The L_Redirected read, seek and write methods match their L_Os counterparts minus pUserData,
    /// each forwarding to its own export with the handle passed first.
    /// </summary>
    internal static unsafe uint L_RedirectedRead(L_HFILE__* fd, byte* pBuffer, uint nSize)
    {
        return LtKrnExports.L_RedirectedRead(fd, pBuffer, nSize);
    }

    #endregion L_RedirectedRead09

    #region L_RedirectedReadBig010

    /// <summary>
    /// Same shape as L_RedirectedRead; despite the Big suffix nSize stays a 32-bit uint.
    /// </summary>
    internal static unsafe uint L_RedirectedReadBig(L_HFILE__* fd, byte* pBuffer, uint nSize)
    {
        return LtKrnExports.L_RedirectedReadBig(fd, pBuffer, nSize);
    }

    #endregion L_RedirectedReadBig010

    #region L_RedirectedSeek011

    /// <summary>
    /// Like L_OsSeek without user data; pos is signed and origin passes through unchecked.
    /// </summary>
    internal static unsafe int L_RedirectedSeek(L_HFILE__* fd, int pos, int origin)
    {
        return LtKrnExports.L_RedirectedSeek(fd, pos, origin);
    }

    #endregion L_RedirectedSeek011

    #region L_RedirectedWrite012

    /// <summary>
    /// Same parameters as L_RedirectedRead; the returned count is not compared with nSize here.
    /// </summary>
    internal static unsafe uint L_RedirectedWrite(L_HFILE__* fd, byte* pBuffer, uint nSize)
    {
        return LtKrnExports.L_RedirectedWrite(fd, pBuffer, nSize);
    }

    #endregion L_RedirectedWrite012

    #region L_RedirectedWriteBig013

    /// <summary>
    /// Same parameters as L_RedirectedWrite, sent to the Big export.
    /// </summary>
    internal static unsafe uint L_RedirectedWriteBig(L_HFILE__* fd, byte* pBuffer, uint nSize)
    {
        return LtKrnExports.L_RedirectedWriteBig(fd, pBuffer, nSize);
    }

    #endregion L_RedirectedWriteBig013

    #region L_CopyFile014

    /// <summary>
    /// Both paths are char pointers that must stay pinned during the call; bFailIfExists is an int
    /// rather than bool, so the caller chooses the exact numeric value the export receives.
    /// </summary>
    internal static unsafe int L_CopyFile(char* pExistingFile, char* pNewFile, int bFailIfExists)
    {
        return LtKrnExports.L_CopyFile(pExistingFile, pNewFile, bFailIfExists);
    }

    #endregion L_CopyFile014

    #region L_OsGetLastError015

    /// <summary>
    /// Takes no pointer and so is not marked unsafe; nDefaultError goes to the export and whatever
    /// int it returns comes straight back.
    /// </summary>
    internal static int L_OsGetLastError(int nDefaultError)
    {
        return LtKrnExports.L_OsGetLastError(nDefaultError);
    }

    #endregion L_OsGetLastError015

    #region L_ResampleBitmap016

    /// <summary>
    /// nWidth and nHeight are signed ints forwarded as given, so zero or negative sizes reach the
    /// export unfiltered.
    /// </summary>
    internal static unsafe int L_ResampleBitmap(_BITMAPHANDLE* pBitmap, int nWidth, int nHeight)
    {
        return LtKrnExports.L_ResampleBitmap(pBitmap, nWidth, nHeight);
    }

    #endregion L_ResampleBitmap016

    #region L_ResampleBitmapInt017

    /// <summary>
    /// Takes a second bitmap pointer and uStructSize instead of target dimensions; uStructSize is
    /// not computed here, so callers must supply it themselves.
    /// </summary>
    internal static unsafe int L_ResampleBitmapInt(_BITMAPHANDLE* pBitmap, _BITMAPHANDLE* pNewBitmap, uint uStructSize)
    {
        return LtKrnExports.L_ResampleBitmapInt(pBitmap, pNewBitmap, uStructSize);
    }

    #endregion L_ResampleBitmapInt017

    #region L_BicubicResampleBitmap018

    /// <summary>
    /// Same parameter list as L_ResampleBitmap, routed to the bicubic export.
    /// </summary>
    internal static unsafe int L_BicubicResampleBitmap(_BITMAPHANDLE * pBitmap, int nWidth, int nHeight)
    {
        return LtKrnExports.L_BicubicResampleBitmap(pBitmap, nWidth, nHeight);
    }

    #endregion L_BicubicResampleBitmap018

    #region L_BicubicResampleBitmapInt019

    /// <summary>
    /// Same parameter list as L_ResampleBitmapInt, routed to the bicubic export; uStructSize again
    /// comes only from the caller.
    /// </summary>
    internal static unsafe int L_BicubicResampleBitmapInt(_BITMAPHANDLE * pBitmap, _BITMAPHANDLE * pNewBitmap, uint uStructSize)
    {
        return LtKrnExports.L_BicubicResampleBitmapInt(pBitmap, pNewBitmap, uStructSize);
    }

    #endregion L_BicubicResampleBitmapInt019

    #region L_RotateBuffer90_020

    /// <summary>
    /// Width, height and bit depth are unsigned, so a negative value needs an explicit cast, and
    /// (uint)-1 would arrive as 4294967295; fClockwise is an int flag, not a bool.
    /// </summary>
    internal static unsafe int L_RotateBuffer90(byte* pSrcBuffer, byte* pDstBuffer, int fClockwise, uint uWidth, uint uHeight, uint uBitsPerPixel)
    {
        return LtKrnExports.L_RotateBuffer90(pSrcBuffer, pDstBuffer, fClockwise, uWidth, uHeight, uBitsPerPixel);
    }

    #endregion L_RotateBuffer90_020

    #region L_RotateBuffer180_021

    /// <summary>
    /// Same as L_RotateBuffer90 without the direction flag; source and destination are separate
    /// pointers, both supplied by the caller.
    /// </summary>
    internal static unsafe int L_RotateBuffer180(byte* pSrcBuffer, byte* pDstBuffer, uint uWidth, uint uHeight, uint uBitsPerPixel)
    {
        return LtKrnExports.L_RotateBuffer180(pSrcBuffer, pDstBuffer, uWidth, uHeight, uBitsPerPixel);
    }

    #endregion L_RotateBuffer180_021

    #region L_TrimBitmapHeap022

    /// <summary>
    /// Forwards the bitmap pointer alone and returns the export's int unchanged.
    /// </summary>
    internal static unsafe int L_TrimBitmapHeap(_BITMAPHANDLE * pBitmap)
    {
        return LtKrnExports.L_TrimBitmapHeap(pBitmap);
    }

    #endregion L_TrimBitmapHeap022

    #region L_SetDefaultXResolution023

    /// <summary>
    /// Not unsafe: an int goes in and an int comes back with no conversion.
    /// </summary>
    internal static int L_SetDefaultXResolution(int nXResolution)
    {
        return LtKrnExports.L_SetDefaultXResolution(nXResolution);
    }

    #endregion L_SetDefaultXResolution023

    #region L_SetDefaultYResolution024

    /// <summary>
    /// Counterpart of L_SetDefaultXResolution for the Y value, with the same plain int in and out.
    /// </summary>
    internal static int L_SetDefaultYResolution(int nYResolution)
    {
        return LtKrnExports.L_SetDefaultYResolution(nYResolution);
    }

    #endregion L_SetDefaultYResolution024

    #region L_SetPaletteEntries025

    /// <summary>
    /// uStart and uColors are unsigned and not checked against the pPalette array, so keeping their
    /// span within that array is the caller's job.
    /// </summary>
    internal static unsafe uint L_SetPaletteEntries(HPALETTE__* hPalette, uint uStart, uint uColors, tagRGBQUAD* pPalette)
    {
        return LtKrnExports.L_SetPaletteEntries(hPalette, uStart, uColors, pPalette);
    }

    #endregion L_SetPaletteEntries025

    #region L_SinValue026

    /// <summary>
    /// Plain int in, int out; nothing here converts the angle or scales the result.
    /// </summary>
    internal static int L_SinValue(int nAngle)
    {
        return LtKrnExports.L_SinValue(nAngle);
    }

    #endregion L_SinValue026

    #region L_SQRT027

    /// <summary>
    /// uint in, uint out with no conversion, so any value from 0 to 4294967295 can be passed.
    /// </summary>
    internal static uint L_SQRT(uint ulValue)
    {
        return LtKrnExports.L_SQRT(ulValue);
    }

    #endregion L_SQRT027

    #region L_StartDitheringExt028

    /// <summary>
    /// Five arguments forwarded in order; pMatchTable is a uint pointer the caller provides, and
    /// uColors is not checked against pPalette.
    /// </summary>
    internal static unsafe int L_StartDitheringExt(_BITMAPHANDLE * pBitmap, tagRGBQUAD * pPalette, uint uColors, int nBitsPerPixel, uint * pMatchTable)
    {
        return LtKrnExports.L_StartDitheringExt(pBitmap, pPalette, uColors, nBitsPerPixel, pMatchTable);
    }

    #endregion L_StartDitheringExt028

    #region L_UnlockBitmap029

    /// <summary>
    /// Returns nothing, so no status from the export is visible to the caller through this method;
    /// fLocked is an int flag.
    /// </summary>
    internal static unsafe void L_UnlockBitmap(_BITMAPHANDLE* pBitmap, int fLocked)
    {
        LtKrnExports.L_UnlockBitmap(pBitmap, fLocked);
    }

    #endregion L_UnlockBitmap029

    #region L_ReverseGetResizedScanLine030

    /// <summary>
    /// Eleven arguments pass through in declared order; x0, xS, xr0 and xrS are all ints, so
    /// swapping two of them at a call site would still compile and silently change what the export
    /// receives.
    /// </summary>
    internal static unsafe void L_ReverseGetResizedScanLine(int BitsPerPixel, uint uOutBytes, int x0, int xS, int xr0, int xrS, byte* pSrc, byte* pDest, int nDestPixelsNeeded, int nDestWidth, int fxEnlarge)
    {
        LtKrnExports.L_ReverseGetResizedScanLine(BitsPerPixel, uOutBytes, x0, xS, xr0, xrS, pSrc, pDest, nDestPixelsNeeded, nDestWidth, fxEnlarge);
    }

    #endregion L_ReverseGetResizedScanLine030

    #region L_GetResizedScanLine031

    /// <summary>
    /// Same signature as L_ReverseGetResizedScanLine with the source named pIn, forwarded to its
    /// own export; the same care over the four int offsets applies.
    /// </summary>
    internal static unsafe void L_GetResizedScanLine(int BitsPerPixel, uint uOutBytes, int x0, int xS, int xr0, int xrS, byte* pIn, byte* pDest, int nDestPixelsNeeded, int nDestWidth, int fxEnlarge)
    {
        LtKrnExports.L_GetResizedScanLine(BitsPerPixel, uOutBytes, x0, xS, xr0, xrS, pIn, pDest, nDestPixelsNeeded, nDestWidth, fxEnlarge);
    }

    #endregion L_GetResizedScanLine031

    #region L_IsGrayScalePalette032

    /// <summary>
    /// nColors is unsigned and not checked against the palette array before forwarding.
    /// </summary>
    internal static unsafe int L_IsGrayScalePalette(tagRGBQUAD * pPalette, uint nColors)
    {
        return LtKrnExports.L_IsGrayScalePalette(pPalette, nColors);
    }

    #endregion L_IsGrayScalePalette032

    #region L_RotateBitmap90_033

    /// <summary>
    /// nStatusStart and nStatusStop are forwarded as plain ints alongside the int direction flag;
    /// nothing here validates their relation.
    /// </summary>
    internal static unsafe int L_RotateBitmap90(_BITMAPHANDLE * pBitmap, int fClockwise, int nStatusStart, int nStatusStop)
    {
        return LtKrnExports.L_RotateBitmap90(pBitmap, fClockwise, nStatusStart, nStatusStop);
    }

    #endregion L_RotateBitmap90_033

    #region L_GetDefaultDithering034

    /// <summary>
    /// Takes no arguments and returns the export's uint unchanged, without caching it.
    /// </summary>
    internal static uint L_GetDefaultDithering()
    {
        return LtKrnExports.L_GetDefaultDithering();
    }

    #endregion L_GetDefaultDithering034

    #region L_StartRedirectToBuffer035

    /// <summary>
    /// ppHandle and phFile are pointers to pointer slots the caller owns, so the export can write
    /// handles back through them.
    /// </summary>
    internal static unsafe int L_StartRedirectToBuffer(void ** ppHandle, L_HFILE__ ** phFile, uint uFlags, byte * pBuffer, uint dwBufferSize)
    {
        // C# converts only single-level pointers implicitly to void*, so a pointer-to-pointer such
        // as phFile needs this explicit cast; the address itself is unchanged.
        return LtKrnExports.L_StartRedirectToBuffer(ppHandle, (void**)phFile, uFlags, pBuffer, dwBufferSize);
    }

    #endregion L_StartRedirectToBuffer035

    #region L_StopRedirectToBuffer036

    /// <summary>
    /// ppBuffer and pBufferSize are caller-owned slots passed by address, letting the export write
    /// a buffer pointer and size back.
    /// </summary>
    internal static unsafe int L_StopRedirectToBuffer(void * pvData, byte** ppBuffer, uint * pBufferSize)
    {
        return LtKrnExports.L_StopRedirectToBuffer(pvData, ppBuffer, pBufferSize);
    }

    #endregion L_StopRedirectToBuffer036

    #region L_UpdateBitmapSize037

    /// <summary>
    /// Forwards the bitmap pointer only and returns the int unchanged.
    /// </summary>
    internal static unsafe int L_UpdateBitmapSize(_BITMAPHANDLE * pBitmap)
    {
        return LtKrnExports.L_UpdateBitmapSize(pBitmap);
    }

    #endregion L_UpdateBitmapSize037

    #region L_CreateBitmapListOptPal038

    /// <summary>
    /// puColors, ppMatchTable and pbGenerated are all addresses of caller variables, so the export
    /// can write results into each of them.
    /// </summary>
    internal static unsafe int L_CreateBitmapListOptPal(HBITMAPLIST__* hList, tagRGBQUAD * pPalette, uint * puColors, uint** ppMatchTable, int * pbGenerated)
    {
        return LtKrnExports.L_CreateBitmapListOptPal(hList, pPalette, puColors, ppMatchTable, pbGenerated);
    }

    #endregion L_CreateBitmapListOptPal038

    #region L_TlsAlloc039

    /// <summary>
    /// L_TlsAlloc, L_TlsSetValue, L_TlsGetValue and L_TlsFree share the uint index type; none of
    /// them keeps a record of issued indexes here.
    /// </summary>
    internal static uint L_TlsAlloc()
    {
        return LtKrnExports.L_TlsAlloc();
    }

    #endregion L_TlsAlloc039

    #region L_TlsSetValue040

    /// <summary>
    /// pValue is passed by address only; this method holds no reference to it after returning.
    /// </summary>
    internal static unsafe int L_TlsSetValue(uint dwIndex, void* pValue)
    {
        return LtKrnExports.L_TlsSetValue(dwIndex, pValue);
    }

    #endregion L_TlsSetValue040

    #region L_TlsGetValue041

    /// <summary>
    /// The void* from the export is returned as is, with no cast or null check.
    /// </summary>
    internal static unsafe void* L_TlsGetValue(uint dwIndex)
    {
        return LtKrnExports.L_TlsGetValue(dwIndex);
    }

    #endregion L_TlsGetValue041

    #region L_TlsFree042

    /// <summary>
    /// Not unsafe, since only the uint index is passed.
    /// </summary>
    internal static int L_TlsFree(uint dwIndex)
    {
        return LtKrnExports.L_TlsFree(dwIndex);
    }

    #endregion L_TlsFree042

    #region L_DeleteLeadRgn043

    /// <summary>
    /// The region is an untyped void pointer, so the compiler cannot check what the caller hands
    /// in.
    /// </summary>
    internal static unsafe int L_DeleteLeadRgn(void * pRgn)
    {
        return LtKrnExports.L_DeleteLeadRgn(pRgn);
    }

    #endregion L_DeleteLeadRgn043

    #region L_KrnSizeBitmapRgn044

    /// <summary>
    /// Signed width and height are forwarded unchanged, like L_ResampleBitmap.
    /// </summary>
    internal static unsafe int L_KrnSizeBitmapRgn(_BITMAPHANDLE * pBitmap, int nWidth, int nHeight)
    {
        return LtKrnExports.L_KrnSizeBitmapRgn(pBitmap, nWidth, nHeight);
    }

    #endregion L_KrnSizeBitmapRgn044

    #region L_GetDisDispatch045

    /// <summary>
    /// pDispatchPtr is untyped; the int result is returned unchanged.
    /// </summary>
    internal static unsafe int L_GetDisDispatch(void * pDispatchPtr)
    {
        return LtKrnExports.L_GetDisDispatch(pDispatchPtr);
    }

    #endregion L_GetDisDispatch045

    #region L_SetDisDispatch046

    /// <summary>
    /// Same signature as L_GetDisDispatch, routed to the setter export.
    /// </summary>
    internal static unsafe int L_SetDisDispatch(void * pDispatchPtr)
    {
        return LtKrnExports.L_SetDisDispatch(pDispatchPtr);
    }

    #endregion L_SetDisDispatch046

    #region L_ResetDisDispatch047

    /// <summary>
    /// No arguments and no result, so the caller gets no status back.
    /// </summary>
    internal static void L_ResetDisDispatch()
    {
        LtKrnExports.L_ResetDisDispatch();
    }

    #endregion L_ResetDisDispatch047

    #region L_SetRowAlphaValues048

    /// <summary>
    /// uAlpha is a ushort, so only values from 0 to 65535 fit; uBytesPerLine is not checked against
    /// pRow.
    /// </summary>
    internal static unsafe void L_SetRowAlphaValues(int nBitsPerPixel, byte* pRow, uint uBytesPerLine, ushort uAlpha)
    {
        LtKrnExports.L_SetRowAlphaValues(nBitsPerPixel, pRow, uBytesPerLine, uAlpha);
    }

    #endregion L_SetRowAlphaValues048

    #region L_AccessBitmap049

    /// <summary>
    /// Void, so nothing is reported back to the caller.
    /// </summary>
    internal static unsafe void L_AccessBitmap(_BITMAPHANDLE* pBitmap)
    {
        LtKrnExports.L_AccessBitmap(pBitmap);
    }

    #endregion L_AccessBitmap049

    #region L_AllocateBitmap050

    /// <summary>
    /// uMemory is forwarded as an unsigned value without interpretation.
    /// </summary>
    internal static unsafe int L_AllocateBitmap(_BITMAPHANDLE * pBitmap, uint uMemory)
    {
        return LtKrnExports.L_AllocateBitmap(pBitmap, uMemory);
    }

    #endregion L_AllocateBitmap050

    #region L_ChangeBitmapHeight051

    /// <summary>
    /// nHeight is signed and forwarded unchecked.
    /// </summary>
    internal static unsafe int L_ChangeBitmapHeight(_BITMAPHANDLE* pBitmap, int nHeight)
    {
        return LtKrnExports.L_ChangeBitmapHeight(pBitmap, nHeight);
    }

    #endregion L_ChangeBitmapHeight051

    #region L_ChangeBitmapViewPerspective052

    /// <summary>
    /// ViewPerspective is a plain int, so any value compiles; uStructSize comes from the caller.
    /// </summary>
    internal static unsafe int L_ChangeBitmapViewPerspective(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap, uint uStructSize, int ViewPerspective)
    {
        return LtKrnExports.L_ChangeBitmapViewPerspective(pDstBitmap, pSrcBitmap, uStructSize, ViewPerspective);
    }

    #endregion L_ChangeBitmapViewPerspective052

    #region L_ChangeFromDIB053

    /// <summary>
    /// hDIB is untyped, so the compiler cannot check what kind of handle is supplied.
    /// </summary>
    internal static unsafe int L_ChangeFromDIB(_BITMAPHANDLE* pBitmap, uint uStructSize, void* hDIB)
    {
        return LtKrnExports.L_ChangeFromDIB(pBitmap, uStructSize, hDIB);
    }

    #endregion L_ChangeFromDIB053

    #region L_ChangeToDIB054

    /// <summary>
    /// Returns the export's void* unchanged; ownership of what it addresses is not tracked here.
    /// </summary>
    internal static unsafe void* L_ChangeToDIB(_BITMAPHANDLE* pBitmap, uint uType)
    {
        return LtKrnExports.L_ChangeToDIB(pBitmap, uType);
    }

    #endregion L_ChangeToDIB054

    #region L_ClearBitmap055

    /// <summary>
    /// Forwards the bitmap pointer only.
    /// </summary>
    internal static unsafe int L_ClearBitmap(_BITMAPHANDLE* pBitmap)
    {
        return LtKrnExports.L_ClearBitmap(pBitmap);
    }

    #endregion L_ClearBitmap055

    #region L_ClearNegativePixels056

    /// <summary>
    /// Forwards the bitmap pointer only and returns the int unchanged.
    /// </summary>
    internal static unsafe int L_ClearNegativePixels(_BITMAPHANDLE * pBitmap)
    {
        return LtKrnExports.L_ClearNegativePixels(pBitmap);
    }

    #endregion L_ClearNegativePixels056

    #region L_ColorResBitmapList057

    /// <summary>
    /// Receives both a palette array pointer and a palette handle and forwards both as given,
    /// including either one being null.
    /// </summary>
    internal static unsafe int L_ColorResBitmapList(HBITMAPLIST__* hList, int nBitsPerPixel, uint uFlags, tagRGBQUAD* pPalette, HPALETTE__* hPalette, uint uColors)
    {
        return LtKrnExports.L_ColorResBitmapList(hList, nBitsPerPixel, uFlags, pPalette, hPalette, uColors);
    }

    #endregion L_ColorResBitmapList057

    #region L_CompressRow058

    /// <summary>
    /// nCol is an int here, while L_ExpandRow takes a uint nCol; the difference matters when
    /// passing negative values.
    /// </summary>
    internal static unsafe int L_CompressRow(ushort* pRunBuffer, byte* pBuffer, int nCol, int nWidth)
    {
        return LtKrnExports.L_CompressRow(pRunBuffer, pBuffer, nCol, nWidth);
    }

    #endregion L_CompressRow058

    #region L_CompressRows059

    /// <summary>
    /// UInt16* and ushort* are the same type in C#, so run buffers used with L_CompressRow also fit
    /// here at the type level.
    /// </summary>
    internal static unsafe int L_CompressRows(UInt16 * pRunBuffer, byte * pBuffer, uint nWidth, uint nRows)
    {
        return LtKrnExports.L_CompressRows(pRunBuffer, pBuffer, nWidth, nRows);
    }

    #endregion L_CompressRows059

    #region L_ConvertBuffer060

    /// <summary>
    /// Eight arguments forwarded in order; nWidth is not checked against the size of pBuffer.
    /// </summary>
    internal static unsafe int L_ConvertBuffer(byte* pBuffer, int nWidth, int nBitsPerPixelSrc, int nBitsPerPixelDst, int nOrderSrc, int nOrderDst, tagRGBQUAD* pPaletteSrc, tagRGBQUAD* pPaletteDst)
    {
        return LtKrnExports.L_ConvertBuffer(pBuffer, nWidth, nBitsPerPixelSrc, nBitsPerPixelDst, nOrderSrc, nOrderDst, pPaletteSrc, pPaletteDst);
    }

    #endregion L_ConvertBuffer060

    #region L_ConvertBufferExt061

    /// <summary>
    /// Extends L_ConvertBuffer's parameters with uFlags, uLowBit and uHighBit, which pass through
    /// unchanged despite their u prefixes being signed ints.
    /// </summary>
    internal static unsafe int L_ConvertBufferExt(byte* pBuffer, int nWidth, int nBitsPerPixelSrc, int nBitsPerPixelDst, int nOrderSrc, int nOrderDst, tagRGBQUAD* pPaletteSrc, tagRGBQUAD* pPaletteDst, uint uFlags, int uLowBit, int uHighBit)
    {
        return LtKrnExports.L_ConvertBufferExt(pBuffer, nWidth, nBitsPerPixelSrc, nBitsPerPixelDst, nOrderSrc, nOrderDst, pPaletteSrc, pPaletteDst, uFlags, uLowBit, uHighBit);
    }

    #endregion L_ConvertBufferExt061

    #region L_ConvertFromDIB062

    /// <summary>
    /// pInfo and pBits are separate pointers, both forwarded as given.
    /// </summary>
    internal static unsafe int L_ConvertFromDIB(_BITMAPHANDLE* pBitmap, uint uStructSize, tagBITMAPINFO* pInfo, byte* pBits)
    {
        return LtKrnExports.L_ConvertFromDIB(pBitmap, uStructSize, pInfo, pBits);
    }

    #endregion L_ConvertFromDIB062

    #region L_ConvertToDIB063

    /// <summary>
    /// Returns the export's void* unchanged, like L_ChangeToDIB.
    /// </summary>
    internal static unsafe void* L_ConvertToDIB(_BITMAPHANDLE* pBitmap, uint uType)
    {
        return LtKrnExports.L_ConvertToDIB(pBitmap, uType);
    }

    #endregion L_ConvertToDIB063

    #region L_CopyBitmap064

    /// <summary>
    /// The destination comes first and the source second, matching the export's order.
    /// </summary>
    internal static unsafe int L_CopyBitmap(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint uStructSize)
    {
        return LtKrnExports.L_CopyBitmap(pBitmapDst, pBitmapSrc, uStructSize);
    }

    #endregion L_CopyBitmap064

    #region L_CopyBitmap2065

    /// <summary>
    /// Same as L_CopyBitmap with an extra uMemory value forwarded unchanged.
    /// </summary>
    internal static unsafe int L_CopyBitmap2(_BITMAPHANDLE * pBitmapDst, _BITMAPHANDLE * pBitmapSrc, uint uStructSize, uint uMemory)
    {
        return LtKrnExports.L_CopyBitmap2(pBitmapDst, pBitmapSrc, uStructSize, uMemory);
    }

    #endregion L_CopyBitmap2065

    #region L_CopyBitmapData066

    /// <summary>
    /// Destination first, source second, with no struct size argument.
    /// </summary>
    internal static unsafe int L_CopyBitmapData(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc)
    {
        return LtKrnExports.L_CopyBitmapData(pBitmapDst, pBitmapSrc);
    }

    #endregion L_CopyBitmapData066

    #region L_CopyBitmapHandle067

    /// <summary>
    /// Same signature as L_CopyBitmap, routed to its own export.
    /// </summary>
    internal static unsafe int L_CopyBitmapHandle(_BITMAPHANDLE * pBitmapDst, _BITMAPHANDLE * pBitmapSrc, uint uStructSize)
    {
        return LtKrnExports.L_CopyBitmapHandle(pBitmapDst, pBitmapSrc, uStructSize);
    }

    #endregion L_CopyBitmapHandle067

    #region L_CopyBitmapListItems068

    /// <summary>
    /// phList is the address of a caller's list-handle slot, separate from the source hList.
    /// </summary>
    internal static unsafe int L_CopyBitmapListItems(HBITMAPLIST__** phList, HBITMAPLIST__* hList, uint uIndex, uint uCount)
    {
        // The pointer-to-pointer needs an explicit void** cast in C#; no value changes.
        return LtKrnExports.L_CopyBitmapListItems((void**)phList, hList, uIndex, uCount);
    }

    #endregion L_CopyBitmapListItems068

    #region L_CopyBitmapRect069

    /// <summary>
    /// nCol and nRow are signed while uWidth and uHeight are unsigned; no range check against the
    /// source happens here.
    /// </summary>
    internal static unsafe int L_CopyBitmapRect(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint uStructSize, int nCol, int nRow, uint uWidth, uint uHeight)
    {
        return LtKrnExports.L_CopyBitmapRect(pBitmapDst, pBitmapSrc, uStructSize, nCol, nRow, uWidth, uHeight);
    }

    #endregion L_CopyBitmapRect069

    #region L_CopyBitmapRect2070

    /// <summary>
    /// Same as L_CopyBitmapRect plus uMemory.
    /// </summary>
    internal static unsafe int L_CopyBitmapRect2(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc, uint uStructSize, int nCol, int nRow, uint uWidth, uint uHeight, uint uMemory)
    {
        return LtKrnExports.L_CopyBitmapRect2(pBitmapDst, pBitmapSrc, uStructSize, nCol, nRow, uWidth, uHeight, uMemory);
    }

    #endregion L_CopyBitmapRect2070

    #region L_CreateBitmap071

    /// <summary>
    /// Eleven arguments forwarded in order; pData and dwSize are passed as given, with no check
    /// that dwSize matches the dimensions.
    /// </summary>
    internal static unsafe int L_CreateBitmap(_BITMAPHANDLE* pBitmap, uint uStructSize, uint uMemory, uint uWidth, uint uHeight, uint uBitsPerPixel, uint uOrder, tagRGBQUAD* pPalette, uint uViewPerspective, byte* pData, uint dwSize)
    {
        return LtKrnExports.L_CreateBitmap(pBitmap, uStructSize, uMemory, uWidth, uHeight, uBitsPerPixel, uOrder, pPalette, uViewPerspective, pData, dwSize);
    }

    #endregion L_CreateBitmap071

    #region L_CreateBitmapList072

    /// <summary>
    /// Takes the address of a caller's list-handle slot.
    /// </summary>
    internal static unsafe int L_CreateBitmapList(HBITMAPLIST__** phList)
    {
        // The explicit void** cast is needed because a pointer-to-pointer does not convert
        // implicitly; the address is unchanged.
        return LtKrnExports.L_CreateBitmapList((void**)phList);
    }

    #endregion L_CreateBitmapList072

    #region L_CreateUserMatchTable073

    /// <summary>
    /// The returned uint* is not tracked here; L_FreeUserMatchTable below accepts the same pointer
    /// type.
    /// </summary>
    internal static unsafe uint* L_CreateUserMatchTable(tagRGBQUAD * pPalette, uint uColors)
    {
        return LtKrnExports.L_CreateUserMatchTable(pPalette, uColors);
    }

    #endregion L_CreateUserMatchTable073

    #region L_DefaultDithering074

    /// <summary>
    /// uMethod is forwarded unchanged; not unsafe.
    /// </summary>
    internal static int L_DefaultDithering(uint uMethod)
    {
        return LtKrnExports.L_DefaultDithering(uMethod);
    }

    #endregion L_DefaultDithering074

    #region L_DeleteBitmapListItems075

    /// <summary>
    /// uIndex and uCount are unsigned and not checked against the list count here.
    /// </summary>
    internal static unsafe int L_DeleteBitmapListItems(HBITMAPLIST__* hList, uint uIndex, uint uCount)
    {
        return LtKrnExports.L_DeleteBitmapListItems(hList, uIndex, uCount);
    }

    #endregion L_DeleteBitmapListItems075

    #region L_DestroyBitmapList076

    /// <summary>
    /// Takes the list handle by value, so the caller's own handle variable is left unchanged.
    /// </summary>
    internal static unsafe int L_DestroyBitmapList(HBITMAPLIST__* hList)
    {
        return LtKrnExports.L_DestroyBitmapList(hList);
    }

    #endregion L_DestroyBitmapList076

    #region L_DitherLine077

    /// <summary>
    /// Source and destination buffers are separate pointers, forwarded together with the bitmap.
    /// </summary>
    internal static unsafe int L_DitherLine(_BITMAPHANDLE * pBitmap, byte * pBufferSrc, byte * pBufferDst)
    {
        return LtKrnExports.L_DitherLine(pBitmap, pBufferSrc, pBufferDst);
    }

    #endregion L_DitherLine077

    #region L_CopyBitmapPalette078

    /// <summary>
    /// Destination first, source second.
    /// </summary>
    internal static unsafe int L_CopyBitmapPalette(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap)
    {
        return LtKrnExports.L_CopyBitmapPalette(pDstBitmap, pSrcBitmap);
    }

    #endregion L_CopyBitmapPalette078

    #region L_DupBitmapPalette079

    /// <summary>
    /// The cast retypes the export's result as a palette handle; a null result stays null.
    /// </summary>
    internal static unsafe HPALETTE__* L_DupBitmapPalette(_BITMAPHANDLE* pBitmap)
    {
        return (HPALETTE__*)(LtKrnExports.L_DupBitmapPalette(pBitmap));
    }

    #endregion L_DupBitmapPalette079

    #region L_DupPalette080

    /// <summary>
    /// Same cast pattern as L_DupBitmapPalette.
    /// </summary>
    internal static unsafe HPALETTE__* L_DupPalette(HPALETTE__* hPalette)
    {
        return (HPALETTE__*)(LtKrnExports.L_DupPalette(hPalette));
    }

    #endregion L_DupPalette080

    #region L_ExpandRow081

    /// <summary>
    /// nCol is a uint here, unlike L_CompressRow, while nWidth stays a signed int.
    /// </summary>
    internal static unsafe int L_ExpandRow(UInt16 * pRunBuffer, byte * pBuffer, uint nCol, int nWidth)
    {
        return LtKrnExports.L_ExpandRow(pRunBuffer, pBuffer, nCol, nWidth);
    }

    #endregion L_ExpandRow081

    #region L_ExpandRows082

    /// <summary>
    /// Uses ushort* for the run buffer, which is identical to UInt16*.
    /// </summary>
    internal static unsafe int L_ExpandRows(ushort* pRun, byte* pBuffer, uint nWidth, uint nRows)
    {
        return LtKrnExports.L_ExpandRows(pRun, pBuffer, nWidth, nRows);
    }

    #endregion L_ExpandRows082

    #region L_FillBitmap083

    /// <summary>
    /// crFill is a uint forwarded without interpretation.
    /// </summary>
    internal static unsafe int L_FillBitmap(_BITMAPHANDLE* pBitmap, uint crFill)
    {
        return LtKrnExports.L_FillBitmap(pBitmap, crFill);
    }

    #endregion L_FillBitmap083

    #region L_FlipBitmap084

    /// <summary>
    /// Forwards the bitmap pointer only.
    /// </summary>
    internal static unsafe int L_FlipBitmap(_BITMAPHANDLE* pBitmap)
    {
        return LtKrnExports.L_FlipBitmap(pBitmap);
    }

    #endregion L_FlipBitmap084

    #region L_FreeBitmap085

    /// <summary>
    /// Void, so no status from the export reaches the caller.
    /// </summary>
    internal static unsafe void L_FreeBitmap(_BITMAPHANDLE* pBitmap)
    {
        LtKrnExports.L_FreeBitmap(pBitmap);
    }

    #endregion L_FreeBitmap085

    #region L_FreeUserMatchTable086

    /// <summary>
    /// Returns the export's int unchanged.
    /// </summary>
    internal static unsafe int L_FreeUserMatchTable(uint* pTable)
    {
        return LtKrnExports.L_FreeUserMatchTable(pTable);
    }

    #endregion L_FreeUserMatchTable086

    #region L_GetBitmapColors087

    /// <summary>
    /// nIndex and nCount are signed and not checked against pPalette.
    /// </summary>
    internal static unsafe int L_GetBitmapColors(_BITMAPHANDLE* pBitmap, int nIndex, int nCount, tagRGBQUAD* pPalette)
    {
        return LtKrnExports.L_GetBitmapColors(pBitmap, nIndex, nCount, pPalette);
    }

    #endregion L_GetBitmapColors087

    #region L_GetBitmapListCount088

    /// <summary>
    /// The count is written through puCount, the address of a caller variable.
    /// </summary>
    internal static unsafe int L_GetBitmapListCount(HBITMAPLIST__* hList, uint* puCount)
    {
        return LtKrnExports.L_GetBitmapListCount(hList, puCount);
    }

    #endregion L_GetBitmapListCount088

    #region L_GetBitmapListItem089

    /// <summary>
    /// uStructSize is supplied by the caller, not computed here.
    /// </summary>
    internal static unsafe int L_GetBitmapListItem(HBITMAPLIST__* hList, uint uIndex, _BITMAPHANDLE* pBitmap, uint uStructSize)
    {
        return LtKrnExports.L_GetBitmapListItem(hList, uIndex, pBitmap, uStructSize);
    }

    #endregion L_GetBitmapListItem089

    #region L_GetBitmapRow090

    /// <summary>
    /// uBytes is not checked against the buffer size.
    /// </summary>
    internal static unsafe int L_GetBitmapRow(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, uint uBytes)
    {
        return LtKrnExports.L_GetBitmapRow(pBitmap, pBuffer, nRow, uBytes);
    }

    #endregion L_GetBitmapRow090

    #region L_GetBitmapRowCol091

    /// <summary>
    /// Adds a signed column offset to L_GetBitmapRow's arguments.
    /// </summary>
    internal static unsafe int L_GetBitmapRowCol(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, int nCol, uint uBytes)
    {
        return LtKrnExports.L_GetBitmapRowCol(pBitmap, pBuffer, nRow, nCol, uBytes);
    }

    #endregion L_GetBitmapRowCol091

    #region L_GetBitmapRowColCompressed092

    /// <summary>
    /// Takes both a work buffer and a run buffer, forwarded as given.
    /// </summary>
    internal static unsafe int L_GetBitmapRowColCompressed(_BITMAPHANDLE* pBitmap, byte* pWorkBuffer, ushort* pRunBuffer, int nRow, int nCol, uint uWidth)
    {
        return LtKrnExports.L_GetBitmapRowColCompressed(pBitmap, pWorkBuffer, pRunBuffer, nRow, nCol, uWidth);
    }

    #endregion L_GetBitmapRowColCompressed092

    #region L_GetBitmapRowCompressed093

    /// <summary>
    /// nRow and nLines are unsigned here, unlike the signed nRow of L_GetBitmapRowColCompressed.
    /// </summary>
    internal static unsafe int L_GetBitmapRowCompressed(_BITMAPHANDLE* pBitmap, byte* pWorkBuffer, ushort* pRunBuffer, uint nRow, uint nLines)
    {
        return LtKrnExports.L_GetBitmapRowCompressed(pBitmap, pWorkBuffer, pRunBuffer, nRow, nLines);
    }

    #endregion L_GetBitmapRowCompressed093

    #region L_GetFixedPalette094

    /// <summary>
    /// nBitsPerPixel is forwarded unchecked.
    /// </summary>
    internal static unsafe int L_GetFixedPalette(tagRGBQUAD* pPalette, int nBitsPerPixel)
    {
        return LtKrnExports.L_GetFixedPalette(pPalette, nBitsPerPixel);
    }

    #endregion L_GetFixedPalette094

    #region L_GetPixelColor095

    /// <summary>
    /// Returns the export's uint unchanged.
    /// </summary>
    internal static unsafe uint L_GetPixelColor(_BITMAPHANDLE * pBitmap, int nRow, int nCol)
    {
        return LtKrnExports.L_GetPixelColor(pBitmap, nRow, nCol);
    }

    #endregion L_GetPixelColor095

    #region L_Gray32To16096

    /// <summary>
    /// nMinVal and nMaxVal are 64-bit longs, wider than the 32-bit input pixels, and are forwarded
    /// unchanged.
    /// </summary>
    internal static unsafe void L_Gray32To16(int nWidth, uint* pInPixel, ushort* pOutPixel, uint uMask16, int nShiftRight, long nMinVal, long nMaxVal)
    {
        LtKrnExports.L_Gray32To16(nWidth, pInPixel, pOutPixel, uMask16, nShiftRight, nMinVal, nMaxVal);
    }

    #endregion L_Gray32To16096

    #region L_Gray32To8097

    /// <summary>
    /// Same parameters as L_Gray32To16, including the uMask16 name, but the output pointer is
    /// byte*.
    /// </summary>
    internal static unsafe void L_Gray32To8(int nWidth, uint* pInPixel, byte* pOutPixel, uint uMask16, int nShiftRight, long nMinVal, long nMaxVal)
    {
        LtKrnExports.L_Gray32To8(nWidth, pInPixel, pOutPixel, uMask16, nShiftRight, nMinVal, nMaxVal);
    }

    #endregion L_Gray32To8097

    #region L_GrayScaleBitmap098

    /// <summary>
    /// The target bit depth is a plain int, forwarded unchecked.
    /// </summary>
    internal static unsafe int L_GrayScaleBitmap(_BITMAPHANDLE* pBitmap, int nBitsPerPixel)
    {
        return LtKrnExports.L_GrayScaleBitmap(pBitmap, nBitsPerPixel);
    }

    #endregion L_GrayScaleBitmap098

    #region L_InitBitmap099

    /// <summary>
    /// Width, height and bit depth are signed ints here, unlike L_CreateBitmap's unsigned ones.
    /// </summary>
    internal static unsafe int L_InitBitmap(_BITMAPHANDLE* pBitmap, uint uStructSize, int nWidth, int nHeight, int nBitsPerPixel)
    {
        return LtKrnExports.L_InitBitmap(pBitmap, uStructSize, nWidth, nHeight, nBitsPerPixel);
    }

    #endregion L_InitBitmap099

    #region L_InsertBitmapListItem100

    /// <summary>
    /// uIndex is not checked against the list count.
    /// </summary>
    internal static unsafe int L_InsertBitmapListItem(HBITMAPLIST__* hList, uint uIndex, _BITMAPHANDLE* pBitmap)
    {
        return LtKrnExports.L_InsertBitmapListItem(hList, uIndex, pBitmap);
    }

    #endregion L_InsertBitmapListItem100

    #region L_IsGrayScaleBitmap101

    /// <summary>
    /// Returns the export's int unchanged.
    /// </summary>
    internal static unsafe int L_IsGrayScaleBitmap(_BITMAPHANDLE* pBitmap)
    {
        return LtKrnExports.L_IsGrayScaleBitmap(pBitmap);
    }

    #endregion L_IsGrayScaleBitmap101

    #region L_IsSupportLocked102

    internal static int L_IsSupportLocked(uint uType)
    {
        // The intermediate local changes nothing; the value is returned as received.
        var result = LtKrnExports.L_IsSupportLocked(uType);
        return result;
    }

    #endregion L_IsSupportLocked102

    #region L_PointFromBitmap103

    /// <summary>
    /// px and py are passed by address, so the export can read and overwrite the caller's
    /// coordinates.
    /// </summary>
    internal static unsafe int L_PointFromBitmap(_BITMAPHANDLE* pBitmap, int ViewPerspective, int* px, int* py)
    {
        return LtKrnExports.L_PointFromBitmap(pBitmap, ViewPerspective, px, py);
    }

    #endregion L_PointFromBitmap103

    #region L_PointToBitmap104

    /// <summary>
    /// Same signature and in-place coordinate passing as L_PointFromBitmap.
    /// </summary>
    internal static unsafe int L_PointToBitmap(_BITMAPHANDLE* pBitmap, int ViewPerspective, int* px, int* py)
    {
        return LtKrnExports.L_PointToBitmap(pBitmap, ViewPerspective, px, py);
    }

    #endregion L_PointToBitmap104

    #region L_PutBitmapColors105

    /// <summary>
    /// Same parameter list as L_GetBitmapColors, routed to the put export.
    /// </summary>
    internal static unsafe int L_PutBitmapColors(_BITMAPHANDLE* pBitmap, int nIndex, int nCount, tagRGBQUAD* pPalette)
    {
        return LtKrnExports.L_PutBitmapColors(pBitmap, nIndex, nCount, pPalette);
    }

    #endregion L_PutBitmapColors105

    #region L_PutBitmapRow106

    /// <summary>
    /// Same parameter list as L_GetBitmapRow.
    /// </summary>
    internal static unsafe int L_PutBitmapRow(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, uint uBytes)
    {
        return LtKrnExports.L_PutBitmapRow(pBitmap, pBuffer, nRow, uBytes);
    }

    #endregion L_PutBitmapRow106

    #region L_PutBitmapRowCol107

    /// <summary>
    /// Same parameter list as L_GetBitmapRowCol.
    /// </summary>
    internal static unsafe int L_PutBitmapRowCol(_BITMAPHANDLE* pBitmap, byte* pBuffer, int nRow, int nCol, uint uBytes)
    {
        return LtKrnExports.L_PutBitmapRowCol(pBitmap, pBuffer, nRow, nCol, uBytes);
    }

    #endregion L_PutBitmapRowCol107

    #region L_PutBitmapRowColCompressed108

    /// <summary>
    /// Same parameter list as L_GetBitmapRowColCompressed.
    /// </summary>
    internal static unsafe int L_PutBitmapRowColCompressed(_BITMAPHANDLE* pBitmap, byte* pWorkBuffer, ushort* pRunBuffer, int nRow, int nCol, uint uWidth)
    {
        return LtKrnExports.L_PutBitmapRowColCompressed(pBitmap, pWorkBuffer, pRunBuffer, nRow, nCol, uWidth);
    }

    #endregion L_PutBitmapRowColCompressed108

    #region L_PutBitmapRowCompressed109

    /// <summary>
    /// Same parameter list as L_GetBitmapRowCompressed, with unsigned row and line counts.
    /// </summary>
    internal static unsafe int L_PutBitmapRowCompressed(_BITMAPHANDLE* pBitmap, byte* pWorkBuffer, ushort* pRunBuffer, uint nRow, uint nLines)
    {
        return LtKrnExports.L_PutBitmapRowCompressed(pBitmap, pWorkBuffer, pRunBuffer, nRow, nLines);
    }

    #endregion L_PutBitmapRowCompressed109

    #endregion Methods
}
