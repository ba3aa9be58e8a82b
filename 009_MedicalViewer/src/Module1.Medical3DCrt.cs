/*
 * Thin static wrappers that forward to native exports. Annotation calls go to LtAnnExports, and 3D
 * rendering and mouse-action calls go to Medical3DExports. File, message and message-box calls go
 * to the wide-character Win32 functions, and the many memset and memcpy overloads go to
 * L_MemorySet and L_MemoryCopy. Most wrappers pass their arguments through, casting typed pointers
 * to void* where the export takes one, and return the export's result when there is one. PowInt
 * and the two-argument InitVector2 do work of their own.
 */
using System.Runtime.InteropServices;
using Leadtools.Medical3D;
using Leadtools.Kernel.Annotations;
using System.Security;

internal unsafe partial class Module1
{
   /// <summary>
   /// MarshalAs U2 makes the token cross to native code as a 16-bit unsigned value.
   /// </summary>
   internal static int L_AnnDeleteTextTokenTable(void* hAutomation, [MarshalAs(UnmanagedType.U2)] char cToken)
   {
      return LtAnnExports.L_AnnDeleteTextTokenTable(hAutomation, cToken);
   }

   internal static int L_AnnSetTextRTF(void* hObject, uint uFormat, char* pText, uint uFlags)
   {
      return LtAnnExports.L_AnnSetTextRTF(hObject, uFormat, pText, uFlags);
   }

   internal static int L_AnnGetTextRTF(void* hObject, uint uFormat, char* pText, uint* puLen)
   {
      return LtAnnExports.L_AnnGetTextRTF(hObject, uFormat, pText, puLen);
   }

   internal static char* L_AnnSetlocale(int nCategory, char* lpszLocale)
   {
      return LtAnnExports.L_AnnSetlocale(nCategory, lpszLocale);
   }

   internal static int L_AnnGetShowStampBorder(void* hObject, int* pbShowStampBorder)
   {
      return LtAnnExports.L_AnnGetShowStampBorder(hObject, pbShowStampBorder);
   }

   internal static int L_AnnSetShowStampBorder(void* hObject, int bShowStampBorder, uint uFlags)
   {
      return LtAnnExports.L_AnnSetShowStampBorder(hObject, bShowStampBorder, uFlags);
   }

   internal static void L_AnnTermLibrary()
   {
      LtAnnExports.L_AnnTermLibrary();
   }

   internal static int L_AnnExtraData(void* hObject, int nData, int nReserved)
   {
      return LtAnnExports.L_AnnExtraData(hObject, nData, nReserved);
   }

   internal static  char* L_AnnGetUnlockKey(void* hObject)
   {
      return LtAnnExports.L_AnnGetUnlockKey(hObject);
   }

   //Medical 3D
   internal static int L_CloseMedical3DBitmap(void* h3DContainer, _BITMAPHANDLE* pBitmapHandle, uint uFlags, byte* pOld)
   {
      // The bitmap handle pointer is cast to void* because the export takes an untyped pointer;
      // uFlags and pOld are passed unchanged.
      return Medical3DExports.L_CloseMedical3DBitmap(h3DContainer, (void*)pBitmapHandle, uFlags, pOld);
   }

   internal static int L_Get3DObjectCount(void* h3DContainer)
   {
      return Medical3DExports.L_Get3DObjectCount(h3DContainer);
   }

   internal static int RenderAxialLinesImage(void* h3DContainer, int nObjectIndex, D3DXVECTOR2 POINT1, D3DXVECTOR2 POINT2, uint AccessPlane, float ZoomFactor, uint* OrientRow, uint* OrientCol, _BITMAPHANDLE** pBitmap, int bCreateBitmap)
   {
      // pBitmap is a pointer to a bitmap handle pointer, passed as void*; the two vectors go by
      // value as copies of the structs.
      return Medical3DExports.RenderAxialLinesImage(h3DContainer, nObjectIndex, POINT1, POINT2, AccessPlane, ZoomFactor, OrientRow, OrientCol, (void*)pBitmap, bCreateBitmap);
   }

   internal static int MapDerivImage(void* h3DContainer, int nObjectIndex, D3DXVECTOR2 Point1, D3DXVECTOR2 Point2, float Zoom, tagREFLINEPARAM* REFLINE)
   {
      return Medical3DExports.MapDerivImage(h3DContainer, nObjectIndex, Point1, Point2, Zoom, (void*)REFLINE);
   }

   internal static void CalcCurrenctFirstLastImageIndex(void* h3DContainer, int nObjectIndex, tagREFLINEPARAM* REFLINE, uint* Length, uint* Current)
   {
      Medical3DExports.CalcCurrenctFirstLastImageIndex(h3DContainer, nObjectIndex, (void*)REFLINE, Length, Current);
   }

   /// <summary>
   /// The three mouse-action wrappers share one signature and differ only in the export they call;
   /// uButton, nAction and uFlags pass through unchanged.
   /// </summary>
   internal static int Handle3DActionMouseUp(void* h3DContainer, int nObjectIndex, int nX, int nY, uint uButton, int nAction, uint uFlags)
   {
      return Medical3DExports.Handle3DActionMouseUp(h3DContainer, nObjectIndex, nX, nY, uButton, nAction, uFlags);
   }

   internal static int Handle3DActionMouseDown(void* h3DContainer, int nObjectIndex, int nX, int nY, uint uButton, int nAction, uint uFlags)
   {
      return Medical3DExports.Handle3DActionMouseDown(h3DContainer, nObjectIndex, nX, nY, uButton, nAction, uFlags);
   }

   internal static int Handle3DActionMouseMove(void* h3DContainer, int nObjectIndex, int nX, int nY, uint uButton, int nAction, uint uFlags)
   {
      return Medical3DExports.Handle3DActionMouseMove(h3DContainer, nObjectIndex, nX, nY, uButton, nAction, uFlags);
   }

   /// <summary>
   /// Both orientation vectors are passed by value; OrientRow and OrientCol are handed to the
   /// export as given.
   /// </summary>
   internal static void FindOrientationLetter(D3DXVECTOR3 AxialRowOrientStand, D3DXVECTOR3 AxialColOrientStand, uint* OrientRow, uint* OrientCol)
   {
      Medical3DExports.FindOrientationLetter(AxialRowOrientStand, AxialColOrientStand, OrientRow, OrientCol);
   }

   internal static int ChangeAltBackBufferSize(void* h3DContainer, uint Width, uint Hight)
   {
      return Medical3DExports.ChangeAltBackBufferSize(h3DContainer, Width, Hight);
   }

   /// <summary>
   /// Like C memset, each overload takes destination, fill value and count in that order and
   /// forwards them to L_MemorySet unchanged, so count is not scaled by the size of the pointed-to
   /// type.
   /// </summary>
   internal static void memset(tagOVERLAYSTRUCT* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   /// <summary>
   /// The memcpy overloads take destination first and source second, as in C, and likewise pass
   /// count to L_MemoryCopy unscaled.
   /// </summary>
   internal static void memcpy(tagOVERLAYSTRUCT* dest, tagOVERLAYSTRUCT* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memset(tagSCROLLINFO* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memcpy(int* dest, int* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memcpy(tagRECT* dest, tagRECT* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memset(tagCONTAINER* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagICONPROPS* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(int* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagMOUSEDIRECTION* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagRECT* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagWINDOWLEVELDATA* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   /// <summary>
   /// For arrays of handles this fills the handle slots only; the regions the handles refer to are
   /// not touched.
   /// </summary>
   internal static void memset(HRGN__** dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(HPALETTE__** dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagCONTAINEREFFECTS* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(char* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagTEXTANNOTATIONOBJECT* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(void** dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(double* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagOVERLAYSTRUCT** dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   /// <summary>
   /// Copying a pointer array copies the pointer values, so both arrays then refer to the same
   /// overlay structures.
   /// </summary>
   internal static void memcpy(tagOVERLAYSTRUCT** dest, tagOVERLAYSTRUCT** src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memset(HWND__** dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memcpy(HWND__** dest, HWND__** src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memset(tagSUBCLASSDATA* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memcpy(char* dest, char* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memcpy(void** dest, void** src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memcpy(double* dest, double* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memcpy(uint* dest, uint* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memcpy(HRGN__** dest, HRGN__** src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memcpy(HPALETTE__** dest, HPALETTE__** src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memcpy(tagCONTAINEREFFECTS* dest, tagCONTAINEREFFECTS* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memset(tagTEXTANNOTATIONOBJECT** dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memcpy(tagTEXTANNOTATIONOBJECT** dest, tagTEXTANNOTATIONOBJECT** src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memcpy(tagMOUSEDIRECTION* dest, tagMOUSEDIRECTION* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   /// <summary>
   /// Any C# pointer type converts implicitly to void*, so this overload also serves pointer types
   /// that have no typed overload of their own.
   /// </summary>
   internal static void memset(void* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagANNFILEINFO* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(_LOADFILEOPTION* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(_SAVEFILEOPTION* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(sbyte* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagANNROTATEOPTIONS* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(tagGENERATORREFERENCELINE* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memcpy(tagGENERATORREFERENCELINE* dest, tagGENERATORREFERENCELINE* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   internal static void memset(tagMVREFERENCELINE* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memcpy(tagMVREFERENCELINE* dest, tagMVREFERENCELINE* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   /// <summary>
   /// Returns the magnitude of _X through fabs.
   /// </summary>
   internal static double abs(double _X)
   {
      return fabs(_X);
   }

   /// <summary>
   /// Maps to the wide-character DeleteFileW; under Win32 a nonzero result means success.
   /// </summary>
   internal static int DeleteFile(char* lpFileName)
   {
      return DeleteFileW(lpFileName);
   }

   /// <summary>
   /// Calls CopyFileW; a nonzero bFailIfExists makes the copy fail when the target file already
   /// exists.
   /// </summary>
   internal static int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists)
   {
      return CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
   }

   /// <summary>
   /// These overloads return the pointer they were given without writing to it, so the vector or
   /// matrix keeps whatever bytes it already held.
   /// </summary>
   internal static D3DXVECTOR2* InitVector2(D3DXVECTOR2* c)
   {
      return c;
   }

   internal static D3DXVECTOR3* InitVector3(D3DXVECTOR3* c)
   {
      return c;
   }

   internal static D3DXMATRIX* InitMatrix(D3DXMATRIX* c)
   {
      return c;
   }

   /// <summary>
   /// Writes x at byte offset 0 and y at offset 4, relying on the vector being two consecutive
   /// 4-byte floats.
   /// </summary>
   internal static D3DXVECTOR2* InitVector2(D3DXVECTOR2* c, float x, float y)
   {
      *(float*)c = x;
      *(float*)((long)c + 4L) = y;
      return c;
   }

   internal static void memset(uint* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   /// <summary>
   /// Forwards to SendMessageW, the wide-character form of the Win32 call.
   /// </summary>
   internal static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
   {
      return SendMessageW(hWnd, Msg, wParam, lParam);
   }

   /// <summary>
   /// Exponentiation by squaring on the absolute exponent, then a reciprocal for negative
   /// exponents. With _X 3 and _Y 5 (binary 101), n becomes 3, _X goes to 9 then 81, and n becomes
   /// 243. _Y -2 with _X 2 gives n 4 and returns 0.25; _Y 0 returns 1.0.
   /// </summary>
   internal static double PowInt(double _X, int _Y)
   {
      uint u;
      // For int.MinValue the negation wraps back to int.MinValue in unchecked code, and the uint
      // cast then gives 2147483648, its true magnitude.
      if (_Y >= 0)
         u = (uint)_Y;
      else
         u = (uint)(-_Y);
      double n = 1.0;
      while (true)
      {
         if ((u & 1) != 0)
            n = n * _X;
         u = u >> 1;
         // Returning as soon as u reaches zero skips a last squaring whose result would go unused;
         // a zero _X with a negative _Y returns infinity from 1.0 / 0.
         if (u == 0)
            return _Y < 0 ? 1.0 / n : n;
         _X = _X * _X;
      }
   }

   /// <summary>
   /// Takes only an int exponent, so fractional powers are not available through it.
   /// </summary>
   internal static double pow(double _X, int _Y)
   {
      return PowInt(_X, _Y);
   }

   /// <summary>
   /// Calls MessageBoxW and returns its result, which under Win32 identifies the button pressed or
   /// is zero on failure.
   /// </summary>
   internal static int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
   {
      return MessageBoxW(hWnd, lpText, lpCaption, uType);
   }

   internal static void memset(_MAGGLASSOPTIONS* dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   internal static void memset(HBITMAPLIST__** dest, int c, uint count)
   {
      L_MemorySet((void*)dest, c, count);
   }

   /// <summary>
   /// Copies the handle values only, leaving both arrays pointing at the same bitmap lists.
   /// </summary>
   internal static void memcpy(HBITMAPLIST__** dest, HBITMAPLIST__** src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }

   /// <summary>
   /// Copies the annotation structures byte for byte; any pointers inside them are copied as
   /// addresses, not followed.
   /// </summary>
   internal static void memcpy(tagTEXTANNOTATIONOBJECT* dest, tagTEXTANNOTATIONOBJECT* src, uint count)
   {
      L_MemoryCopy((void*)dest, (void*)src, count);
   }
}
