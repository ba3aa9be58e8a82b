// Stand-in for the toolkit's native export class LtImgUtlExports (Leadtools.ImageProcessing.Utilities): DllImport declarations of the functions the
// decompiled Module1 forwarders of 007/009 call. The native library is not here, so each call fails at run time
// (DllNotFoundException), as expected. Pointers are declared void* (every typed pointer converts to it).
using System;
using System.Runtime.InteropServices;

namespace Leadtools.ImageProcessing.Utilities
{
	public static unsafe class LtImgUtlExports
	{
		private const string Lib = "LtImgUtl";
		[DllImport(Lib)] public static extern int AllocRemapTable(void* a0, void* a1, void* a2);
		[DllImport(Lib)] public static extern int ApplyGaussianFilter(void* a0, int a1, uint a2, int a3, int a4);
		[DllImport(Lib)] public static extern void AsendScans(void* a0, void* a1, int a2, int a3);
		[DllImport(Lib)] public static extern int AutoColorLevelBitmap(void* a0, void* a1, uint a2, uint a3, uint a4, int a5, int a6);
		[DllImport(Lib)] public static extern void ConvertToSignedLut(void* a0, uint a1);
		[DllImport(Lib)] public static extern int CreateMask(void* a0, double a1);
		[DllImport(Lib)] public static extern void Dry_AsendScans(void* a0, void* a1, int a2, int a3);
		[DllImport(Lib)] public static extern void FillRange(void* a0, uint a1, uint a2, uint a3, uint a4);
		[DllImport(Lib)] public static extern int GaussianFilterBitmap(void* a0, int a1, uint a2, int a3);
		[DllImport(Lib)] public static extern int GetAttrib16(void* a0, int a1, int a2, void* a3);
		[DllImport(Lib)] public static extern int GetBitmapHistogram(void* a0, void* a1, uint a2, int a3, int a4);
		[DllImport(Lib)] public static extern void GetFillColor(void* a0, uint a1, int a2, int a3);
		[DllImport(Lib)] public static extern void GetHistoGray16(void* a0, int a1, void* a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9);
		[DllImport(Lib)] public static extern void GetHistogram8(void* a0, int a1, void* a2, int a3, int a4, uint a5, uint a6, int a7, int a8, int a9);
		[DllImport(Lib)] public static extern int GetLine(void* a0, void* a1, int a2, int a3, int a4, int a5);
		[DllImport(Lib)] public static extern void GetMax16(void* a0, void* a1, void* a2);
		[DllImport(Lib)] public static extern int GetMax8(void* a0);
		[DllImport(Lib)] public static extern void GetMaxFast16(void* a0, int a1, void* a2, void* a3, int a4);
		[DllImport(Lib)] public static extern int GetMaxFast8(void* a0, int a1);
		[DllImport(Lib)] public static extern void GetMin16(void* a0, void* a1, void* a2);
		[DllImport(Lib)] public static extern int GetMin8(void* a0);
		[DllImport(Lib)] public static extern void GetMinFast16(void* a0, int a1, void* a2, void* a3, int a4);
		[DllImport(Lib)] public static extern int GetMinFast8(void* a0, int a1, int a2, int a3);
		[DllImport(Lib)] public static extern uint GetRemapLength(void* a0);
		[DllImport(Lib)] public static extern void GetRowRad(void* a0, void* a1, int a2, int a3);
		[DllImport(Lib)] public static extern void InitAlisMask(void* a0);
		[DllImport(Lib)] public static extern int LUTBitmapHistogram(void* a0, void* a1, uint a2, void* a3, uint a4);
		[DllImport(Lib)] public static extern int L_ConvertBitmapSignedToUnsigned2(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_FreeHandLightBitmap(void* a0, void* a1);
		[DllImport(Lib)] public static extern uint* L_ImageProcessAllocClipScanData(void* a0);
		[DllImport(Lib)] public static extern byte* L_ImageProcessAllocScan(void* a0);
		[DllImport(Lib)] public static extern int L_ImageProcessBitsPerComponent(void* a0);
		[DllImport(Lib)] public static extern int L_ImageProcessGet(void* a0, void* a1, uint a2, void* a3, void* a4);
		[DllImport(Lib)] public static extern int L_ImageProcessGet8Gray(void* a0, void* a1, uint a2, void* a3, void* a4);
		[DllImport(Lib)] public static extern int L_ImageProcessGetClipRect(void* a0, void* a1);
		[DllImport(Lib)] public static extern uint L_ImageProcessGetScanSize(void* a0);
		[DllImport(Lib)] public static extern int L_ImageProcessInit(void* a0, void* a1, uint a2);
		[DllImport(Lib)] public static extern int L_ImageProcessInitStatus(void* a0);
		[DllImport(Lib)] public static extern int L_ImageProcessInitStatusExt(void* a0, int a1, int a2);
		[DllImport(Lib)] public static extern int L_ImageProcessInitStatusRct(void* a0, void* a1);
		[DllImport(Lib)] public static extern int L_ImageProcessInitStatusRctExt(void* a0, int a1, int a2, void* a3);
		[DllImport(Lib)] public static extern int L_ImageProcessInitStatusRgn(void* a0);
		[DllImport(Lib)] public static extern int L_ImageProcessInitStatusRgnExt(void* a0, int a1, int a2);
		[DllImport(Lib)] public static extern int L_ImageProcessNumComponents(void* a0);
		[DllImport(Lib)] public static extern int L_ImageProcessPut(void* a0, void* a1, uint a2, void* a3, uint a4);
		[DllImport(Lib)] public static extern int L_ImageProcessPut8Gray(void* a0, void* a1, uint a2, void* a3, uint a4);
		[DllImport(Lib)] public static extern int L_ImageProcessPutNoInc(void* a0, void* a1, uint a2, void* a3, uint a4);
		[DllImport(Lib)] public static extern int L_ImageProcessPutReal(void* a0, void* a1, uint a2, void* a3, uint a4, int a5);
		[DllImport(Lib)] public static extern void L_ImageProcessSetOutputBits(void* a0, int a1, int a2);
		[DllImport(Lib)] public static extern int L_ImageProcessTerm(void* a0);
		[DllImport(Lib)] public static extern int L_ImageProcessUpdateStatus(void* a0);
		[DllImport(Lib)] public static extern int L_InitStatus(void* a0);
		[DllImport(Lib)] public static extern int L_InitStatusStep(void* a0, int a1);
		[DllImport(Lib)] public static extern int L_IntAddBitmapNoise(void* a0, uint a1, uint a2);
		[DllImport(Lib)] public static extern int L_IntAutoColorLevelBitmap(void* a0, void* a1, uint a2, uint a3, uint a4);
		[DllImport(Lib)] public static extern int L_IntAverageFilterBitmap(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_IntChangeBitmapIntensity(void* a0, int a1);
		[DllImport(Lib)] public static extern int L_IntColorLevelBitmap(void* a0, void* a1, uint a2);
		[DllImport(Lib)] public static extern int L_IntCombineBitmap(void* a0, int a1, int a2, int a3, int a4, void* a5, int a6, int a7, uint a8);
		[DllImport(Lib)] public static extern int L_IntEdgeDetectEffectBitmap(void* a0, uint a1, uint a2, uint a3);
		[DllImport(Lib)] public static extern int L_IntGaussianFilterBitmap(void* a0, int a1);
		[DllImport(Lib)] public static extern int L_IntGetBitmapHistogram(void* a0, void* a1, uint a2, uint a3, int a4, int a5);
		[DllImport(Lib)] public static extern uint L_IntGetFunctionalLookupTable(void* a0, uint a1, int a2, int a3, int a4, uint a5);
		[DllImport(Lib)] public static extern int L_IntGetMinMaxVal(void* a0, void* a1, void* a2);
		[DllImport(Lib)] public static extern int L_IntGetObjectInfo(void* a0, void* a1, void* a2, void* a3, void* a4, int a5);
		[DllImport(Lib)] public static extern int L_IntGrayScaleBitmapExt(void* a0, int a1, int a2, int a3);
		[DllImport(Lib)] public static extern int L_IntHolesRemovalBitmapRgn(void* a0);
		[DllImport(Lib)] public static extern int L_IntIntensityDetectBitmap(void* a0, uint a1, uint a2, uint a3, uint a4, uint a5);
		[DllImport(Lib)] public static extern int L_IntInvertBitmap(void* a0);
		[DllImport(Lib)] public static extern int L_IntLightControlBitmap(void* a0, void* a1, void* a2, void* a3, uint a4);
		[DllImport(Lib)] public static extern int L_IntMaxFilterBitmap(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_IntMinFilterBitmap(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_IntMotionBlurBitmap(void* a0, uint a1, int a2, int a3);
		[DllImport(Lib)] public static extern int L_IntMultiplyBitmap(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_IntRemapBitmapIntensity(void* a0, void* a1, uint a2, uint a3, int a4, int a5);
		[DllImport(Lib)] public static extern int L_IntUserFilterBitmap(void* a0, void* a1);
		[DllImport(Lib)] public static extern int L_Internal_SkeletonBitmap(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_LinearLightBitmap(void* a0, void* a1);
		[DllImport(Lib)] public static extern int L_NoProcessingNeeded();
		[DllImport(Lib)] public static extern int L_TrigLightBitmap(void* a0, void* a1);
		[DllImport(Lib)] public static extern int L_UpdateStatus(void* a0, int a1);
		[DllImport(Lib)] public static extern void RGB_YUV(void* a0, void* a1, int a2);
		[DllImport(Lib)] public static extern int RemapBitmapIntensity(void* a0, void* a1, uint a2, int a3, int a4);
		[DllImport(Lib)] public static extern void RemapInterval(int a0, int a1, int a2, int a3, void* a4);
		[DllImport(Lib)] public static extern int SBK_IncStatus(void* a0, int a1);
		[DllImport(Lib)] public static extern void YUV_RGB(void* a0, void* a1, int a2);
	}
}
