// Stand-in for the global native types of the toolkit's C API and of Win32 that the decompiled mixed-mode parts (007, 009)
// pass through their Module1 forwarders: opaque handles and structs, declared only so that pointers to them can be passed on.
// No code reads their fields, so they stay empty, except tagRECT, whose corners the OCR plug-in reads and writes.
// (Declared public here, they also hide same-named internal types of the WinForms reference assemblies.)

// Opaque handles (used as T* only)
public struct HBITMAP__ { }
public struct HBITMAPLIST__ { }
public struct HBRUSH__ { }
public struct HDC__ { }
public struct HENHMETAFILE__ { }
public struct HFONT__ { }
public struct HICON__ { }
public struct HINSTANCE__ { }
public struct HMENU__ { }
public struct HMETAFILE__ { }
public struct HPALETTE__ { }
public struct HPEN__ { }
public struct HPLAYBACK__ { }
public struct HRGN__ { }
public struct HWND__ { }
public struct L_HFILE__ { }

// Win32 structs
public struct tagRECT { public int left; public int top; public int right; public int bottom; }
public struct tagPOINT { }
public struct tagRGBQUAD { }
public struct tagBITMAPINFO { }
public struct tagBITMAPINFOHEADER { }
public struct tagBITMAP { }
public struct tagLOGFONTA { }
public struct tagLOGFONTW { }
public struct tagLOGBRUSH { }
public struct tagLOGPEN { }
public struct tagLOGPALETTE { }
public struct tagXFORM { }
public struct tagSCROLLINFO { }
public struct _RGNDATA { }
public struct _SECURITY_ATTRIBUTES { }
public struct _devicemodeA { }
public struct _devicemodeW { }

// Toolkit C structs
public struct _BITMAPHANDLE { }
public struct _LEADRGN { }
public struct _METABITMAP { }
public struct _OVERLAYATTRIBUTES { }
public struct _RGNXFORM { }
public struct _HEAPDESC { }
public struct _LEAD_THREAD_DATA { }
public struct tagHugeMemoryHandle { }
public struct tagL_RGBQUAD16 { }
public struct tagOVERLAYSTRUCT { }
public struct _LOADFILEOPTION { }
public struct _SAVEFILEOPTION { }
public struct _CURVE { }
public struct _FTARRAY { }
public struct _IMAGEPROCESSDATA { }
public struct _STATUSDATA { }
public struct _ALISDATA { }
public struct _LIGHTPARAMS { }
public struct _LTGRAYCOLOR { }
public struct _LVLCLR { }
public struct _USERFLT { }
public struct _SEARCHMARKS { }
public struct _DICOMLUTDESCRIPTOR { }
public struct _MAGGLASSOPTIONS { }
public struct _MAGGLASSPAINTOPTIONS { }
public struct tagANNFILEINFO { }
public struct tagANNROTATEOPTIONS { }
public struct tagTEXTANNOTATIONOBJECT { }
public enum RESOURCE_TYPE { RESOURCE_NEW }

// Display container (medical viewer) structs and the Direct3D math types it passes
public struct tagCONTAINER { }
public struct tagCONTAINEREFFECTS { }
public struct tagDISPCONTAINERCELLINFO { }
public struct tagDISPALPHAACTIONPROPS { }
public struct tagDISPANNOTATIONPROPS { }
public struct tagDISPMAGACTIONPROPS { }
public struct tagDISPNUDGETOOLACTIONPROPS { }
public struct tagDISPOFFSETACTIONPROPS { }
public struct tagDISPOWNERACTIONPROPS { }
public struct tagDISPREGIONPROPS { }
public struct tagDISPROTATE3DPLANEACTIONPROPS { }
public struct tagDISPSCALEACTIONPROPS { }
public struct tagDISPSTACKACTIONPROPS { }
public struct tagDISPWLEVELACTIONPROPS { }
public struct tagGENERATORREFERENCELINE { }
public struct tagICONPROPS { }
public struct tagMOUSEDIRECTION { }
public struct tagMVREFERENCELINE { }
public struct tagREFLINEPARAM { }
public struct tagSUBCLASSDATA { }
public struct tagWINDOWLEVELDATA { }
public struct D3DXFLOAT16 { }
public struct D3DXMATRIX { }
public struct D3DXVECTOR2 { }
public struct D3DXVECTOR3 { }
