using System;
using System.Runtime.InteropServices;

// The native OCR engine's C types that the plug-in passes to it and reads back (the engine itself is not part of this
// build). Only the fields the plug-in touches are named; opaque handles are empty.

internal enum tagRECERR { RECERR_OK = 0, SUCCESS = 0 }
internal enum LEADOCR_STATUS { LEADOCR_E_PROGRESSABORT = 315403 }
internal enum tagZONETYPE { ZONE_TEXT, ZONE_GRAPHICS, ZONE_PHOTO, ZONE_TABLE, ZONE_CHK_BOX, ZONE_BARCODE, ZONE_BARCODE2, ZONE_BARCODE3, ZONE_BARCODE4 }
internal enum tagFILLINGMETHOD { FM_DEFAULT, FM_NOFILL, FM_OCR_OMR, FM_BY_REMOVING_LINES, FM_BY_SP_ZONE, FM_MULTI_PASSES1, FM_MULTI_PASSES2, FM_MULTI_PASSES3, FM_MULTI_PASSES4, FM_MULTI_PASSES5, FM_MULTI_PASSES6, FM_RECOGNIZE_AS_BARCODE, FM_X64 }
internal enum tagRECOGNITIONMODULE { RM_DEFAULT, RM_ADVANTAGE, RM_ICR, RM_NOOCR, RM_OMR, RM_OMR_ONLY, RM_OMR_IMAGE_BW, RM_OMR_IMAGE_GRAY, RM_OMR_IMAGE_COLOR, RM_OMR_USER_DEFINDED_MARKS, RM_CHARACTER_BASED_LANGUAGE }
internal enum tagCHR_FILTER { }
internal enum tagLANGUAGES { }
internal enum tagIMAGEINDEX { IMAGE_ORIGINAL }
internal enum tagCHECKWORDRETURNCODE { }
internal enum DOCWRTOCR_OPERATION { }

/// <summary>A zone: its rectangle first (read as a tagRECT), then the zone settings.</summary>
internal unsafe struct tagZONE
{
	public int left, top, right, bottom;
	public tagZONETYPE type;
	public tagFILLINGMETHOD FillingMethod;
	public tagRECOGNITIONMODULE RecognitionModule;
	public tagCHR_FILTER CharFilter;
	public uint wFlags;
	public uint wControl;
	public fixed sbyte check_sect[32];
	public void* Extra1;
}

/// <summary>One recognised letter: 46 bytes, read and written through the plug-in's own layout (LettersHelper).</summary>
[StructLayout(LayoutKind.Sequential, Size = 46)]
internal struct tagLETTER { }

internal struct tagIMG_INFO
{
	public int uWidth, uHeight, uXResolution, uYResolution, Stride, IBitsPerPixel;
}

internal struct tagRECDOCSTRUCT { }
internal struct tagRECPAGESTRUCT { }
internal struct tagRECSTSSTRUCT { }
internal struct tagPROGRESSMONITOR { }
internal struct ScanSoftHelper { }
internal struct _DOCWRTOCR_PAGE_PROPS { }
internal struct _DOCWRTOCR_ZONE_PROPS { }

// COM and ATL shapes of the connection-point and BSTR helpers in out.cs (pointer use only).
internal struct _GUID { }
internal struct tagVARIANT { }
internal struct IUnknown { }
internal struct ITypeInfo { }
internal struct IConnectionPoint { }
internal struct IConnectionPointContainer { }

internal partial struct _bstr_t
{
	internal struct Data_t { }
}

internal static class FixedArrays
{
	[StructLayout(LayoutKind.Sequential, Size = 80)]
	internal struct WideChar40 { }
}

internal static class ATL
{
	internal struct CComVariant { }
	internal struct _IDispEvent { }
	internal struct _ATL_FUNC_INFO { }
	internal struct DispEventImpl { }
	internal struct ContainerPtr { }
	internal struct ConnectionPointPtr { }
	internal struct ContainerPtrBase { }
	internal struct HeldContainer { }
	internal struct ConnectionPointPtrBase { }
	internal struct HeldConnectionPoint { }
}
