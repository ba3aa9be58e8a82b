/*
 * Connects a managed OCR engine to native code. Module1 holds static helpers for raw memory fills
 * and copies, for reference-counted BSTR data blocks read and written at fixed byte offsets, for
 * GUID comparison, COM variants and event-sink advise/unadvise, and for callbacks a native
 * document writer calls with an OcrDocumentWriterHelper as opaque data to fetch page bitmaps, page
 * and zone properties and to report progress. OcrEngine keeps a startup count: Startup starts the
 * native engine and initialises its six managers only on the first call, and CheckStarted guards
 * internal operations. Dispose releases owned codecs and then shuts the engine down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using Leadtools;
using Leadtools.Codecs;
using Leadtools.Forms;
using Leadtools.Forms.DocumentWriters;
using Leadtools.Forms.Ocr.Common;
using Leadtools.Forms.Ocr.Professional;
using Leadtools.Forms.Ocr.Professional.Internal;
using Leadtools.Forms.Ocr;

internal unsafe partial class Module1
{
	/// <summary>
	/// Fills count bytes at dest with c through the native L_MemorySet, with no bounds check, so
	/// the caller must own count bytes at dest.
	/// </summary>
	internal static void MemorySet(sbyte* dest, int c, uint count)
	{
		L_MemorySet((void*)dest, c, count);
	}

	internal static void MemoryCopy(sbyte* dest, byte* src, uint count)
	{
		L_MemoryCopy((void*)dest, (void*)src, count);
	}

	/// <summary>
	/// Forwards to the process-wide OcrSpellCheckManager.StaticInstance, so a callback that arrives
	/// while no instance exists returns 0 instead of dereferencing null.
	/// </summary>
	internal static uint CheckWordCallback(int nZone, char* pTobechecked, tagCHECKWORDRETURNCODE* pOpinion, void* pReserved)
	{
		OcrSpellCheckManager ocrSpellCheckManager = null;
		ocrSpellCheckManager = OcrSpellCheckManager.StaticInstance;
		uint result;
		if (ocrSpellCheckManager != null)
		{
			result = ocrSpellCheckManager.CheckWord(nZone, pTobechecked, pOpinion, pReserved);
		}
		else
		{
			result = 0u;
		}
		return result;
	}

	internal static void* AllocateMemory(uint sz)
	{
		void* result = @new(sz);
		return result;
	}

	/// <summary>
	/// A data block is three ints: offset 0 holds the handle from SysAllocString, offset 4 a second
	/// pointer set to 0, and offset 8 a reference count starting at 1. A null source gives a 0
	/// handle without error, but a 0 handle for a non-null source raises a COM error.
	/// </summary>
	internal static _bstr_t.Data_t* BstrDataConstruct(_bstr_t.Data_t* c, char* s)
	{
		*(int*)((byte*)c + 4) = 0;
		*(int*)((byte*)c + 8) = 1;
		*(int*)c = (int)SysAllocString(s);
		if (*(int*)c == 0 && s != null)
		{
			_com_issue_error(-2147024882);
		}
		return c;
	}

	/// <summary>
	/// Each of the two owned pointers is freed only when non-zero: the handle with SysFreeString
	/// and the offset-4 pointer with delete.
	/// </summary>
	internal static void BstrDataFree(_bstr_t.Data_t* c)
	{
		if (*(int*)c != 0)
		{
			SysFreeString((char*)(*(int*)c));
		}
		if (*(int*)((byte*)c + 4) != 0)
		{
			delete((void*)(*(int*)((byte*)c + 4)));
		}
	}

	internal static void BstrDataDestruct(_bstr_t.Data_t* c)
	{
		BstrDataFree(c);
	}

	/// <summary>
	/// Bit 0 of e decides whether the block itself is deleted after its contents are freed, and
	/// BstrDataRelease always passes 1.
	/// </summary>
	internal static void* BstrDataDeletingDestruct(_bstr_t.Data_t* c, uint e)
	{
		BstrDataDestruct(c);
		if ((e & 1u) != 0u)
		{
			delete((void*)c);
		}
		return (void*)c;
	}

	/// <summary>
	/// Atomically decrements the count at offset 8 and returns the new value. For example, a block
	/// shared by two _bstr_t values returns 1 on the first release and 0 on the second, and only
	/// that second release destroys and deletes the block.
	/// </summary>
	internal static uint BstrDataRelease(_bstr_t.Data_t* c)
	{
		_bstr_t.Data_t* p;
		uint refCount = (uint)InterlockedDecrement((int*)((byte*)c + 8));
		uint result;
		if (refCount == 0)
		{
			p = c;
			void* ptr;
			if (p != null)
			{
				ptr = BstrDataDeletingDestruct(p, 1u);
			}
			else
			{
				ptr = null;
			}
		}
		result = refCount;
		return result;
	}

	/// <summary>
	/// A _bstr_t is one int that points to its data block, and zeroing it after the release makes a
	/// second BstrFree do nothing.
	/// </summary>
	internal static void BstrFree(_bstr_t* c)
	{
		if (*(int*)c != 0)
		{
			BstrDataRelease((_bstr_t.Data_t*)(*(int*)c));
			*(int*)c = 0;
		}
	}

	internal static void BstrDestruct(_bstr_t* c)
	{
		BstrFree(c);
	}

	internal static char** BstrDataGetWString(_bstr_t.Data_t* c)
	{
		return (char**)c;
	}

	/// <summary>
	/// Reads the string pointer stored at offset 0 of the data block, or returns null when the
	/// _bstr_t holds no block.
	/// </summary>
	internal static char* BstrGetWString(_bstr_t* c)
	{
		int result;
		if (*(int*)c != 0)
		{
			result = *(int*)BstrDataGetWString((_bstr_t.Data_t*)(*(int*)c));
		}
		else
		{
			result = 0;
		}
		return (char*)result;
	}

	/// <summary>
	/// Compares all 16 bytes with memcmp and reports a match as the int 1.
	/// </summary>
	internal static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		int result;
		if (memcmp((void*)rguid1, (void*)rguid2, 16u) == 0)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns the same fixed code for every input and reads none of its arguments, as
	/// GetIDsOfNames, GetTypeInfo and GetTypeInfoCount below also do.
	/// </summary>
	internal static int GetFuncInfoFromId(ATL.DispEventImpl* c, _GUID* e, int h, uint p, ATL._ATL_FUNC_INFO* s)
	{
		return -2147467263;
	}

	/// <summary>
	/// VariantInit here pairs with VariantClear in CComVariantDestruct, so a constructed variant
	/// can always be cleared.
	/// </summary>
	internal static ATL.CComVariant* CComVariantConstruct(ATL.CComVariant* c)
	{
		VariantInit((tagVARIANT*)c);
		return c;
	}

	internal static int CComVariantClear(ATL.CComVariant* c)
	{
		int result = VariantClear((tagVARIANT*)c);
		return result;
	}

	internal static void CComVariantDestruct(ATL.CComVariant* c)
	{
		CComVariantClear(c);
	}

	internal static int GetIDsOfNames(ATL.DispEventImpl* c, _GUID* e, char** h, uint p, uint s, int* t)
	{
		return -2147467263;
	}

	internal static int GetTypeInfo(ATL.DispEventImpl* c, uint e, uint h, ITypeInfo** p)
	{
		return -2147467263;
	}

	internal static int GetTypeInfoCount(ATL.DispEventImpl* c, uint* e)
	{
		return -2147467263;
	}

	/// <summary>
	/// Returns the constant 1 and keeps no count. DispEventRelease does the same, so these calls
	/// never end the sink's lifetime.
	/// </summary>
	internal static uint DispEventAddRef(ATL.DispEventImpl* c)
	{
		return 1u;
	}

	/// <summary>
	/// Compares the GUID with one fixed 16-byte value as four ints, without memcmp.
	/// </summary>
	internal static int InlineIsEqualUnknown(_GUID* rguid1)
	{
		int result;
		if (*(int*)rguid1 == 0 && *(int*)((byte*)rguid1 + 4) == 0 && *(int*)((byte*)rguid1 + 8) == 192 && *(int*)((byte*)rguid1 + 12) == 1174405120)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Gives the same result as IsEqualGUID but compares four ints and stops at the first pair that
	/// differs.
	/// </summary>
	internal static int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		int result;
		if (*(int*)rguid1 == *(int*)rguid2 && *(int*)((byte*)rguid1 + 4) == *(int*)((byte*)rguid2 + 4) && *(int*)((byte*)rguid1 + 8) == *(int*)((byte*)rguid2 + 8) && *(int*)((byte*)rguid1 + 12) == *(int*)((byte*)rguid2 + 12))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static uint DispEventRelease(ATL.DispEventImpl* c)
	{
		return 1u;
	}

	/// <summary>
	/// The advise cookie lives at offset 40 of the sink. After AtlUnadvise it is overwritten with
	/// the sentinel -16843010 whatever the result, which lets DispEventAdvise run again.
	/// </summary>
	internal static int DispEventUnadvise(ATL._IDispEvent* c, IUnknown* pUnk, _GUID* piid)
	{
		int result = AtlUnadvise(pUnk, piid, (uint)(*(int*)((byte*)c + 40)));
		*(int*)((byte*)c + 40) = -16843010;
		return result;
	}

	/// <summary>
	/// Each pointer wrapper holds one int-sized interface pointer at offset 0, and construction
	/// zeroes it so the wrapper starts empty.
	/// </summary>
	internal static ATL.ContainerPtrBase* ContainerPtrBaseConstruct(ATL.ContainerPtrBase* c)
	{
		*(int*)c = 0;
		return c;
	}

	internal static ATL.ContainerPtr* ContainerPtrConstruct(ATL.ContainerPtr* c)
	{
		ContainerPtrBaseConstruct((ATL.ContainerPtrBase*)c);
		return c;
	}

	internal static void ContainerPtrDestruct(ATL.ContainerPtr* c)
	{
		ContainerPtrRelease((ATL.ContainerPtrBase*)c);
	}

	internal static ATL.ConnectionPointPtrBase* ConnectionPointPtrBaseConstruct(ATL.ConnectionPointPtrBase* c)
	{
		*(int*)c = 0;
		return c;
	}

	internal static ATL.ConnectionPointPtr* ConnectionPointPtrConstruct(ATL.ConnectionPointPtr* c)
	{
		ConnectionPointPtrBaseConstruct((ATL.ConnectionPointPtrBase*)c);
		return c;
	}

	internal static void ConnectionPointPtrDestruct(ATL.ConnectionPointPtr* c)
	{
		ConnectionPointPtrRelease((ATL.ConnectionPointPtrBase*)c);
	}

	/// <summary>
	/// The Address accessors return the wrapper itself as the pointer slot, so a call that outputs
	/// an interface writes straight into the wrapper. The Get accessors read that same slot.
	/// </summary>
	internal static IConnectionPointContainer** ContainerPtrAddress(ATL.ContainerPtrBase* c)
	{
		IConnectionPointContainer** result = (IConnectionPointContainer**)c;
		return result;
	}

	internal static ATL.HeldContainer* ContainerPtrGet(ATL.ContainerPtrBase* c)
	{
		ATL.HeldContainer* result = (ATL.HeldContainer*)(*(int*)c);
		return result;
	}

	internal static IConnectionPoint** ConnectionPointPtrAddress(ATL.ConnectionPointPtrBase* c)
	{
		IConnectionPoint** result = (IConnectionPoint**)c;
		return result;
	}

	internal static ATL.HeldConnectionPoint* ConnectionPointPtrGet(ATL.ConnectionPointPtrBase* c)
	{
		ATL.HeldConnectionPoint* result = (ATL.HeldConnectionPoint*)(*(int*)c);
		return result;
	}

	/// <summary>
	/// The cookie at offset 40 must still hold the sentinel, meaning not yet advised, or a COM
	/// error is raised before AtlAdvise runs. AtlAdvise then stores the new cookie at that offset.
	/// </summary>
	internal static int DispEventAdvise(ATL._IDispEvent* c, IUnknown* pUnk, _GUID* piid)
	{
		int result;
		if (*(int*)((byte*)c + 40) == -16843010)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		if (result == 0)
		{
			_com_issue_error(-2147467259);
		}
		result = AtlAdvise(pUnk, (IUnknown*)c, piid, (uint*)((byte*)c + 40));
		return result;
	}

	/// <summary>
	/// Maps native operation codes onto the helper's progress calls. Codes 0 and 1 open and close
	/// an OcrGetData operation, 2 and 3 bracket each page, 4 closes the current manual operation
	/// and opens a new OcrGetData one, and 5 closes it. Any other code is ignored. If ocrData is
	/// not an OcrDocumentWriterHelper, the as-cast yields null and the handled codes throw
	/// NullReferenceException.
	/// </summary>
	internal static void DocumentWriterOperationCallback(object ocrData, DOCWRTOCR_OPERATION operation, int pageIndex)
	{
		OcrDocumentWriterHelper ocrDocumentWriterHelper = null;
		ocrDocumentWriterHelper = ocrData as OcrDocumentWriterHelper;

		switch ((int)operation)
		{
		case 0:
			ocrDocumentWriterHelper._callbackHelper.BeginManualOperation(OcrProgressOperation.OcrGetData, 0, 100);
			break;
		case 1:
			ocrDocumentWriterHelper._callbackHelper.EndManualOperation();
			break;
		case 2:
			ocrDocumentWriterHelper._callbackHelper.BeginPage();
			// Only page index 0 also opens an OcrFormGetData operation, and later pages just call
			// BeginPage.
			if (pageIndex == 0)
			{
				ocrDocumentWriterHelper._callbackHelper.BeginManualOperation(OcrProgressOperation.OcrFormGetData, 0, 100);
			}
			break;
		case 3:
			ocrDocumentWriterHelper._callbackHelper.EndPage();
			break;
		case 4:
			ocrDocumentWriterHelper._callbackHelper.EndManualOperation();
			ocrDocumentWriterHelper._callbackHelper.BeginManualOperation(OcrProgressOperation.OcrGetData, 0, 100);
			break;
		case 5:
			ocrDocumentWriterHelper._callbackHelper.EndManualOperation();
			break;
		}
	}

	/// <summary>
	/// Copies a fixed 208 bytes of the page image's current bitmap handle into the handle supplied
	/// by native code. pageIndex must lie within the document's Pages.
	/// </summary>
	internal static void GetPageBitmapCallback(object ocrData, void* __unnamed001, uint pageIndex, _BITMAPHANDLE* bitmapHandle)
	{
		RasterImage rasterImage = null;
		IOcrPage ocrPage = null;
		OcrDocumentWriterHelper ocrDocumentWriterHelper = null;
		ocrPage = null;
		rasterImage = null;
		ocrDocumentWriterHelper = ocrData as OcrDocumentWriterHelper;
		ocrPage = ocrDocumentWriterHelper._ocrDocument.Pages[(int)pageIndex];
		rasterImage = ocrPage.GetRasterImage();
		IntPtr currentBitmapHandle = rasterImage.CurrentBitmapHandle;
		CopyBitmapHandle(bitmapHandle, currentBitmapHandle.ToPointer(), 208u);
		// The native handle now refers to the same pixel data, so disposing rasterImage must not
		// free that data.
		rasterImage.NoFreeDataOnDispose = true;
	}

	/// <summary>
	/// The first int of props becomes 1 when the page is recognized and 0 when it is not.
	/// </summary>
	internal static void GetPagePropsCallback(object ocrData, void* __unnamed001, uint pageIndex, _DOCWRTOCR_PAGE_PROPS* props)
	{
		IOcrPage ocrPage = null;
		OcrDocumentWriterHelper ocrDocumentWriterHelper = null;
		ocrDocumentWriterHelper = ocrData as OcrDocumentWriterHelper;
		ocrPage = ocrDocumentWriterHelper._ocrDocument.Pages[(int)pageIndex];
		*(int*)props = ocrPage.IsRecognized ? 1 : 0;
	}

	internal static uint GetZoneCountCallback(object ocrData, void* __unnamed001, uint pageIndex)
	{
		IOcrPage ocrPage = null;
		OcrDocumentWriterHelper ocrDocumentWriterHelper = null;
		ocrDocumentWriterHelper = ocrData as OcrDocumentWriterHelper;
		ocrPage = ocrDocumentWriterHelper._ocrDocument.Pages[(int)pageIndex];
		return (uint)((ICollection<OcrZone>)ocrPage.Zones).Count;
	}

	/// <summary>
	/// The first int of props gets a category. Any SymbolZone fill gives 2; otherwise ZoneType 1
	/// gives 1, ZoneType 2, 8 or 9 gives 2, and every other type gives 0. For example, ZoneType 9
	/// becomes 9 − 1 = 8, which falls under case 8 and gives 2.
	/// </summary>
	internal static void GetZonePropsCallback(object ocrData, void* __unnamed001, uint pageIndex, uint zoneIndex, _DOCWRTOCR_ZONE_PROPS* props)
	{
		IOcrPage ocrPage = null;
		OcrDocumentWriterHelper ocrDocumentWriterHelper = null;
		ocrDocumentWriterHelper = ocrData as OcrDocumentWriterHelper;
		ocrPage = ocrDocumentWriterHelper._ocrDocument.Pages[(int)pageIndex];
		OcrZone ocrZone = ((IList<OcrZone>)ocrPage.Zones)[(int)zoneIndex];
		if (ocrZone.FillMethod == OcrZoneFillMethod.SymbolZone)
		{
			*(int*)props = 2;
		}
		else
		{
			switch ((int)ocrZone.ZoneType - 1)
			{
			case 0:
				*(int*)props = 1;
				break;
			case 1:
			case 7:
			case 8:
				*(int*)props = 2;
				break;
			default:
				*(int*)props = 0;
				break;
			}
		}
		LogicalRectangle logicalRectangle = ocrZone.Bounds;
		// Bounds are logical units, and ToRectangle with the page DPI turns them into pixels.
		// These are written as left, top, right and bottom at offsets 4 to 16, and offsets 20 and
		// 24 are zeroed.
		Rectangle rectangle = logicalRectangle.ToRectangle((double)ocrPage.DpiX, (double)ocrPage.DpiY);
		*(int*)((byte*)props + 4) = rectangle.Left;
		*(int*)((byte*)props + 8) = rectangle.Top;
		*(int*)((byte*)props + 12) = rectangle.Right;
		*(int*)((byte*)props + 16) = rectangle.Bottom;
		*(int*)((byte*)props + 20) = 0;
		*(int*)((byte*)props + 24) = 0;
	}

	/// <summary>
	/// Returns wcscpy_s's error code. The source, terminator included, must fit in 40 wide
	/// characters.
	/// </summary>
	internal static int CopyFixedString(FixedArrays.WideChar40* _Dest, char* _Source)
	{
		return wcscpy_s((char*)_Dest, 40u, _Source);
	}

	internal static void CopyBitmapHandle(_BITMAPHANDLE* dest, void* src, uint count)
	{
		L_MemoryCopy((void*)dest, src, count);
	}
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal unsafe partial struct _bstr_t
{
	[SpecialName]
	public static void CopyConstruct(_bstr_t* c, _bstr_t* e)
	{
		Module1.BstrCopy(c, e);
	}

	/// <summary>
	/// Releases this value's share of the data block, which frees the block only when its count
	/// reaches 0.
	/// </summary>
	[SpecialName]
	public static void Destruct(_bstr_t* c)
	{
		Module1.BstrDestruct(c);
	}
}
namespace Leadtools.Forms.Ocr.Professional
{
	public partial class OcrEngine : MarshalByRefObject, IOcrEngine
	{
		private bool _useThunkServer;

		/// <summary>
		/// Native helper pointer, exposed to other engine code through RecHelper.
		/// </summary>
		private unsafe ScanSoftHelper* _recHelper;

		/// <summary>
		/// Indexed by SupportDll value in IsSupportDllPresent, so every value asked about must be
		/// within the array.
		/// </summary>
		private bool[] _supportDllFound;

		private int _sid;

		/// <summary>
		/// Incremented by each Startup call, and IsStarted is true while it is positive.
		/// </summary>
		private int _startupCount;

		private string _workDirectory;

		private RasterCodecs _rasterCodecs;

		/// <summary>
		/// True only when Startup created the codecs itself, and only then does
		/// DisposeManagedResources dispose them.
		/// </summary>
		private bool _disposeRasterCodecs;

		private DocumentWriter _documentWriter;

		private bool _disposeDocumentWriter;

		private IOcrSettingManager _settingManager;

		private IOcrLanguageManager _languageManager;

		private IOcrSpellCheckManager _spellCheckManager;

		private IOcrZoneManager _zoneManager;

		private IOcrDocumentManager _documentManager;

		private IOcrAutoRecognizeManager _autoRecognizeManager;

		/// <summary>
		/// Reset to 0 by every Startup call.
		/// </summary>
		private global::tagLANGUAGES _sellang;

		/// <summary>
		/// Codecs the engine created are disposed first and the writer reference is dropped.
		/// Shutdown and ReleaseUnmanagedResources then run in that order, and codecs supplied by
		/// the caller are left undisposed.
		/// </summary>
		private void DisposeManagedResources()
		{
			if (_disposeRasterCodecs && _rasterCodecs != null)
			{
				Helper.Dispose(_rasterCodecs);
				_rasterCodecs = null;
			}
			if (_disposeDocumentWriter && _documentWriter != null)
			{
				_documentWriter = null;
			}
			Shutdown();
			ReleaseUnmanagedResources();
		}

		private void ReleaseUnmanagedResources()
		{
		}

		/// <summary>
		/// Only the first call (count 0) sets the work directory, starts the native engine and
		/// initialises the managers, and later calls skip that block. A null or empty workDirectory
		/// means the temp path. A missing directory throws DirectoryNotFoundException before
		/// anything starts, leaving the count unchanged. Every successful call resets the selected
		/// language and replaces the codecs and writer, and a null argument makes the engine create
		/// and own a new instance.
		/// </summary>
		public virtual void Startup(RasterCodecs rasterCodecs, DocumentWriter documentWriter, string workDirectory, string startupParameters)
		{
			SupportHelper.CheckIfSupportIsUnlocked(RasterSupportType.OcrProfessionalRecognition);
			if (_startupCount == 0)
			{
				if (string.IsNullOrEmpty(workDirectory))
				{
					UseDefaultWorkDirectory();
				}
				else
				{
					if (!Directory.Exists(workDirectory))
					{
						throw new DirectoryNotFoundException(string.Format(CultureInfo.InvariantCulture, "Could not find a part of the path '{0}'", new object[1] { workDirectory }));
					}
					_workDirectory = workDirectory;
				}
				// StartupEngine runs before any manager's Initialize call, and the managers
				// initialise in this fixed order.
				StartupEngine(startupParameters);
				((OcrSettingManager)_settingManager).Initialize();
				((OcrLanguageManager)_languageManager).Initialize();
				((OcrSpellCheckManager)_spellCheckManager).Initialize();
				((OcrZoneManager)_zoneManager).Initialize();
				((OcrDocumentManager)_documentManager).Initialize();
				((OcrAutoRecognizeManager)_autoRecognizeManager).Initialize();
			}
			_sellang = (global::tagLANGUAGES)0;
			_startupCount++;
			if (rasterCodecs != null)
			{
				_rasterCodecs = rasterCodecs;
				_disposeRasterCodecs = false;
			}
			else
			{
				// RasterCodecs.Startup runs before the engine's own RasterCodecs instance is
				// constructed.
				RasterCodecs.Startup();
				_rasterCodecs = new RasterCodecs();
				_disposeRasterCodecs = true;
			}
			if (documentWriter != null)
			{
				_documentWriter = documentWriter;
				_disposeDocumentWriter = false;
			}
			else
			{
				_documentWriter = new DocumentWriter();
				_disposeDocumentWriter = true;
			}
		}

		/// <summary>
		/// Passes a null writer, so Startup creates a DocumentWriter that the engine owns.
		/// </summary>
		public virtual void Startup(RasterCodecs rasterCodecs, string workDirectory, string startupParameters)
		{
			Startup(rasterCodecs, null, workDirectory, startupParameters);
		}

		public virtual bool IsStarted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int started;
				if (_startupCount > 0)
				{
					started = 1;
				}
				else
				{
					started = 0;
				}
				return started != 0;
			}
		}

		public virtual string WorkDirectory
		{
			get
			{
				string workDirectory = _workDirectory;
				return workDirectory;
			}
		}

		public virtual RasterCodecs RasterCodecsInstance
		{
			get
			{
				RasterCodecs rasterCodecs = _rasterCodecs;
				return rasterCodecs;
			}
		}

		public virtual DocumentWriter DocumentWriterInstance
		{
			get
			{
				DocumentWriter documentWriter = _documentWriter;
				return documentWriter;
			}
		}

		public virtual IOcrSettingManager SettingManager
		{
			get
			{
				IOcrSettingManager settingManager = _settingManager;
				return settingManager;
			}
		}

		public virtual IOcrLanguageManager LanguageManager
		{
			get
			{
				IOcrLanguageManager languageManager = _languageManager;
				return languageManager;
			}
		}

		public virtual IOcrSpellCheckManager SpellCheckManager
		{
			get
			{
				IOcrSpellCheckManager spellCheckManager = _spellCheckManager;
				return spellCheckManager;
			}
		}

		public virtual IOcrZoneManager ZoneManager
		{
			get
			{
				IOcrZoneManager zoneManager = _zoneManager;
				return zoneManager;
			}
		}

		public virtual IOcrDocumentManager DocumentManager
		{
			get
			{
				IOcrDocumentManager documentManager = _documentManager;
				return documentManager;
			}
		}

		public virtual IOcrAutoRecognizeManager AutoRecognizeManager
		{
			get
			{
				IOcrAutoRecognizeManager autoRecognizeManager = _autoRecognizeManager;
				return autoRecognizeManager;
			}
		}

		public virtual string GetErrorCodeString(long code)
		{
			string s = null;
			s = ErrorHelper.GetString(code);
			string result = s;
			return result;
		}

		/// <summary>
		/// Throws InvalidOperationException unless Startup has run. When updateSettings is true, it
		/// also calls OcrSettingManager.UpdateEngine before the caller goes on.
		/// </summary>
		internal void CheckStarted([MarshalAs(UnmanagedType.U1)] bool updateSettings)
		{
			if (!IsStarted)
			{
				throw new InvalidOperationException("Engine not started");
			}
			if (updateSettings)
			{
				((OcrSettingManager)_settingManager).UpdateEngine();
			}
		}

		private void UseDefaultWorkDirectory()
		{
			_workDirectory = Path.GetTempPath();
		}

		/// <summary>
		/// Builds a name from a new GUID with its dashes removed, a dot and the extension, so "tif"
		/// gives a 32-hex-digit name ending in ".tif" inside the work directory. No file is
		/// created, and _workDirectory must already be set by Startup.
		/// </summary>
		internal string GetTemporaryFileName(string extension)
		{
			string s = null;
			string result;
			Guid guid = Guid.NewGuid();
			s = guid.ToString().Replace("-", null) + "." + extension;
			s = Path.Combine(_workDirectory, s);
			result = s;
			return result;
		}

		internal unsafe ScanSoftHelper* RecHelper
		{
			get
			{
				ScanSoftHelper* recHelper = _recHelper;
				return recHelper;
			}
		}

		internal int SID
		{
			get
			{
				int sid = _sid;
				return sid;
			}
		}

		/// <summary>
		/// Looks up the flag by enum value, and a value outside the array throws
		/// IndexOutOfRangeException.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal bool IsSupportDllPresent(SupportDll supportDll)
		{
			bool result = _supportDllFound[(int)supportDll];
			return result;
		}

		internal global::tagLANGUAGES SelectedLanguage
		{
			get
			{
				global::tagLANGUAGES sellang = _sellang;
				return sellang;
			}
			set
			{
				_sellang = value;
			}
		}

		/// <summary>
		/// magicValue must match the fixed string exactly under ordinal comparison, or construction
		/// throws. Each of the six managers gets this engine and is only created here, and Startup
		/// initialises them later.
		/// </summary>
		public OcrEngine(string magicValue, [MarshalAs(UnmanagedType.U1)] bool useThunkServer)
		{
			if (string.Compare(magicValue, "EBDBEE0B-EC5C-4017-AB97-02342FEBB3AB", StringComparison.Ordinal) != 0)
			{
				throw new InvalidOperationException("Use Leadtools.Forms.Ocr.OcrEngineManager.CreateEngine to create an instance of OcrEngine");
			}
			_useThunkServer = useThunkServer;
			_settingManager = new OcrSettingManager(this);
			_languageManager = new OcrLanguageManager(this);
			_spellCheckManager = new OcrSpellCheckManager(this);
			_zoneManager = new OcrZoneManager(this);
			_documentManager = new OcrDocumentManager(this);
			_autoRecognizeManager = new OcrAutoRecognizeManager(this);
		}

		private OcrEngine()
		{
		}

		/// <summary>
		/// With disposing true the full managed path runs, which also releases unmanaged resources.
		/// With false only ReleaseUnmanagedResources runs.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManagedResources();
			}
			else
			{
				ReleaseUnmanagedResources();
			}
		}

		/// <summary>
		/// The full dispose path runs first, and then SuppressFinalize stops the finalizer from
		/// repeating the cleanup.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
