internal partial class Module1
{
   /// <summary>
   /// Hands every argument unchanged to LtSystemExports.L_WinCreateFontA and reinterprets the
   /// returned pointer as HFONT__*. A pointer cast keeps the address, so a null result from the
   /// export reaches the caller as null. Nothing here checks the result or catches exceptions. The
   /// face name is a narrow sbyte* string, unlike the char* one taken by L_WinCreateFontW.
   /// </summary>
   internal static unsafe HFONT__* L_WinCreateFontA(int cHeight, int cWidth, int cEscapement, int cOrientation, int cWeight, uint bItalic, uint bUnderline, uint bStrikeOut, uint iCharSet, uint iOutPrecision, uint iClipPrecision, uint iQuality, uint iPitchAndFamily, sbyte* pszFaceName, int line, char* fileName)
   {
      return (HFONT__*)Leadtools.Internal.LtSystemExports.L_WinCreateFontA(cHeight, cWidth, cEscapement, cOrientation, cWeight, bItalic, bUnderline, bStrikeOut, iCharSet, iOutPrecision, iClipPrecision, iQuality, iPitchAndFamily, pszFaceName, line, fileName);
   }

   /// <summary>
   /// Forwards in the same way as L_WinCreateFontA, but the face name is a char* pointing at 16-bit
   /// C# chars. Nothing here pins that buffer, so the caller must keep it fixed or unmanaged until
   /// the call returns. The trailing line and fileName are passed through untouched, as in each
   /// L_Win wrapper in this class.
   /// </summary>
   internal static unsafe HFONT__* L_WinCreateFontW(int cHeight, int cWidth, int cEscapement, int cOrientation, int cWeight, uint bItalic, uint bUnderline, uint bStrikeOut, uint iCharSet, uint iOutPrecision, uint iClipPrecision, uint iQuality, uint iPitchAndFamily, char* pszFaceName, int line, char* fileName)
   {
      return (HFONT__*)Leadtools.Internal.LtSystemExports.L_WinCreateFontW(cHeight, cWidth, cEscapement, cOrientation, cWeight, bItalic, bUnderline, bStrikeOut, iCharSet, iOutPrecision, iClipPrecision, iQuality, iPitchAndFamily, pszFaceName, line, fileName);
   }

   /// <summary>
   /// Passes the caller's tagLOGFONTA pointer itself, not a copy, so the structure must stay valid
   /// and unmoved for the whole call. The result is cast to HFONT__* just like the font creators
   /// above.
   /// </summary>
   internal static unsafe HFONT__* L_WinCreateFontIndirectA(tagLOGFONTA* lplf, int line, char* fileName)
   {
      return (HFONT__*)Leadtools.Internal.LtSystemExports.L_WinCreateFontIndirectA(lplf, line, fileName);
   }

   /// <summary>
   /// This is the wide counterpart of L_WinCreateFontIndirectA and takes a tagLOGFONTW*. It
   /// forwards and casts in exactly the same way.
   /// </summary>
   internal static unsafe HFONT__* L_WinCreateFontIndirectW(tagLOGFONTW* lplf, int line, char* fileName)
   {
      return (HFONT__*)Leadtools.Internal.LtSystemExports.L_WinCreateFontIndirectW(lplf, line, fileName);
   }

   /// <summary>
   /// Forwards the four ints as given, with no check on their order or range, so x1 larger than x2
   /// reaches the export unchanged. The result is reinterpreted as HRGN__*.
   /// </summary>
   internal static unsafe HRGN__* L_WinCreateEllipticRgn(int x1, int y1, int x2, int y2, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinCreateEllipticRgn(x1, y1, x2, y2, line, fileName);
   }

   /// <summary>
   /// Takes the bounding box as a tagRECT* instead of four ints. Only the pointer is forwarded, so
   /// the rectangle must stay readable until the export returns.
   /// </summary>
   internal static unsafe HRGN__* L_WinCreateEllipticRgnIndirect(tagRECT* lprect, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinCreateEllipticRgnIndirect(lprect, line, fileName);
   }

   /// <summary>
   /// cPoint goes to the export next to pptl without any comparison against the buffer. The caller
   /// must supply at least that many tagPOINT entries.
   /// </summary>
   internal static unsafe HRGN__* L_WinCreatePolygonRgn(tagPOINT* pptl, int cPoint, int iMode, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinCreatePolygonRgn(pptl, cPoint, iMode, line, fileName);
   }

   /// <summary>
   /// Forwards pptl, pc and cPoly without reading any of them. The caller must make the counts in
   /// pc and cPoly match the buffers it actually passes.
   /// </summary>
   internal static unsafe HRGN__* L_WinCreatePolyPolygonRgn(tagPOINT* pptl, int* pc, int cPoly, int iMode, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinCreatePolyPolygonRgn(pptl, pc, cPoly, iMode, line, fileName);
   }

   /// <summary>
   /// Takes the same four-int form as L_WinCreateEllipticRgn and casts the returned pointer to
   /// HRGN__* in the same way.
   /// </summary>
   internal static unsafe HRGN__* L_WinCreateRectRgn(int x1, int y1, int x2, int y2, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinCreateRectRgn(x1, y1, x2, y2, line, fileName);
   }

   /// <summary>
   /// Takes the rectangle form of L_WinCreateRectRgn and forwards the caller's tagRECT pointer
   /// rather than a copy.
   /// </summary>
   internal static unsafe HRGN__* L_WinCreateRectRgnIndirect(tagRECT* lprect, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinCreateRectRgnIndirect(lprect, line, fileName);
   }

   /// <summary>
   /// Forwards w and h alongside the corner coordinates without validating them. Zero or negative
   /// values are passed on unchanged.
   /// </summary>
   internal static unsafe HRGN__* L_WinCreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinCreateRoundRectRgn(x1, y1, x2, y2, w, h, line, fileName);
   }

   /// <summary>
   /// nCount is a uint, so a negative size cannot be expressed here. Both pointers, the transform
   /// and the region data, are forwarded as given.
   /// </summary>
   internal static unsafe HRGN__* L_WinExtCreateRegion(tagXFORM* lpx, uint nCount, _RGNDATA* lpData, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinExtCreateRegion(lpx, nCount, lpData, line, fileName);
   }

   /// <summary>
   /// Receives a device-context pointer and returns a region pointer, so the handle type changes
   /// between argument and result. The cast only relabels the returned address.
   /// </summary>
   internal static unsafe HRGN__* L_WinPathToRegion(HDC__* hdc, int line, char* fileName)
   {
      return (HRGN__*)Leadtools.Internal.LtSystemExports.L_WinPathToRegion(hdc, line, fileName);
   }

   /// <summary>
   /// Returns the export's int result without interpreting it. The handle is an untyped void*, so
   /// any handle pointer compiles against this signature.
   /// </summary>
   internal static unsafe int L_WinCloseHandle(void* hObject, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCloseHandle(hObject, line, fileName);
   }

   /// <summary>
   /// Window creation with narrow class and window names. Parent, menu and instance are typed
   /// pointers, while lpParam is an opaque void* passed through as is. The result is cast to
   /// HWND__*.
   /// </summary>
   internal static unsafe HWND__* L_WinCreateWindowExA(uint dwExStyle, sbyte* lpClassName, sbyte* lpWindowName, uint dwStyle, int X, int Y, int nWidth, int nHeight, HWND__* hWndParent, HMENU__* hMenu, HINSTANCE__* hInstance, void* lpParam, int line, char* fileName)
   {
      return (HWND__*)Leadtools.Internal.LtSystemExports.L_WinCreateWindowExA(dwExStyle, lpClassName, lpWindowName, dwStyle, X, Y, nWidth, nHeight, hWndParent, hMenu, hInstance, lpParam, line, fileName);
   }

   /// <summary>
   /// This is the wide form of L_WinCreateWindowExA, taking char* names. The remaining arguments
   /// and the cast are identical.
   /// </summary>
   internal static unsafe HWND__* L_WinCreateWindowExW(uint dwExStyle, char* lpClassName, char* lpWindowName, uint dwStyle, int X, int Y, int nWidth, int nHeight, HWND__* hWndParent, HMENU__* hMenu, HINSTANCE__* hInstance, void* lpParam, int line, char* fileName)
   {
      return (HWND__*)Leadtools.Internal.LtSystemExports.L_WinCreateWindowExW(dwExStyle, lpClassName, lpWindowName, dwStyle, X, Y, nWidth, nHeight, hWndParent, hMenu, hInstance, lpParam, line, fileName);
   }

   /// <summary>
   /// The int result is returned untouched, so the caller decides what counts as success.
   /// </summary>
   internal static unsafe int L_WinDestroyWindow(HWND__* hWnd, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinDestroyWindow(hWnd, line, fileName);
   }

   /// <summary>
   /// Unlike the GDI creators above, this returns the export's void* with no cast. The caller gets
   /// an untyped handle pointer.
   /// </summary>
   internal static unsafe void* L_WinCreateFileA(sbyte* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCreateFileA(lpFileName, dwDesiredAccess, dwShareMode, lpSecurityAttributes, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile, line, fileName);
   }

   /// <summary>
   /// This is the wide-path form of L_WinCreateFileA. The file name is char*, and the rest is
   /// forwarded identically.
   /// </summary>
   internal static unsafe void* L_WinCreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCreateFileW(lpFileName, dwDesiredAccess, dwShareMode, lpSecurityAttributes, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile, line, fileName);
   }

   /// <summary>
   /// Forwards the file pointer, optional attributes pointer, the two uint size parts and the
   /// narrow name in order. The result stays a void*.
   /// </summary>
   internal static unsafe void* L_WinCreateFileMappingA(void* hFile, _SECURITY_ATTRIBUTES* lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, sbyte* lpName, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCreateFileMappingA(hFile, lpFileMappingAttributes, flProtect, dwMaximumSizeHigh, dwMaximumSizeLow, lpName, line, fileName);
   }

   /// <summary>
   /// This is the wide-name twin of L_WinCreateFileMappingA, with the same untyped void* result.
   /// </summary>
   internal static unsafe void* L_WinCreateFileMappingW(void* hFile, _SECURITY_ATTRIBUTES* lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, char* lpName, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCreateFileMappingW(hFile, lpFileMappingAttributes, flProtect, dwMaximumSizeHigh, dwMaximumSizeLow, lpName, line, fileName);
   }

   /// <summary>
   /// Takes an HDC__* and returns an HENHMETAFILE__*. The returned address is only relabelled to
   /// the metafile type.
   /// </summary>
   internal static unsafe HENHMETAFILE__* L_WinCloseEnhMetaFile(HDC__* hdc, int line, char* fileName)
   {
      return (HENHMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinCloseEnhMetaFile(hdc, line, fileName);
   }

   /// <summary>
   /// Forwards the source metafile pointer and a narrow target name, then casts the result to
   /// HENHMETAFILE__*.
   /// </summary>
   internal static unsafe HENHMETAFILE__* L_WinCopyEnhMetaFileA(HENHMETAFILE__* hEnh, sbyte* lpFileName, int line, char* fileName)
   {
      return (HENHMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinCopyEnhMetaFileA(hEnh, lpFileName, line, fileName);
   }

   /// <summary>
   /// This is the wide-name form of L_WinCopyEnhMetaFileA.
   /// </summary>
   internal static unsafe HENHMETAFILE__* L_WinCopyEnhMetaFileW(HENHMETAFILE__* hEnh, char* lpFileName, int line, char* fileName)
   {
      return (HENHMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinCopyEnhMetaFileW(hEnh, lpFileName, line, fileName);
   }

   /// <summary>
   /// Both the reference context and the bounding rectangle are raw pointers forwarded without
   /// inspection. The description is a narrow string, and the result is an HDC__*.
   /// </summary>
   internal static unsafe HDC__* L_WinCreateEnhMetaFileA(HDC__* hdc, sbyte* lpFilename, tagRECT* lprc, sbyte* lpDesc, int line, char* fileName)
   {
      return (HDC__*)Leadtools.Internal.LtSystemExports.L_WinCreateEnhMetaFileA(hdc, lpFilename, lprc, lpDesc, line, fileName);
   }

   /// <summary>
   /// This is the wide form of L_WinCreateEnhMetaFileA. Both filename and description are char*.
   /// </summary>
   internal static unsafe HDC__* L_WinCreateEnhMetaFileW(HDC__* hdc, char* lpFilename, tagRECT* lprc, char* lpDesc, int line, char* fileName)
   {
      return (HDC__*)Leadtools.Internal.LtSystemExports.L_WinCreateEnhMetaFileW(hdc, lpFilename, lprc, lpDesc, line, fileName);
   }

   /// <summary>
   /// Returns the export's int as is. No handle is cleared or tracked here, so the caller's own
   /// copy of hmf is left unchanged.
   /// </summary>
   internal static unsafe int L_WinDeleteEnhMetaFile(HENHMETAFILE__* hmf, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinDeleteEnhMetaFile(hmf, line, fileName);
   }

   /// <summary>
   /// Loads by narrow name and casts the result to HENHMETAFILE__*.
   /// </summary>
   internal static unsafe HENHMETAFILE__* L_WinGetEnhMetaFileA(sbyte* lpName, int line, char* fileName)
   {
      return (HENHMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinGetEnhMetaFileA(lpName, line, fileName);
   }

   internal static unsafe HENHMETAFILE__* L_WinGetEnhMetaFileW(char* lpName, int line, char* fileName)
   {
      return (HENHMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinGetEnhMetaFileW(lpName, line, fileName);
   }

   /// <summary>
   /// This is the older metafile counterpart of L_WinCloseEnhMetaFile. It turns an HDC__* into an
   /// HMETAFILE__*.
   /// </summary>
   internal static unsafe HMETAFILE__* L_WinCloseMetaFile(HDC__* hdc, int line, char* fileName)
   {
      return (HMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinCloseMetaFile(hdc, line, fileName);
   }

   /// <summary>
   /// Forwards the source handle and a narrow target path, then casts to HMETAFILE__*.
   /// </summary>
   internal static unsafe HMETAFILE__* L_WinCopyMetaFileA(HMETAFILE__* hmf, sbyte* pszFile, int line, char* fileName)
   {
      return (HMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinCopyMetaFileA(hmf, pszFile, line, fileName);
   }

   internal static unsafe HMETAFILE__* L_WinCopyMetaFileW(HMETAFILE__* hmf, char* pszFile, int line, char* fileName)
   {
      return (HMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinCopyMetaFileW(hmf, pszFile, line, fileName);
   }

   /// <summary>
   /// Returns an HDC__*, which matches the argument type L_WinCloseMetaFile expects.
   /// </summary>
   internal static unsafe HDC__* L_WinCreateMetaFileA(sbyte* pszFile, int line, char* fileName)
   {
      return (HDC__*)Leadtools.Internal.LtSystemExports.L_WinCreateMetaFileA(pszFile, line, fileName);
   }

   internal static unsafe HDC__* L_WinCreateMetaFileW(char* pszFile, int line, char* fileName)
   {
      return (HDC__*)Leadtools.Internal.LtSystemExports.L_WinCreateMetaFileW(pszFile, line, fileName);
   }

   /// <summary>
   /// Returns the export's int result without checking it.
   /// </summary>
   internal static unsafe int L_WinDeleteMetaFile(HMETAFILE__* hmf, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinDeleteMetaFile(hmf, line, fileName);
   }

   internal static unsafe HMETAFILE__* L_WinGetMetaFileA(sbyte* lpName, int line, char* fileName)
   {
      return (HMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinGetMetaFileA(lpName, line, fileName);
   }

   internal static unsafe HMETAFILE__* L_WinGetMetaFileW(char* lpName, int line, char* fileName)
   {
      return (HMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinGetMetaFileW(lpName, line, fileName);
   }

   /// <summary>
   /// nSize is the byte count paired with lpData. The wrapper does not compare the two, so the
   /// caller must pass a buffer at least nSize bytes long.
   /// </summary>
   internal static unsafe HMETAFILE__* L_WinSetMetaFileBitsEx(uint nSize, byte* lpData, int line, char* fileName)
   {
      return (HMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinSetMetaFileBitsEx(nSize, lpData, line, fileName);
   }

   /// <summary>
   /// This is the enhanced-metafile form of L_WinSetMetaFileBitsEx, with cbBuffer as the byte count
   /// for lpData.
   /// </summary>
   internal static unsafe HENHMETAFILE__* L_WinSetEnhMetaFileBits(uint cbBuffer, byte* lpData, int line, char* fileName)
   {
      return (HENHMETAFILE__*)Leadtools.Internal.LtSystemExports.L_WinSetEnhMetaFileBits(cbBuffer, lpData, line, fileName);
   }

   /// <summary>
   /// bManualReset and bInitialState are plain ints used as flags. The returned void* is not cast
   /// to a typed handle.
   /// </summary>
   internal static unsafe void* L_WinCreateEventA(_SECURITY_ATTRIBUTES* lpEventAttributes, int bManualReset, int bInitialState, sbyte* lpName, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCreateEventA(lpEventAttributes, bManualReset, bInitialState, lpName, line, fileName);
   }

   internal static unsafe void* L_WinCreateEventW(_SECURITY_ATTRIBUTES* lpEventAttributes, int bManualReset, int bInitialState, char* lpName, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCreateEventW(lpEventAttributes, bManualReset, bInitialState, lpName, line, fileName);
   }

   /// <summary>
   /// bInitialOwner is an int flag forwarded unchanged. The result is an untyped void*.
   /// </summary>
   internal static unsafe void* L_WinCreateMutexA(_SECURITY_ATTRIBUTES* lpMutexAttributes, int bInitialOwner, sbyte* lpName, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCreateMutexA(lpMutexAttributes, bInitialOwner, lpName, line, fileName);
   }

   internal static unsafe void* L_WinCreateMutexW(_SECURITY_ATTRIBUTES* lpMutexAttributes, int bInitialOwner, char* lpName, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinCreateMutexW(lpMutexAttributes, bInitialOwner, lpName, line, fileName);
   }

   /// <summary>
   /// lpTargetHandle is a void**. The wrapper forwards the address itself and never reads or writes
   /// what it points to.
   /// </summary>
   internal static unsafe int L_WinDuplicateHandle(void* hSourceProcessHandle, void* hSourceHandle, void* hTargetProcessHandle, void** lpTargetHandle, uint dwDesiredAccess, int bInheritHandle, uint dwOptions, int line, char* fileName)
   {
      return Leadtools.Internal.LtSystemExports.L_WinDuplicateHandle(hSourceProcessHandle, hSourceHandle, hTargetProcessHandle, lpTargetHandle, dwDesiredAccess, bInheritHandle, dwOptions, line, fileName);
   }

   /// <summary>
   /// This is the only wrapper here without the trailing line and fileName pair. It forwards a
   /// single _LEAD_THREAD_DATA pointer and returns the int as is.
   /// </summary>
   internal static unsafe int L_LeadThreadCreateAndRun(_LEAD_THREAD_DATA* pData)
   {
      return Leadtools.Internal.LtSystemExports.L_LeadThreadCreateAndRun(pData);
   }

   /// <summary>
   /// From this point the calls go to LtKrnExports instead of LtSystemExports. Here the result is
   /// cast to _HEAPDESC*.
   /// </summary>
   internal static unsafe _HEAPDESC* L_HeapInit(uint uInitialHeapSize)
   {
      return (_HEAPDESC*)Leadtools.Internal.LtKrnExports.L_HeapInit(uInitialHeapSize);
   }

   /// <summary>
   /// Takes the _HEAPDESC* returned by L_HeapInit and has no return value. Any outcome of the
   /// export is invisible to the caller.
   /// </summary>
   internal static unsafe void L_HeapTerm(_HEAPDESC* pHeap)
   {
      Leadtools.Internal.LtKrnExports.L_HeapTerm(pHeap);
   }

   /// <summary>
   /// uBlock is a uint passed beside the heap pointer, not a pointer to the block.
   /// </summary>
   internal static unsafe void L_HeapFree(_HEAPDESC* pHeap, uint uBlock)
   {
      Leadtools.Internal.LtKrnExports.L_HeapFree(pHeap, uBlock);
   }

   /// <summary>
   /// Declared without unsafe because every parameter and the result are plain value types. The
   /// uint result is returned without adjustment.
   /// </summary>
   internal static uint L_CalcConvertSize(int nInWidth, int nInBitsPixel, int nOutWidth, int nOutBitsPixel)
   {
      return Leadtools.Internal.LtKrnExports.L_CalcConvertSize(nInWidth, nInBitsPixel, nOutWidth, nOutBitsPixel);
   }

   internal static unsafe int L_CompareBitmapToPalette(_BITMAPHANDLE* pBitmap, tagRGBQUAD* pPalette, uint uColors)
   {
      return Leadtools.Internal.LtKrnExports.L_CompareBitmapToPalette(pBitmap, pPalette, uColors);
   }

   /// <summary>
   /// The argument order is destination first, then source, and it is kept the same when
   /// forwarding. Swapping them at a call site would reverse the copy direction.
   /// </summary>
   internal static unsafe int L_CopyGrayParams(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap)
   {
      return Leadtools.Internal.LtKrnExports.L_CopyGrayParams(pDstBitmap, pSrcBitmap);
   }

   internal static unsafe int L_CopyPlaybackParms(_BITMAPHANDLE* pBitmapDst, _BITMAPHANDLE* pBitmapSrc)
   {
      return Leadtools.Internal.LtKrnExports.L_CopyPlaybackParms(pBitmapDst, pBitmapSrc);
   }

   /// <summary>
   /// nAngle is passed as an int and the int result returned unchanged. This is another value-only
   /// wrapper that needs no unsafe.
   /// </summary>
   internal static int L_CosValue(int nAngle)
   {
      return Leadtools.Internal.LtKrnExports.L_CosValue(nAngle);
   }

   internal static unsafe int L_CreateBitmapFixedPalette(_BITMAPHANDLE* pBitmap)
   {
      return Leadtools.Internal.LtKrnExports.L_CreateBitmapFixedPalette(pBitmap);
   }

   internal static unsafe int L_CreateBitmapGrayPalette(_BITMAPHANDLE* pBitmap)
   {
      return Leadtools.Internal.LtKrnExports.L_CreateBitmapGrayPalette(pBitmap);
   }

   /// <summary>
   /// Returns a tagRGBQUAD* cast from the export's result. The pointer is handed back without
   /// copying the palette.
   /// </summary>
   internal static unsafe tagRGBQUAD* L_CreateFixedPalette(uint uBitsPerPixel)
   {
      return (tagRGBQUAD*)Leadtools.Internal.LtKrnExports.L_CreateFixedPalette(uBitsPerPixel);
   }

   internal static unsafe tagRGBQUAD* L_CreateGrayPalette(uint uBitsPerPixel)
   {
      return (tagRGBQUAD*)Leadtools.Internal.LtKrnExports.L_CreateGrayPalette(uBitsPerPixel);
   }

   /// <summary>
   /// Unlike L_CreateFixedPalette, this returns the export's void* uncast, so callers get an
   /// untyped pointer.
   /// </summary>
   internal static unsafe void* L_CreatePalette(tagRGBQUAD* pPalette, uint uColors)
   {
      return Leadtools.Internal.LtKrnExports.L_CreatePalette(pPalette, uColors);
   }

   /// <summary>
   /// The colour count here is a signed int, whereas the neighbouring palette wrappers take a uint
   /// count.
   /// </summary>
   internal static unsafe int L_SetBitmapNewPalette(_BITMAPHANDLE* pBitmap, tagRGBQUAD* pPalette, int nColors)
   {
      return Leadtools.Internal.LtKrnExports.L_SetBitmapNewPalette(pBitmap, pPalette, nColors);
   }

   internal static unsafe tagRGBQUAD* L_CreateNewPalette(tagRGBQUAD* pPalette, uint uColors)
   {
      return (tagRGBQUAD*)Leadtools.Internal.LtKrnExports.L_CreateNewPalette(pPalette, uColors);
   }

   /// <summary>
   /// Takes no arguments. It simply casts the export's result to HPALETTE__*.
   /// </summary>
   internal static unsafe HPALETTE__* L_CreateSystemPalette()
   {
      return (HPALETTE__*)Leadtools.Internal.LtKrnExports.L_CreateSystemPalette();
   }

   internal static unsafe uint L_GetNearestPaletteIndex(_BITMAPHANDLE* pBitmap, uint crColor)
   {
      return Leadtools.Internal.LtKrnExports.L_GetNearestPaletteIndex(pBitmap, crColor);
   }

   /// <summary>
   /// uStructSize travels with the two bitmap pointers and the new dimensions. Nothing here fills
   /// it in, so the caller supplies the value.
   /// </summary>
   internal static unsafe int L_DupBitmapNewDim(_BITMAPHANDLE* pDstBitmap, _BITMAPHANDLE* pSrcBitmap, uint uStructSize, int nNewWidth, int nNewHeight, int nBitsPerPixel, uint ulFlags)
   {
      return Leadtools.Internal.LtKrnExports.L_DupBitmapNewDim(pDstBitmap, pSrcBitmap, uStructSize, nNewWidth, nNewHeight, nBitsPerPixel, ulFlags);
   }

   /// <summary>
   /// All five arguments are void** forwarded as given. This method has no return value.
   /// </summary>
   internal static unsafe void L_GetFilterIOData(void** ppOpenData, void** ppReadData, void** ppWriteData, void** ppSeekData, void** ppCloseData)
   {
      Leadtools.Internal.LtKrnExports.L_GetFilterIOData(ppOpenData, ppReadData, ppWriteData, ppSeekData, ppCloseData);
   }

   internal static unsafe uint L_FindPaletteIndex(tagRGBQUAD* pPalette, uint uColors, uint uRed, uint uGreen, uint uBlue)
   {
      return Leadtools.Internal.LtKrnExports.L_FindPaletteIndex(pPalette, uColors, uRed, uGreen, uBlue);
   }

   /// <summary>
   /// nLines is the only size passed with the two ushort buffers. Buffer lengths are the caller's
   /// concern.
   /// </summary>
   internal static unsafe int L_FlipCompressedBuffer(ushort* pSrcBuffer, ushort* pDestBuffer, uint nLines)
   {
      return Leadtools.Internal.LtKrnExports.L_FlipCompressedBuffer(pSrcBuffer, pDestBuffer, nLines);
   }

   internal static unsafe int L_FreeDuplicateBitmap(_BITMAPHANDLE* pBitmap, uint ulFlags)
   {
      return Leadtools.Internal.LtKrnExports.L_FreeDuplicateBitmap(pBitmap, ulFlags);
   }

   internal static unsafe void L_FreeGrayParams(_BITMAPHANDLE* pBitmap)
   {
      Leadtools.Internal.LtKrnExports.L_FreeGrayParams(pBitmap);
   }

   /// <summary>
   /// Returns the export's byte* directly with no cast.
   /// </summary>
   internal static unsafe byte* L_Get1BitOnTable()
   {
      return Leadtools.Internal.LtKrnExports.L_Get1BitOnTable();
   }

   /// <summary>
   /// puCount and pColors are forwarded without being read. The int result comes back unchanged.
   /// </summary>
   internal static unsafe int L_GetBitmapColorCountExt(_BITMAPHANDLE* pBitmap, uint* puCount, tagRGBQUAD* pColors)
   {
      return Leadtools.Internal.LtKrnExports.L_GetBitmapColorCountExt(pBitmap, puCount, pColors);
   }

   /// <summary>
   /// pbSrcFlip and pnAngle are int pointers passed straight through. The wrapper does not touch
   /// them.
   /// </summary>
   internal static unsafe int L_GetChangeViewPerspectiveParams(int nSrcViewPerspective, int nDstViewPerspective, int* pbSrcFlip, int* pnAngle)
   {
      return Leadtools.Internal.LtKrnExports.L_GetChangeViewPerspectiveParams(nSrcViewPerspective, nDstViewPerspective, pbSrcFlip, pnAngle);
   }

   /// <summary>
   /// lprc is an untyped void* here, unlike the tagRECT* parameters in the region wrappers.
   /// </summary>
   internal static unsafe int L_ChangeRectViewPerspective(int nSrcViewPerspective, int nSrcWidth, int nSrcHeight, int nDestViewPerspective, void* lprc)
   {
      return Leadtools.Internal.LtKrnExports.L_ChangeRectViewPerspective(nSrcViewPerspective, nSrcWidth, nSrcHeight, nDestViewPerspective, lprc);
   }

   /// <summary>
   /// Takes no arguments and needs no unsafe; the int is returned as is. L_GetDefaultYResolution
   /// below has the same form.
   /// </summary>
   internal static int L_GetDefaultXResolution()
   {
      return Leadtools.Internal.LtKrnExports.L_GetDefaultXResolution();
   }

   internal static int L_GetDefaultYResolution()
   {
      return Leadtools.Internal.LtKrnExports.L_GetDefaultYResolution();
   }

   /// <summary>
   /// Has no return value. The three pointer arguments are forwarded after the four int inputs, in
   /// the same order.
   /// </summary>
   internal static unsafe void L_GetGrayParams(int nSrcBits, int nDestBits, int nLowBit, int nHighBit, int* pValidBits, uint* pMask16, int* pShiftRight)
   {
      Leadtools.Internal.LtKrnExports.L_GetGrayParams(nSrcBits, nDestBits, nLowBit, nHighBit, pValidBits, pMask16, pShiftRight);
   }

   /// <summary>
   /// Forwards the start index, the count and the destination buffer unchanged. The caller's buffer
   /// must hold at least uColors entries.
   /// </summary>
   internal static unsafe uint L_GetPaletteEntries(HPALETTE__* hPalette, uint uStart, uint uColors, tagRGBQUAD* pPalette)
   {
      return Leadtools.Internal.LtKrnExports.L_GetPaletteEntries(hPalette, uStart, uColors, pPalette);
   }

   /// <summary>
   /// Reads from a bitmap rather than an HPALETTE__*, with the same start, count and buffer
   /// arguments as L_GetPaletteEntries.
   /// </summary>
   internal static unsafe uint L_GetBitmapPaletteEntries(_BITMAPHANDLE* pBitmap, uint uStart, uint uColors, tagRGBQUAD* pPalette)
   {
      return Leadtools.Internal.LtKrnExports.L_GetBitmapPaletteEntries(pBitmap, uStart, uColors, pPalette);
   }

   internal static unsafe uint L_GetPaletteSize(HPALETTE__* hPalette)
   {
      return Leadtools.Internal.LtKrnExports.L_GetPaletteSize(hPalette);
   }

   internal static unsafe int L_GrowBitmapHeap(_BITMAPHANDLE* pBitmap, uint uSize)
   {
      return Leadtools.Internal.LtKrnExports.L_GrowBitmapHeap(pBitmap, uSize);
   }

   internal static unsafe void L_InitGrayParams(_BITMAPHANDLE* pBitmap)
   {
      Leadtools.Internal.LtKrnExports.L_InitGrayParams(pBitmap);
   }

   /// <summary>
   /// uStructSize, ViewPerspective and uFlags are forwarded beside the destination and source
   /// bitmaps. The order is destination first, as in L_DupBitmapNewDim.
   /// </summary>
   internal static unsafe int L_IntChangeBitmapViewPerspective(_BITMAPHANDLE* pDestBitmap, _BITMAPHANDLE* pSrcBitmap, uint uStructSize, int ViewPerspective, uint uFlags)
   {
      return Leadtools.Internal.LtKrnExports.L_IntChangeBitmapViewPerspective(pDestBitmap, pSrcBitmap, uStructSize, ViewPerspective, uFlags);
   }

   internal static unsafe int L_IntFlipBitmap(_BITMAPHANDLE* pBitmap)
   {
      return Leadtools.Internal.LtKrnExports.L_IntFlipBitmap(pBitmap);
   }

   internal static unsafe tagRGBQUAD* L_IntGetFixedPalette(int nBitsPerPixel)
   {
      return (tagRGBQUAD*)Leadtools.Internal.LtKrnExports.L_IntGetFixedPalette(nBitsPerPixel);
   }

   internal static unsafe tagRGBQUAD* L_IntGetNetscapePalette()
   {
      return (tagRGBQUAD*)Leadtools.Internal.LtKrnExports.L_IntGetNetscapePalette();
   }

   internal static unsafe int L_IntReverseBitmap(_BITMAPHANDLE* pBitmap)
   {
      return Leadtools.Internal.LtKrnExports.L_IntReverseBitmap(pBitmap);
   }

   /// <summary>
   /// The angle, flags, fill colour and status range go through as integers, while the centre is a
   /// float pair. All are forwarded unconverted.
   /// </summary>
   internal static unsafe int L_IntRotateBitmap(_BITMAPHANDLE* pBitmap, int nAngle, uint uFlags, uint crFill, int nStatusStart, int nStatusStop, float fxCenter, float fyCenter)
   {
      return Leadtools.Internal.LtKrnExports.L_IntRotateBitmap(pBitmap, nAngle, uFlags, crFill, nStatusStart, nStatusStop, fxCenter, fyCenter);
   }

   internal static unsafe int L_IntFlipBitmapViewPerspective(_BITMAPHANDLE* pBitmap)
   {
      return Leadtools.Internal.LtKrnExports.L_IntFlipBitmapViewPerspective(pBitmap);
   }

   internal static unsafe int L_IntRotateBitmapViewPerspective(_BITMAPHANDLE* pBitmap, int degrees)
   {
      return Leadtools.Internal.LtKrnExports.L_IntRotateBitmapViewPerspective(pBitmap, degrees);
   }

   internal static unsafe int L_IntReverseBitmapViewPerspective(_BITMAPHANDLE* pBitmap)
   {
      return Leadtools.Internal.LtKrnExports.L_IntReverseBitmapViewPerspective(pBitmap);
   }

   internal static unsafe int L_LockBitmap(_BITMAPHANDLE* pBitmap)
   {
      return Leadtools.Internal.LtKrnExports.L_LockBitmap(pBitmap);
   }

   /// <summary>
   /// Width is a uint and BitsPerPixel an int. Both go with the raw line pointer without any bounds
   /// check.
   /// </summary>
   internal static unsafe int L_MirrorLine(byte* pLine, uint Width, int BitsPerPixel)
   {
      return Leadtools.Internal.LtKrnExports.L_MirrorLine(pLine, Width, BitsPerPixel);
   }

   internal static unsafe int L_MirrorFromDIB(_BITMAPHANDLE* pBitmap, uint uStructSize, void* hDIB)
   {
      return Leadtools.Internal.LtKrnExports.L_MirrorFromDIB(pBitmap, uStructSize, hDIB);
   }

   internal static unsafe int L_MirrorCompressedBuffer(ushort* pSrcBuffer, ushort* pDestBuffer, uint nLines)
   {
      return Leadtools.Internal.LtKrnExports.L_MirrorCompressedBuffer(pSrcBuffer, pDestBuffer, nLines);
   }

   /// <summary>
   /// pUserData is forwarded unchanged alongside the file handle.
   /// </summary>
   internal static unsafe int L_OsClose(L_HFILE__* hFile, void* pUserData)
   {
      return Leadtools.Internal.LtKrnExports.L_OsClose(hFile, pUserData);
   }

   /// <summary>
   /// The path is char* only, with no narrow variant among these file wrappers. The result is cast
   /// to L_HFILE__*.
   /// </summary>
   internal static unsafe L_HFILE__* L_OsCreat(char* pFile, int nAttr)
   {
      return (L_HFILE__*)Leadtools.Internal.LtKrnExports.L_OsCreat(pFile, nAttr);
   }

   internal static unsafe int L_OsDelete(char* pFile)
   {
      return Leadtools.Internal.LtKrnExports.L_OsDelete(pFile);
   }

   internal static unsafe int L_OsSetFileSize(L_HFILE__* hFile, uint uSize)
   {
      return Leadtools.Internal.LtKrnExports.L_OsSetFileSize(hFile, uSize);
   }

   /// <summary>
   /// pName is forwarded as a raw char* buffer. Its size is not passed, so the caller must allocate
   /// enough room.
   /// </summary>
   internal static unsafe int L_OsGetTempName(char* pName)
   {
      return Leadtools.Internal.LtKrnExports.L_OsGetTempName(pName);
   }

   /// <summary>
   /// mode and share are plain ints forwarded with the wide path and pUserData. The result is cast
   /// to L_HFILE__*, the same handle type L_OsClose takes.
   /// </summary>
   internal static unsafe L_HFILE__* L_OsOpen(char* pFile, int mode, int share, void* pUserData)
   {
      return (L_HFILE__*)Leadtools.Internal.LtKrnExports.L_OsOpen(pFile, mode, share, pUserData);
   }
}
