// Stand-in for the toolkit's native export class LtImgCorExports (Leadtools.ImageProcessing.Core): DllImport declarations of the functions the
// decompiled Module1 forwarders of 007/009 call. The native library is not here, so each call fails at run time
// (DllNotFoundException), as expected. Pointers are declared void* (every typed pointer converts to it).
using System;
using System.Runtime.InteropServices;

namespace Leadtools.ImageProcessing.Core
{
	public static unsafe class LtImgCorExports
	{
		private const string Lib = "LtImgCor";
		[DllImport(Lib)] public static extern int L_AllocFTArray(void* a0, void* a1, uint a2, uint a3);
		[DllImport(Lib)] public static extern int L_ApplyLinearModalityLUT(void* a0, double a1, double a2, uint a3);
		[DllImport(Lib)] public static extern int L_ApplyLinearVOILUT(void* a0, double a1, double a2, uint a3);
		[DllImport(Lib)] public static extern int L_ApplyModalityLUT(void* a0, void* a1, void* a2, uint a3);
		[DllImport(Lib)] public static extern int L_ApplyTransformationParameters(void* a0, int a1, int a2, int a3, uint a4, uint a5, uint a6);
		[DllImport(Lib)] public static extern int L_ApplyVOILUT(void* a0, void* a1, void* a2, uint a3);
		[DllImport(Lib)] public static extern int L_AutoBinarizeBitmap(void* a0, uint a1, uint a2);
		[DllImport(Lib)] public static extern int L_AutoTrimBitmap(void* a0, uint a1, uint a2);
		[DllImport(Lib)] public static extern int L_ColorizeGrayBitmap(void* a0, void* a1, void* a2, uint a3, uint a4);
		[DllImport(Lib)] public static extern int L_ConvertBitmapSignedToUnsigned(void* a0, uint a1, uint a2);
		[DllImport(Lib)] public static extern int L_ConvertBitmapUnsignedToSigned(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_CountLUTColorsExt(void* a0, uint a1, void* a2, void* a3, uint a4);
		[DllImport(Lib)] public static extern int L_DeskewBitmap(void* a0, void* a1, uint a2, uint a3);
		[DllImport(Lib)] public static extern int L_DeskewBitmapExt(void* a0, void* a1, uint a2, uint a3, uint a4, uint a5);
		[DllImport(Lib)] public static extern int L_DespeckleBitmap(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_DigitalSubtractBitmap(void* a0, void* a1, uint a2);
		[DllImport(Lib)] public static extern int L_FFTBitmap(void* a0, void* a1, uint a2);
		[DllImport(Lib)] public static extern int L_FTDisplayBitmap(void* a0, void* a1, uint a2);
		[DllImport(Lib)] public static extern int L_FreeFTArray(void* a0, uint a1);
		[DllImport(Lib)] public static extern int L_FrqFilterMaskBitmap(void* a0, void* a1, int a2, uint a3);
		[DllImport(Lib)] public static extern int L_GetLinearVOILUT(void* a0, void* a1, void* a2, uint a3);
		[DllImport(Lib)] public static extern int L_GetMinMaxBits(void* a0, void* a1, void* a2, uint a3);
		[DllImport(Lib)] public static extern int L_GetMinMaxVal(void* a0, void* a1, void* a2, uint a3);
		[DllImport(Lib)] public static extern int L_HalfToneBitmap(void* a0, uint a1, int a2, uint a3, void* a4, uint a5);
		[DllImport(Lib)] public static extern int L_HalfTonePatternBitmap(void* a0, uint a1, uint a2, uint a3, uint a4, int a5, uint a6, uint a7, uint a8);
		[DllImport(Lib)] public static extern int L_InvertedPageBitmap(void* a0, void* a1, uint a2);
		[DllImport(Lib)] public static extern int L_IsRegMarkBitmap(void* a0, uint a1, uint a2, uint a3, uint a4, uint a5, uint a6);
		[DllImport(Lib)] public static extern int L_MaxFilterBitmap(void* a0, uint a1, uint a2);
		[DllImport(Lib)] public static extern int L_MedianFilterBitmap(void* a0, uint a1, uint a2);
		[DllImport(Lib)] public static extern int L_MinFilterBitmap(void* a0, uint a1, uint a2);
		[DllImport(Lib)] public static extern int L_MultiScaleEnhancementBitmap(void* a0, uint a1, uint a2, uint a3, uint a4, uint a5, uint a6);
		[DllImport(Lib)] public static extern int L_SearchRegMarksBitmap(void* a0, void* a1, uint a2, uint a3);
		[DllImport(Lib)] public static extern int L_SelectBitmapData(void* a0, void* a1, uint a2, uint a3, uint a4, uint a5, int a6, uint a7);
		[DllImport(Lib)] public static extern int L_SetKaufmannRgnBitmap(void* a0, void* a1, int a2, int a3, int a4, int a5, tagPOINT a6, int a7, void* a8, uint a9, uint a10);
		[DllImport(Lib)] public static extern int L_ShiftBitmapData(void* a0, void* a1, uint a2, uint a3, uint a4, uint a5, uint a6);
		[DllImport(Lib)] public static extern int L_ShiftMinimumToZero(void* a0, void* a1, uint a2);
		[DllImport(Lib)] public static extern int L_ShiftZeroToNegative(void* a0, int a1, int a2, int a3, int a4, int a5, uint a6);
		[DllImport(Lib)] public static extern int L_SubtractBackgroundBitmap(void* a0, uint a1, uint a2, uint a3, uint a4);
	}
}
