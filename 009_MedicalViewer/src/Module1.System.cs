/*
 * Forwards native memory, bitmap-list, device-context, GDI object, window, file, metafile,
 * synchronization and thread calls from Module1 to two export classes, LtKrnExports for the
 * bitmap-list and heap calls and LtSystemExports for the rest. Arguments pass through in the same
 * order, and the results come back unchanged apart from retyping void pointers to typed handle
 * pointers. CopyHalfFloat is the one method that does its own work instead of forwarding. No
 * fields exist, so no state is shared between calls, and any pairing of create, lock, release or
 * free calls is left to the callers and the export layer.
 */
using Leadtools.Internal;

internal partial class Module1
{
    /// <summary>
    /// Hands hList, uIndex, pBitmap and uStructSize to the kernel export unchanged. Nothing here
    /// checks uIndex against the list or uStructSize against the size of _BITMAPHANDLE, and pBitmap
    /// is neither read nor written in this layer, so every such rule lives in the export and its
    /// int status is returned as-is.
    /// </summary>
    internal static unsafe int L_GetBitmapListItem(HBITMAPLIST__* hList, uint uIndex, _BITMAPHANDLE* pBitmap, uint uStructSize)
    {
        return LtKrnExports.L_GetBitmapListItem(hList, uIndex, pBitmap, uStructSize);
    }

    internal static unsafe int L_CopyBitmapListItems(HBITMAPLIST__** phList, HBITMAPLIST__* hList, uint uIndex, uint uCount)
    {
        // The (void**) cast changes only the static type the export expects. The address of the
        // caller's HBITMAPLIST__* variable goes through unchanged, so anything the export stores
        // through it lands directly in that caller variable.
        return LtKrnExports.L_CopyBitmapListItems((void**)phList, hList, uIndex, uCount);
    }

    /// <summary>
    /// Returns nothing, so a failed release cannot be seen from this wrapper, unlike L_GlobalFree,
    /// which returns an int. The line and fileName pair is forwarded without being read here.
    /// </summary>
    internal static unsafe void L_LocalFree(void* ptr, int line, char* fileName)
    {
        LtSystemExports.L_LocalFree(ptr, line, fileName);
    }

    /// <summary>
    /// num and size stay separate arguments and are not multiplied here, so working out a total
    /// size, and catching any overflow of num times size, happens only in the export.
    /// </summary>
    internal static unsafe void* L_LocalAlloc(uint num, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_LocalAlloc(num, size, line, fileName);
    }

    /// <summary>
    /// Copies one half-precision value by reading and writing it as a 16-bit ushort, so the bit
    /// pattern is moved exactly with no float conversion on the way. Signed zero and any NaN bits
    /// therefore survive the copy. Both pointers must be valid; passing the same pointer for both
    /// is harmless because the value is read before it is written.
    /// </summary>
    internal static unsafe D3DXFLOAT16* CopyHalfFloat(D3DXFLOAT16* destination, D3DXFLOAT16* source)
    {
        *(ushort*)destination = *(ushort*)source;
        // The result is the same destination pointer the caller passed in, not a new location.
        return destination;
    }

    /// <summary>
    /// Takes no arguments and caches nothing, so each call asks the export again and reflects
    /// whatever it reports at that moment.
    /// </summary>
    internal static int L_GetScreenDpiX()
    {
        return LtSystemExports.L_GetScreenDpiX();
    }

    /// <summary>
    /// Works like L_GetScreenDpiX for the other axis and is fetched separately, so the two values
    /// come from two independent export calls.
    /// </summary>
    internal static int L_GetScreenDpiY()
    {
        return LtSystemExports.L_GetScreenDpiY();
    }

    /// <summary>
    /// count is a uint, so a caller holding a long or ulong length must narrow it before calling,
    /// and lengths above uint.MaxValue cannot be expressed through this wrapper.
    /// </summary>
    internal static unsafe void L_MemoryMove(void* dest, void* src, uint count)
    {
        LtSystemExports.L_MemoryMove(dest, src, count);
    }

    /// <summary>
    /// The int result is passed back untouched, so its sign and size follow whatever convention the
    /// export uses. This wrapper does not map it to -1, 0 or 1.
    /// </summary>
    internal static unsafe int L_MemoryCompare(void* dest, void* src, uint count)
    {
        return LtSystemExports.L_MemoryCompare(dest, src, count);
    }

    /// <summary>
    /// A separate export from L_MemoryCompare with the same signature; the wrapper adds no case
    /// handling of its own.
    /// </summary>
    internal static unsafe int L_MemoryCompareI(void* dest, void* src, uint count)
    {
        return LtSystemExports.L_MemoryCompareI(dest, src, count);
    }

    /// <summary>
    /// c is forwarded as a full int and is not narrowed to a byte here. The returned pointer comes
    /// from the export as-is, and callers must check it before dereferencing.
    /// </summary>
    internal static unsafe void* L_MemoryChr(void* buf, int c, uint count)
    {
        return LtSystemExports.L_MemoryChr(buf, c, count);
    }

    /// <summary>
    /// Like the local allocators, this takes the element count and element size as two arguments
    /// plus the trailing line and fileName pair, which this layer forwards without reading.
    /// </summary>
    internal static unsafe void* L_GlobalAlloc(uint num, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_GlobalAlloc(num, size, line, fileName);
    }

    /// <summary>
    /// Has the same signature as L_GlobalAlloc but calls a different export. Any initialisation of
    /// the block is done there, not here.
    /// </summary>
    internal static unsafe void* L_GlobalAllocInit(uint num, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_GlobalAllocInit(num, size, line, fileName);
    }

    /// <summary>
    /// ptr is passed by value, so the caller's own variable is never updated by this wrapper. If
    /// the block moves, the new address is visible only through the return value, and callers must
    /// keep that instead of the old pointer.
    /// </summary>
    internal static unsafe void* L_GlobalRealloc(void* ptr, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_GlobalRealloc(ptr, size, line, fileName);
    }

    /// <summary>
    /// The only release wrapper in the memory family that returns a status, so callers can check
    /// the result of a global free but not of a local one.
    /// </summary>
    internal static unsafe int L_GlobalFree(void* ptr, int line, char* fileName)
    {
        return LtSystemExports.L_GlobalFree(ptr, line, fileName);
    }

    /// <summary>
    /// Local counterpart of L_GlobalAllocInit, forwarding num, size, line and fileName in that
    /// order.
    /// </summary>
    internal static unsafe void* L_LocalAllocInit(uint num, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_LocalAllocInit(num, size, line, fileName);
    }

    /// <summary>
    /// As with L_GlobalRealloc, the caller's ptr is not rewritten here, so the returned pointer is
    /// the only reliable address after the call.
    /// </summary>
    internal static unsafe void* L_LocalRealloc(void* ptr, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_LocalRealloc(ptr, size, line, fileName);
    }

    /// <summary>
    /// Differs from L_LocalRealloc only in which export it calls; argument order and the
    /// pass-by-value handling of ptr are identical.
    /// </summary>
    internal static unsafe void* L_LocalReallocInit(void* ptr, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_LocalReallocInit(ptr, size, line, fileName);
    }

    /// <summary>
    /// The first argument is forwarded as an opaque uint and is not checked here. The result is an
    /// untyped void* handle, not a memory address the wrapper knows how to use.
    /// </summary>
    internal static unsafe void* L_OsAllocHandle(uint type, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_OsAllocHandle(type, size, line, fileName);
    }

    /// <summary>
    /// Its first parameter is named flags where L_OsAllocHandle names it type. Both are plain uints
    /// passed straight through, so the two wrappers treat them the same way.
    /// </summary>
    internal static unsafe void* L_OsAllocHandleInit(uint flags, uint size, int line, char* fileName)
    {
        return LtSystemExports.L_OsAllocHandleInit(flags, size, line, fileName);
    }

    /// <summary>
    /// The argument order here is handle, size, flags, which differs from the allocators, and all
    /// three are forwarded in that exact order.
    /// </summary>
    internal static unsafe void* L_OsReallocHandle(void* handle, uint size, uint flags, int line, char* fileName)
    {
        return LtSystemExports.L_OsReallocHandle(handle, size, flags, line, fileName);
    }

    /// <summary>
    /// Unlike the alloc and free wrappers, the lock and unlock pair takes no line or fileName
    /// arguments, so these two calls carry no call-site information to the export.
    /// </summary>
    internal static unsafe void* L_OsLockHandle(void* handle)
    {
        return LtSystemExports.L_OsLockHandle(handle);
    }

    /// <summary>
    /// Returns the export's int unchanged; it takes only the handle, like L_OsLockHandle.
    /// </summary>
    internal static unsafe int L_OsUnlockHandle(void* handle)
    {
        return LtSystemExports.L_OsUnlockHandle(handle);
    }

    /// <summary>
    /// Returns a void* rather than an int status, so the result of a free is read as a pointer
    /// value, whatever the export puts in it.
    /// </summary>
    internal static unsafe void* L_OsFreeHandle(void* handle, int line, char* fileName)
    {
        return LtSystemExports.L_OsFreeHandle(handle, line, fileName);
    }

    /// <summary>
    /// enable is an int, not a bool, and is passed through unchanged, so how zero and nonzero
    /// values are read is decided by the export.
    /// </summary>
    internal static void L_ResourceLeakDetect(int enable)
    {
        LtSystemExports.L_ResourceLeakDetect(enable);
    }

    /// <summary>
    /// Here fileName is the only argument rather than the trailing call-site pair the other
    /// wrappers carry.
    /// </summary>
    internal static unsafe void L_ResourceLeakReport(char* fileName)
    {
        LtSystemExports.L_ResourceLeakReport(fileName);
    }

    /// <summary>
    /// Both the locale argument and the result are narrow sbyte* strings, and the returned pointer
    /// is handed back without being copied.
    /// </summary>
    internal static unsafe sbyte* L_Setlocale(int category, sbyte* locale)
    {
        return LtSystemExports.L_Setlocale(category, locale);
    }

    /// <summary>
    /// The A wrappers take sbyte* strings of 8-bit bytes, while the W wrappers take char* strings
    /// of 16-bit UTF-16 code units. Passing a string of the wrong width would be misread by the
    /// export.
    /// </summary>
    internal static unsafe HDC__* L_WinCreateDCA(sbyte* pwszDriver, sbyte* pwszDevice, sbyte* pszPort, _devicemodeA* pdm, int line, char* fileName)
    {
        // Retyping the result to HDC__* is a plain pointer conversion that keeps the address, so a
        // null result from the export stays null for the caller.
        return (HDC__*)LtSystemExports.L_WinCreateDCA(pwszDriver, pwszDevice, pszPort, pdm, line, fileName);
    }

    internal static unsafe HDC__* L_WinCreateDCW(char* pwszDriver, char* pwszDevice, char* pszPort, _devicemodeW* pdm, int line, char* fileName)
    {
        // The wide-string twin of L_WinCreateDCA, with the same argument order and the same
        // address-preserving cast.
        return (HDC__*)LtSystemExports.L_WinCreateDCW(pwszDriver, pwszDevice, pszPort, pdm, line, fileName);
    }

    internal static unsafe HDC__* L_WinCreateCompatibleDC(HDC__* hdc, int line, char* fileName)
    {
        // Only the source hdc plus the call-site pair are forwarded. The new context comes back as
        // a retyped pointer, and a null result stays null.
        return (HDC__*)LtSystemExports.L_WinCreateCompatibleDC(hdc, line, fileName);
    }

    internal static unsafe int L_WinDeleteDC(HDC__* hdc, int line, char* fileName)
    {
        // The int result is returned unchanged, so callers see the export's success or failure
        // value directly.
        return LtSystemExports.L_WinDeleteDC(hdc, line, fileName);
    }

    internal static unsafe HDC__* L_WinGetDC(HWND__* hWnd, int line, char* fileName)
    {
        // Forwards the window handle as given. A null hWnd is not rejected here; the export
        // decides what it means.
        return (HDC__*)LtSystemExports.L_WinGetDC(hWnd, line, fileName);
    }

    internal static unsafe HDC__* L_WinGetDCEx(HWND__* hWnd, HRGN__* hrgnClip, uint flags, int line, char* fileName)
    {
        // hrgnClip and flags are forwarded exactly as supplied, and no flag combination is checked
        // in this layer.
        return (HDC__*)LtSystemExports.L_WinGetDCEx(hWnd, hrgnClip, flags, line, fileName);
    }

    internal static unsafe HDC__* L_WinGetWindowDC(HWND__* hWnd, int line, char* fileName)
    {
        // Has the same shape as L_WinGetDC but calls a different export.
        return (HDC__*)LtSystemExports.L_WinGetWindowDC(hWnd, line, fileName);
    }

    /// <summary>
    /// Takes both the window and the DC, in that order, so the pair obtained from L_WinGetDC or
    /// L_WinGetWindowDC must be passed back together.
    /// </summary>
    internal static unsafe int L_WinReleaseDC(HWND__* hWnd, HDC__* hDC, int line, char* fileName)
    {
        return LtSystemExports.L_WinReleaseDC(hWnd, hDC, line, fileName);
    }

    internal static unsafe HBITMAP__* L_WinCreateBitmap(int nWidth, int nHeight, uint nPlanes, uint nBitCount, void* lpBits, int line, char* fileName)
    {
        // nWidth and nHeight are signed ints while nPlanes and nBitCount are uints, and all are
        // forwarded without range checks.
        return (HBITMAP__*)LtSystemExports.L_WinCreateBitmap(nWidth, nHeight, nPlanes, nBitCount, lpBits, line, fileName);
    }

    internal static unsafe HBITMAP__* L_WinCreateBitmapIndirect(tagBITMAP* pbm, int line, char* fileName)
    {
        // Only the pointer to the tagBITMAP is forwarded. The structure is not read or copied
        // here.
        return (HBITMAP__*)LtSystemExports.L_WinCreateBitmapIndirect(pbm, line, fileName);
    }

    internal static unsafe HBITMAP__* L_WinCreateCompatibleBitmap(HDC__* hdc, int cx, int cy, int line, char* fileName)
    {
        // cx and cy are forwarded as signed ints, so negative sizes reach the export unchanged.
        return (HBITMAP__*)LtSystemExports.L_WinCreateCompatibleBitmap(hdc, cx, cy, line, fileName);
    }

    internal static unsafe HBITMAP__* L_WinCreateDIBitmap(HDC__* hdc, tagBITMAPINFOHEADER* pbmih, uint flInit, void* pjBits, tagBITMAPINFO* pbmi, uint iUsage, int line, char* fileName)
    {
        // All six GDI arguments keep their order. Since pbmih and pbmi are different structure
        // types, the compiler catches a swap of those two but not of flInit and iUsage, which are
        // both uints.
        return (HBITMAP__*)LtSystemExports.L_WinCreateDIBitmap(hdc, pbmih, flInit, pjBits, pbmi, iUsage, line, fileName);
    }

    internal static unsafe HBITMAP__* L_WinCreateDIBSection(HDC__* hdc, tagBITMAPINFO* lpbmi, uint usage, void** ppvBits, void* hSection, uint offset, int line, char* fileName)
    {
        // ppvBits is the address of the caller's pointer variable, forwarded unchanged, so any
        // bits pointer the export stores ends up in that variable.
        return (HBITMAP__*)LtSystemExports.L_WinCreateDIBSection(hdc, lpbmi, usage, ppvBits, hSection, offset, line, fileName);
    }

    internal static unsafe HBITMAP__* L_WinLoadBitmapA(HINSTANCE__* hInstance, sbyte* lpBitmapName, int line, char* fileName)
    {
        // Narrow-string resource name; see L_WinLoadBitmapW for the wide form.
        return (HBITMAP__*)LtSystemExports.L_WinLoadBitmapA(hInstance, lpBitmapName, line, fileName);
    }

    internal static unsafe HBITMAP__* L_WinLoadBitmapW(HINSTANCE__* hInstance, char* lpBitmapName, int line, char* fileName)
    {
        return (HBITMAP__*)LtSystemExports.L_WinLoadBitmapW(hInstance, lpBitmapName, line, fileName);
    }

    internal static unsafe void* L_WinLoadImageA(HINSTANCE__* hInstance, sbyte* name, uint type, int cx, int cy, uint fuLoad, int line, char* fileName)
    {
        // Returns an untyped void* because the kind of object loaded depends on type, and the
        // wrapper does not narrow it.
        return LtSystemExports.L_WinLoadImageA(hInstance, name, type, cx, cy, fuLoad, line, fileName);
    }

    internal static unsafe void* L_WinLoadImageW(HINSTANCE__* hInstance, char* name, uint type, int cx, int cy, uint fuLoad, int line, char* fileName)
    {
        // The wide twin of L_WinLoadImageA with identical argument order.
        return LtSystemExports.L_WinLoadImageW(hInstance, name, type, cx, cy, fuLoad, line, fileName);
    }

    internal static unsafe HPEN__* L_WinCreatePen(int iStyle, int cWidth, uint color, int line, char* fileName)
    {
        // color is a uint passed through as-is; this layer does not split it into channels or
        // check it.
        return (HPEN__*)LtSystemExports.L_WinCreatePen(iStyle, cWidth, color, line, fileName);
    }

    internal static unsafe HPEN__* L_WinCreatePenIndirect(tagLOGPEN* plpen, int line, char* fileName)
    {
        return (HPEN__*)LtSystemExports.L_WinCreatePenIndirect(plpen, line, fileName);
    }

    internal static unsafe HPEN__* L_WinExtCreatePen(uint iPenStyle, uint cWidth, tagLOGBRUSH* plbrush, uint cStyle, uint* pstyle, int line, char* fileName)
    {
        // pstyle points to an array whose length callers give in cStyle. The wrapper forwards both
        // without checking that they agree.
        return (HPEN__*)LtSystemExports.L_WinExtCreatePen(iPenStyle, cWidth, plbrush, cStyle, pstyle, line, fileName);
    }

    internal static unsafe HBRUSH__* L_WinCreateBrushIndirect(tagLOGBRUSH* plbrush, int line, char* fileName)
    {
        // The LOGBRUSH is passed by pointer and is not read here.
        return (HBRUSH__*)LtSystemExports.L_WinCreateBrushIndirect(plbrush, line, fileName);
    }

    internal static unsafe HBRUSH__* L_WinCreateDIBPatternBrushPt(void* lpPackedDIB, uint iUsage, int line, char* fileName)
    {
        // lpPackedDIB is forwarded as an untyped pointer, so this layer knows nothing about its
        // layout.
        return (HBRUSH__*)LtSystemExports.L_WinCreateDIBPatternBrushPt(lpPackedDIB, iUsage, line, fileName);
    }

    internal static unsafe HBRUSH__* L_WinCreateHatchBrush(int iHatch, uint color, int line, char* fileName)
    {
        // iHatch and color go through unchanged; any style range is checked, if at all, by the
        // export.
        return (HBRUSH__*)LtSystemExports.L_WinCreateHatchBrush(iHatch, color, line, fileName);
    }

    internal static unsafe HBRUSH__* L_WinCreatePatternBrush(HBITMAP__* hbm, int line, char* fileName)
    {
        // The bitmap handle is forwarded without being checked or retyped.
        return (HBRUSH__*)LtSystemExports.L_WinCreatePatternBrush(hbm, line, fileName);
    }

    internal static unsafe HBRUSH__* L_WinCreateSolidBrush(uint color, int line, char* fileName)
    {
        // The result is retyped to HBRUSH__*, keeping the address, and null stays null.
        return (HBRUSH__*)LtSystemExports.L_WinCreateSolidBrush(color, line, fileName);
    }

    internal static unsafe HPALETTE__* L_WinCreatePalette(tagLOGPALETTE* plpal, int line, char* fileName)
    {
        // Only the LOGPALETTE pointer is forwarded, and its entry count is not looked at here.
        return (HPALETTE__*)LtSystemExports.L_WinCreatePalette(plpal, line, fileName);
    }

    internal static unsafe HFONT__* L_WinCreateFontA(int cHeight, int cWidth, int cEscapement, int cOrientation, int cWeight, uint bItalic, uint bUnderline, uint bStrikeOut, uint iCharSet, uint iOutPrecision, uint iClipPrecision, uint iQuality, uint iPitchAndFamily, sbyte* pszFaceName, int line, char* fileName)
    {
        // Fourteen font arguments precede the call-site pair, and several are neighbouring ints or
        // uints. Swapping two of them still compiles, so their order must match the signature
        // exactly.
        return (HFONT__*)LtSystemExports.L_WinCreateFontA(cHeight, cWidth, cEscapement, cOrientation, cWeight, bItalic, bUnderline, bStrikeOut, iCharSet, iOutPrecision, iClipPrecision, iQuality, iPitchAndFamily, pszFaceName, line, fileName);
    }

    internal static unsafe HFONT__* L_WinCreateFontW(int cHeight, int cWidth, int cEscapement, int cOrientation, int cWeight, uint bItalic, uint bUnderline, uint bStrikeOut, uint iCharSet, uint iOutPrecision, uint iClipPrecision, uint iQuality, uint iPitchAndFamily, char* pszFaceName, int line, char* fileName)
    {
        // Identical to L_WinCreateFontA except that the face name is a char* wide string.
        return (HFONT__*)LtSystemExports.L_WinCreateFontW(cHeight, cWidth, cEscapement, cOrientation, cWeight, bItalic, bUnderline, bStrikeOut, iCharSet, iOutPrecision, iClipPrecision, iQuality, iPitchAndFamily, pszFaceName, line, fileName);
    }

    internal static unsafe HFONT__* L_WinCreateFontIndirectA(tagLOGFONTA* lplf, int line, char* fileName)
    {
        // The font description is forwarded by pointer and is not copied here.
        return (HFONT__*)LtSystemExports.L_WinCreateFontIndirectA(lplf, line, fileName);
    }

    internal static unsafe HFONT__* L_WinCreateFontIndirectW(tagLOGFONTW* lplf, int line, char* fileName)
    {
        return (HFONT__*)LtSystemExports.L_WinCreateFontIndirectW(lplf, line, fileName);
    }

    internal static unsafe HRGN__* L_WinCreateEllipticRgn(int x1, int y1, int x2, int y2, int line, char* fileName)
    {
        // The two corners are forwarded as four separate ints, and nothing here requires x1 to be
        // at most x2 or y1 at most y2.
        return (HRGN__*)LtSystemExports.L_WinCreateEllipticRgn(x1, y1, x2, y2, line, fileName);
    }

    internal static unsafe HRGN__* L_WinCreateEllipticRgnIndirect(tagRECT* lprect, int line, char* fileName)
    {
        return (HRGN__*)LtSystemExports.L_WinCreateEllipticRgnIndirect(lprect, line, fileName);
    }

    /// <summary>
    /// cPoint is the caller's count of points at pptl. The wrapper does not check it against the
    /// buffer, so a wrong count reaches the export unchanged.
    /// </summary>
    internal static unsafe HRGN__* L_WinCreatePolygonRgn(tagPOINT* pptl, int cPoint, int iMode, int line, char* fileName)
    {
        return (HRGN__*)LtSystemExports.L_WinCreatePolygonRgn(pptl, cPoint, iMode, line, fileName);
    }

    internal static unsafe HRGN__* L_WinCreatePolyPolygonRgn(tagPOINT* pptl, int* pc, int cPoly, int iMode, int line, char* fileName)
    {
        // pc holds one point count per polygon and cPoly gives how many such counts there are. For
        // example, two triangles would use six points in pptl, pc entries of 3 and 3, and cPoly
        // set to 2.
        return (HRGN__*)LtSystemExports.L_WinCreatePolyPolygonRgn(pptl, pc, cPoly, iMode, line, fileName);
    }

    internal static unsafe HRGN__* L_WinCreateRectRgn(int x1, int y1, int x2, int y2, int line, char* fileName)
    {
        return (HRGN__*)LtSystemExports.L_WinCreateRectRgn(x1, y1, x2, y2, line, fileName);
    }

    internal static unsafe HRGN__* L_WinCreateRectRgnIndirect(tagRECT* lprect, int line, char* fileName)
    {
        return (HRGN__*)LtSystemExports.L_WinCreateRectRgnIndirect(lprect, line, fileName);
    }

    internal static unsafe HRGN__* L_WinCreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h, int line, char* fileName)
    {
        // The w and h arguments come after the four corners and are forwarded in that order.
        return (HRGN__*)LtSystemExports.L_WinCreateRoundRectRgn(x1, y1, x2, y2, w, h, line, fileName);
    }

    internal static unsafe HRGN__* L_WinExtCreateRegion(tagXFORM* lpx, uint nCount, _RGNDATA* lpData, int line, char* fileName)
    {
        // nCount and lpData are forwarded as a pair, and lpx may be any pointer the caller
        // supplies.
        return (HRGN__*)LtSystemExports.L_WinExtCreateRegion(lpx, nCount, lpData, line, fileName);
    }

    internal static unsafe HRGN__* L_WinPathToRegion(HDC__* hdc, int line, char* fileName)
    {
        // Only the DC is forwarded, so any path to convert must already be held by the export's
        // state for that DC.
        return (HRGN__*)LtSystemExports.L_WinPathToRegion(hdc, line, fileName);
    }

    internal static unsafe int L_WinCloseHandle(void* hObject, int line, char* fileName)
    {
        // Takes an untyped handle, so any handle kind compiles here.
        return LtSystemExports.L_WinCloseHandle(hObject, line, fileName);
    }

    internal static unsafe HWND__* L_WinCreateWindowExA(uint dwExStyle, sbyte* lpClassName, sbyte* lpWindowName, uint dwStyle, int X, int Y, int nWidth, int nHeight, HWND__* hWndParent, HMENU__* hMenu, HINSTANCE__* hInstance, void* lpParam, int line, char* fileName)
    {
        // All twelve window arguments plus the call-site pair keep their order. The result is cast
        // to HWND__*, which keeps the address.
        return (HWND__*)LtSystemExports.L_WinCreateWindowExA(dwExStyle, lpClassName, lpWindowName, dwStyle, X, Y, nWidth, nHeight, hWndParent, hMenu, hInstance, lpParam, line, fileName);
    }

    internal static unsafe HWND__* L_WinCreateWindowExW(uint dwExStyle, char* lpClassName, char* lpWindowName, uint dwStyle, int X, int Y, int nWidth, int nHeight, HWND__* hWndParent, HMENU__* hMenu, HINSTANCE__* hInstance, void* lpParam, int line, char* fileName)
    {
        return (HWND__*)LtSystemExports.L_WinCreateWindowExW(dwExStyle, lpClassName, lpWindowName, dwStyle, X, Y, nWidth, nHeight, hWndParent, hMenu, hInstance, lpParam, line, fileName);
    }

    internal static unsafe int L_WinDestroyWindow(HWND__* hWnd, int line, char* fileName)
    {
        // Returns the export's int status unchanged.
        return LtSystemExports.L_WinDestroyWindow(hWnd, line, fileName);
    }

    internal static unsafe void* L_WinCreateFileA(sbyte* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile, int line, char* fileName)
    {
        // Returns an untyped void* rather than a typed handle pointer, so callers receive the
        // export's raw result.
        return LtSystemExports.L_WinCreateFileA(lpFileName, dwDesiredAccess, dwShareMode, lpSecurityAttributes, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile, line, fileName);
    }

    internal static unsafe void* L_WinCreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile, int line, char* fileName)
    {
        return LtSystemExports.L_WinCreateFileW(lpFileName, dwDesiredAccess, dwShareMode, lpSecurityAttributes, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile, line, fileName);
    }

    internal static unsafe void* L_WinCreateFileMappingA(void* hFile, _SECURITY_ATTRIBUTES* lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, sbyte* lpName, int line, char* fileName)
    {
        // The maximum size arrives as two uints, high then low, and is forwarded in that order
        // without being combined here.
        return LtSystemExports.L_WinCreateFileMappingA(hFile, lpFileMappingAttributes, flProtect, dwMaximumSizeHigh, dwMaximumSizeLow, lpName, line, fileName);
    }

    internal static unsafe void* L_WinCreateFileMappingW(void* hFile, _SECURITY_ATTRIBUTES* lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, char* lpName, int line, char* fileName)
    {
        return LtSystemExports.L_WinCreateFileMappingW(hFile, lpFileMappingAttributes, flProtect, dwMaximumSizeHigh, dwMaximumSizeLow, lpName, line, fileName);
    }

    internal static unsafe HENHMETAFILE__* L_WinCloseEnhMetaFile(HDC__* hdc, int line, char* fileName)
    {
        // Takes the recording DC and returns a metafile handle, so the typed input and output
        // differ.
        return (HENHMETAFILE__*)LtSystemExports.L_WinCloseEnhMetaFile(hdc, line, fileName);
    }

    internal static unsafe HENHMETAFILE__* L_WinCopyEnhMetaFileA(HENHMETAFILE__* hEnh, sbyte* lpFileName, int line, char* fileName)
    {
        return (HENHMETAFILE__*)LtSystemExports.L_WinCopyEnhMetaFileA(hEnh, lpFileName, line, fileName);
    }

    internal static unsafe HENHMETAFILE__* L_WinCopyEnhMetaFileW(HENHMETAFILE__* hEnh, char* lpFileName, int line, char* fileName)
    {
        return (HENHMETAFILE__*)LtSystemExports.L_WinCopyEnhMetaFileW(hEnh, lpFileName, line, fileName);
    }

    internal static unsafe HDC__* L_WinCreateEnhMetaFileA(HDC__* hdc, sbyte* lpFilename, tagRECT* lprc, sbyte* lpDesc, int line, char* fileName)
    {
        return (HDC__*)LtSystemExports.L_WinCreateEnhMetaFileA(hdc, lpFilename, lprc, lpDesc, line, fileName);
    }

    internal static unsafe HDC__* L_WinCreateEnhMetaFileW(HDC__* hdc, char* lpFilename, tagRECT* lprc, char* lpDesc, int line, char* fileName)
    {
        return (HDC__*)LtSystemExports.L_WinCreateEnhMetaFileW(hdc, lpFilename, lprc, lpDesc, line, fileName);
    }

    internal static unsafe int L_WinDeleteEnhMetaFile(HENHMETAFILE__* hmf, int line, char* fileName)
    {
        // Returns the export's int status as-is.
        return LtSystemExports.L_WinDeleteEnhMetaFile(hmf, line, fileName);
    }

    internal static unsafe HENHMETAFILE__* L_WinGetEnhMetaFileA(sbyte* lpName, int line, char* fileName)
    {
        return (HENHMETAFILE__*)LtSystemExports.L_WinGetEnhMetaFileA(lpName, line, fileName);
    }

    internal static unsafe HENHMETAFILE__* L_WinGetEnhMetaFileW(char* lpName, int line, char* fileName)
    {
        return (HENHMETAFILE__*)LtSystemExports.L_WinGetEnhMetaFileW(lpName, line, fileName);
    }

    internal static unsafe HMETAFILE__* L_WinCloseMetaFile(HDC__* hdc, int line, char* fileName)
    {
        // The older-format twin of L_WinCloseEnhMetaFile, likewise turning a DC into a metafile
        // handle.
        return (HMETAFILE__*)LtSystemExports.L_WinCloseMetaFile(hdc, line, fileName);
    }

    internal static unsafe HMETAFILE__* L_WinCopyMetaFileA(HMETAFILE__* hmf, sbyte* pszFile, int line, char* fileName)
    {
        return (HMETAFILE__*)LtSystemExports.L_WinCopyMetaFileA(hmf, pszFile, line, fileName);
    }

    internal static unsafe HMETAFILE__* L_WinCopyMetaFileW(HMETAFILE__* hmf, char* pszFile, int line, char* fileName)
    {
        return (HMETAFILE__*)LtSystemExports.L_WinCopyMetaFileW(hmf, pszFile, line, fileName);
    }

    internal static unsafe HDC__* L_WinCreateMetaFileA(sbyte* pszFile, int line, char* fileName)
    {
        return (HDC__*)LtSystemExports.L_WinCreateMetaFileA(pszFile, line, fileName);
    }

    internal static unsafe HDC__* L_WinCreateMetaFileW(char* pszFile, int line, char* fileName)
    {
        return (HDC__*)LtSystemExports.L_WinCreateMetaFileW(pszFile, line, fileName);
    }

    internal static unsafe int L_WinDeleteMetaFile(HMETAFILE__* hmf, int line, char* fileName)
    {
        return LtSystemExports.L_WinDeleteMetaFile(hmf, line, fileName);
    }

    internal static unsafe HMETAFILE__* L_WinGetMetaFileA(sbyte* lpName, int line, char* fileName)
    {
        return (HMETAFILE__*)LtSystemExports.L_WinGetMetaFileA(lpName, line, fileName);
    }

    internal static unsafe HMETAFILE__* L_WinGetMetaFileW(char* lpName, int line, char* fileName)
    {
        return (HMETAFILE__*)LtSystemExports.L_WinGetMetaFileW(lpName, line, fileName);
    }

    internal static unsafe HMETAFILE__* L_WinSetMetaFileBitsEx(uint nSize, byte* lpData, int line, char* fileName)
    {
        // nSize is the caller's byte count for lpData and is not checked against the buffer here.
        return (HMETAFILE__*)LtSystemExports.L_WinSetMetaFileBitsEx(nSize, lpData, line, fileName);
    }

    internal static unsafe HENHMETAFILE__* L_WinSetEnhMetaFileBits(uint cbBuffer, byte* lpData, int line, char* fileName)
    {
        // Like L_WinSetMetaFileBitsEx, the buffer length comes first and is trusted as given.
        return (HENHMETAFILE__*)LtSystemExports.L_WinSetEnhMetaFileBits(cbBuffer, lpData, line, fileName);
    }

    internal static unsafe void* L_WinCreateEventA(_SECURITY_ATTRIBUTES* lpEventAttributes, int bManualReset, int bInitialState, sbyte* lpName, int line, char* fileName)
    {
        // bManualReset and bInitialState are ints, not bools, and are forwarded without
        // normalising nonzero values.
        return LtSystemExports.L_WinCreateEventA(lpEventAttributes, bManualReset, bInitialState, lpName, line, fileName);
    }

    internal static unsafe void* L_WinCreateEventW(_SECURITY_ATTRIBUTES* lpEventAttributes, int bManualReset, int bInitialState, char* lpName, int line, char* fileName)
    {
        return LtSystemExports.L_WinCreateEventW(lpEventAttributes, bManualReset, bInitialState, lpName, line, fileName);
    }

    internal static unsafe void* L_WinCreateMutexA(_SECURITY_ATTRIBUTES* lpMutexAttributes, int bInitialOwner, sbyte* lpName, int line, char* fileName)
    {
        // bInitialOwner is forwarded as an int, in the same way as the flags of the event
        // wrappers.
        return LtSystemExports.L_WinCreateMutexA(lpMutexAttributes, bInitialOwner, lpName, line, fileName);
    }

    internal static unsafe void* L_WinCreateMutexW(_SECURITY_ATTRIBUTES* lpMutexAttributes, int bInitialOwner, char* lpName, int line, char* fileName)
    {
        return LtSystemExports.L_WinCreateMutexW(lpMutexAttributes, bInitialOwner, lpName, line, fileName);
    }

    internal static unsafe int L_WinDuplicateHandle(void* hSourceProcessHandle, void* hSourceHandle, void* hTargetProcessHandle, void** lpTargetHandle, uint dwDesiredAccess, int bInheritHandle, uint dwOptions, int line, char* fileName)
    {
        // lpTargetHandle is the address of the caller's handle variable, so any duplicate the
        // export produces is written there rather than returned.
        return LtSystemExports.L_WinDuplicateHandle(hSourceProcessHandle, hSourceHandle, hTargetProcessHandle, lpTargetHandle, dwDesiredAccess, bInheritHandle, dwOptions, line, fileName);
    }

    internal static unsafe int L_LeadThreadCreateAndRun(_LEAD_THREAD_DATA* pData)
    {
        // Only the pData pointer is forwarded; the _LEAD_THREAD_DATA it points at is not read or
        // kept alive by this wrapper.
        return LtSystemExports.L_LeadThreadCreateAndRun(pData);
    }

    internal static unsafe _HEAPDESC* L_HeapInit(uint uInitialHeapSize)
    {
        // Goes to LtKrnExports, like the bitmap-list calls, and retypes the raw result to
        // _HEAPDESC* while keeping its address.
        return (_HEAPDESC*)LtKrnExports.L_HeapInit(uInitialHeapSize);
    }
}
