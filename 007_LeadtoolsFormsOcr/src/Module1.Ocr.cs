/*
 * Supplies the native calls the plug-in's code expects: engine entry points bound by DllImport
 * under readable names, plus managed versions of C runtime memory and string routines, heap
 * allocation, BSTR and VARIANT imports from oleaut32, and ATL smart-pointer releases. The memory
 * helpers work byte by byte on raw pointers, so callers must pass valid buffers of at least count
 * bytes. Reference counts change through Interlocked, and held COM pointers are released through
 * Marshal.Release and then zeroed. NativeMethods binds the remaining engine calls to the same
 * library name.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Leadtools.Forms.Ocr.Professional;
using Leadtools.Internal;

/// <summary>
/// The native routines the plug-in's managed classes call through Module1: the OCR engine's user-dictionary and zone
/// calls (DllImport; the engine library is not part of this build, so they fail when called), the memory and string
/// routines of the C/C++ runtime, and the BSTR/COM helpers of out.cs.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Same library name as NativeMethods uses; the runtime loads the library on the first call to
	/// any import, and if it cannot be found, that call throws DllNotFoundException.
	/// </summary>
	private const string Engine = "OcrEngine";

	/// <summary>
	/// EntryPoint binds the readable managed name to the export given; imports without EntryPoint
	/// must match an export by their own name.
	/// </summary>
	[DllImport(Engine, EntryPoint = "btv")] internal static extern tagRECERR RecCloseUserDictionary(ScanSoftHelper* helper, int sid);
	[DllImport(Engine)] internal static extern tagRECERR btw(ScanSoftHelper* helper, int sid, int flags, sbyte* defaultSectionName);
	[DllImport(Engine)] internal static extern tagRECERR btz(ScanSoftHelper* helper, int sid);
	[DllImport(Engine, EntryPoint = "bwc")] internal static extern tagRECERR RecDeleteAllZones(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage);
	[DllImport(Engine, EntryPoint = "bwd")] internal static extern tagRECERR RecDeleteZone(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage, int index);
	[DllImport(Engine, EntryPoint = "bvz")] internal static extern tagRECERR RecGetZoneInfo(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage, tagIMAGEINDEX image, tagZONE* zone, int index);

	// The spell-check callback the engine calls for a zone (set into tagZONE.Extra1 when quick spell checking is on).
	internal delegate uint CheckWordDelegate(int nZone, char* pTobechecked, tagCHECKWORDRETURNCODE* pOpinion, void* pReserved);
	/// <summary>
	/// The static field keeps the delegate reachable for the life of the process; if it were
	/// collected, the function pointer handed to the engine would dangle.
	/// </summary>
	private static readonly CheckWordDelegate _checkWord = CheckWordCallback;
	/// <summary>
	/// Created once at type initialisation from _checkWord, so every zone that gets the callback
	/// receives the same pointer.
	/// </summary>
	internal static readonly void* CheckWordCallbackPtr = Marshal.GetFunctionPointerForDelegate(_checkWord).ToPointer();

	/// <summary>
	/// Only the low byte of c is written to each byte, as with C memset; the tagZONE overload lets
	/// callers clear a zone struct without a cast.
	/// </summary>
	internal static void memset(tagZONE* dest, int c, uint count) { L_MemorySet(dest, c, count); }

	internal static void L_MemorySet(void* dest, int c, uint count)
	{
		for (uint i = 0; i < count; i++)
			((byte*)dest)[i] = (byte)c;
	}

	/// <summary>
	/// Buffer.MemoryCopy takes the source first, the reverse of C's argument order; the destination
	/// size is given as count, so the copy is never refused as too large.
	/// </summary>
	internal static void L_MemoryCopy(void* dest, void* src, uint count)
	{
		Buffer.MemoryCopy(src, dest, count, count);
	}

	/// <summary>
	/// Bytes are compared unsigned, and the result is -1, 0 or 1 rather than the byte difference:
	/// 0x01 against 0xFF gives -1, and a count of 0 gives 0.
	/// </summary>
	internal static int memcmp(void* buf1, void* buf2, uint count)
	{
		for (uint i = 0; i < count; i++)
			if (((byte*)buf1)[i] != ((byte*)buf2)[i])
				return ((byte*)buf1)[i] < ((byte*)buf2)[i] ? -1 : 1;
		return 0;
	}

	/// <summary>
	/// size counts characters including the terminator. With size 4, "abc" is copied and terminated
	/// at dest[3], while "abcd" reaches i = 3, where i + 1 &gt;= 4, so dest becomes an empty string
	/// and 34 is returned.
	/// </summary>
	internal static int wcscpy_s(char* dest, uint size, char* source)
	{
		uint i = 0;
		for (; source[i] != '\0'; i++)
			if (i + 1 >= size) { dest[0] = '\0'; return 34; } // ERANGE
			else dest[i] = source[i];
		dest[i] = '\0';
		return 0;
	}

	internal static void* @new(uint size) { return Marshal.AllocHGlobal((int)size).ToPointer(); }
	internal static void delete(void* p) { Marshal.FreeHGlobal((IntPtr)p); }
	/// <summary>
	/// Returns the decremented value, as the Win32 call does, so callers can test the result for
	/// zero.
	/// </summary>
	internal static int InterlockedDecrement(int* addend) { return Interlocked.Decrement(ref *addend); }
	/// <summary>
	/// Always throws; the COMException carries hr as its HResult and no message of its own.
	/// </summary>
	internal static void _com_issue_error(int hr) { throw new COMException(null, hr); }

	/// <summary>
	/// BSTR and VARIANT handling is passed to the OLE Automation library through these four
	/// imports.
	/// </summary>
	[DllImport("oleaut32.dll")] internal static extern char* SysAllocString(char* psz);
	[DllImport("oleaut32.dll")] internal static extern void SysFreeString(char* bstr);
	[DllImport("oleaut32.dll")] internal static extern void VariantInit(tagVARIANT* pvarg);
	[DllImport("oleaut32.dll")] internal static extern int VariantClear(tagVARIANT* pvarg);

	// _bstr_t copy: share the source's data and count one more reference to it.
	internal static void BstrCopy(_bstr_t* c, _bstr_t* e)
	{
		*(int*)c = *(int*)e;
		// A zero data pointer is copied as zero with no count to change; otherwise the int at byte
		// offset 8 of the shared block is incremented atomically.
		if (*(int*)c != 0)
			Interlocked.Increment(ref *(int*)((byte*)(*(int*)c) + 8));
	}

	// Connection-point advise/unadvise: this build has no COM connection points, so both answer E_NOTIMPL like the
	// other event-sink members in out.cs.
	internal static int AtlAdvise(IUnknown* pUnkCP, IUnknown* pUnk, _GUID* iid, uint* pdw) { return -2147467263; }
	internal static int AtlUnadvise(IUnknown* pUnkCP, _GUID* iid, uint dw) { return -2147467263; }

	// Smart-pointer release of the held container / connection point.
	internal static void ContainerPtrRelease(ATL.ContainerPtrBase* c) { ReleaseHeld((int*)c); }
	internal static void ConnectionPointPtrRelease(ATL.ConnectionPointPtrBase* c) { ReleaseHeld((int*)c); }

	private static void ReleaseHeld(int* p)
	{
		// Zeroing after Release makes a second call on the same holder do nothing, instead of
		// releasing the object twice.
		if (*p != 0)
			Marshal.Release((IntPtr)(*p));
		*p = 0;
	}
}

namespace Leadtools.Forms.Ocr.Professional.Internal
{
	/// <summary>The OCR engine calls of pages, documents, progress and settings (DllImport; the engine library is not part of this build).</summary>
	internal static unsafe class NativeMethods
	{
		private const string Engine = "OcrEngine";

		[DllImport(Engine, EntryPoint = "bxs")] internal static extern tagRECERR RecFreeRecognitionData(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage);
		[DllImport(Engine, EntryPoint = "bvf")] internal static extern tagRECERR RecFreeImg(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage);
		[DllImport(Engine, EntryPoint = "bxh")] internal static extern tagRECERR RecDeletePage(ScanSoftHelper* helper, int sid, tagRECDOCSTRUCT* hdoc, int index);
		[DllImport(Engine, EntryPoint = "btt")] internal static extern tagRECERR RecSetProgressMonitor(ScanSoftHelper* helper, int sid, nint callback, nint context);
		[DllImport(Engine, EntryPoint = "bvq")] internal static extern tagRECERR RecUpdateFillMethod(ScanSoftHelper* helper, int sid, tagRECPAGESTRUCT* hpage, int flags);
		[DllImport(Engine)] internal static extern tagRECERR RecGetSettingHandle(ScanSoftHelper* helper, tagRECSTSSTRUCT* root_of_query, sbyte* symb_name, tagRECSTSSTRUCT** ret_handle, int* has_setting);
		[DllImport(Engine)] internal static extern tagRECERR RecGetSettingInt(ScanSoftHelper* helper, int sid, tagRECSTSSTRUCT* sett, int* the_value);
		[DllImport(Engine)] internal static extern tagRECERR RecGetSettingString(ScanSoftHelper* helper, int sid, tagRECSTSSTRUCT* sett, sbyte* the_value, uint the_value_count);
		[DllImport(Engine)] internal static extern tagRECERR RecGetSettingUString(ScanSoftHelper* helper, int sid, tagRECSTSSTRUCT* sett, char* the_value, uint the_value_count);
		[DllImport(Engine)] internal static extern tagRECERR RecSetSettingInt(ScanSoftHelper* helper, int sid, tagRECSTSSTRUCT* sett, int new_value);
		// Engine start and end, documents, pages, zones and results.
		[DllImport(Engine, CharSet = CharSet.Unicode)] internal static extern tagRECERR RecInitPlus(string workDirectory, string startupParameters, ScanSoftHelper** helper, int* sid);
		[DllImport(Engine)] internal static extern tagRECERR RecQuitPlus(ScanSoftHelper* helper, int sid);
		[DllImport(Engine)] internal static extern tagRECERR RecCreateDocument(ScanSoftHelper* helper, int sid, tagRECDOCSTRUCT** hdoc);
		[DllImport(Engine)] internal static extern tagRECERR RecDeleteDocument(ScanSoftHelper* helper, int sid, tagRECDOCSTRUCT* hdoc);
		[DllImport(Engine, CharSet = CharSet.Unicode)] internal static extern tagRECERR RecSaveDocument(ScanSoftHelper* helper, int sid, tagRECDOCSTRUCT* hdoc, string fileName, int format);
		/// <summary>
		/// bits points to the caller's raw image buffer; the page handle comes back through hpage
		/// and is used by the zone, recognition and free calls.
		/// </summary>
		[DllImport(Engine)] internal static extern tagRECERR RecLoadImg(ScanSoftHelper* helper, int sid, int width, int height, int bitsPerPixel, int bytesPerLine, int dpiX, int dpiY, byte* bits, tagRECPAGESTRUCT** hpage);
		[DllImport(Engine)] internal static extern tagRECERR RecGetImgInfo(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage, tagIMAGEINDEX image, tagIMG_INFO* info);
		[DllImport(Engine)] internal static extern tagRECERR RecGetImgBits(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage, tagIMAGEINDEX image, byte* bits, int size);
		[DllImport(Engine)] internal static extern tagRECERR RecPreprocessImg(ScanSoftHelper* helper, int sid, tagRECPAGESTRUCT* hpage, int command);
		[DllImport(Engine)] internal static extern tagRECERR RecRecognize(ScanSoftHelper* helper, int sid, tagRECPAGESTRUCT* hpage);
		[DllImport(Engine)] internal static extern tagRECERR RecLocateZones(ScanSoftHelper* helper, int sid, tagRECPAGESTRUCT* hpage, int parser, tagFILLINGMETHOD fillMethod);
		[DllImport(Engine)] internal static extern tagRECERR RecGetZoneCount(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage, int* count);
		[DllImport(Engine)] internal static extern tagRECERR RecInsertZone(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage, tagZONE* zone, int index);
		[DllImport(Engine)] internal static extern tagRECERR RecUpdateZone(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage, tagZONE* zone, int index);
		[DllImport(Engine)] internal static extern tagRECERR RecGetLetters(ScanSoftHelper* helper, tagRECPAGESTRUCT* hpage, tagIMAGEINDEX image, tagLETTER** letters, int* count);
		[DllImport(Engine)] internal static extern tagRECERR RecUseUserDictionary(ScanSoftHelper* helper, int sid, sbyte* fileName, sbyte* defaultSectionName);
	}
}
