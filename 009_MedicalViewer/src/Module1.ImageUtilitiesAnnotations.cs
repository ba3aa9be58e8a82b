/*
 * Exposes native image-utility and annotation exports as static members of Module1. Each wrapper
 * calls exactly one export, LtImgUtlExports for the methods before L_AnnBringToFront and
 * LtAnnExports from there on, and passes every argument in its original order. Int and uint
 * results come back from the export unchanged. Typed struct pointers such as _BITMAPHANDLE*,
 * _LIGHTPARAMS*, _LVLCLR* and _USERFLT* are cast to void* (and _ALISDATA** to void**) at the call,
 * so these signatures are the only place the compiler checks that the right struct is passed. No
 * wrapper holds state or validates input, so callers own every buffer and handle and must keep the
 * pointed-to memory fixed while a call runs.
 */
using Leadtools;
using Leadtools.ImageProcessing.Utilities;
using Leadtools.Kernel.Annotations;

internal partial class Module1
{
    /// <summary>
    /// The outputs come in high-then-low order here (nMinHigh before nMinLow). Positional calls
    /// must follow this order. bMin is an int flag that is passed on as it is, with no
    /// normalization to 0 or 1.
    /// </summary>
    internal static unsafe void GetMinFast16(uint** uHist, int nNewMinHi, int* nMinHigh, int* nMinLow, int bMin)
    {
        LtImgUtlExports.GetMinFast16(uHist, nNewMinHi, nMinHigh, nMinLow, bMin);
    }
    internal static unsafe int GetMax8(uint* uHist)
    {
        // The export's int is stored and returned without inspection, so any status code it
        // produces reaches the caller untouched. The same holds for every int-returning wrapper
        // below.
        int c = LtImgUtlExports.GetMax8(uHist);
        return c;
    }
    internal static unsafe int GetMaxFast8(uint* uHist, int nMax)
    {
        // Takes the same single-level uint* histogram as GetMax8, plus an int nMax that is passed
        // on as it is.
        int c = LtImgUtlExports.GetMaxFast8(uHist, nMax);
        return c;
    }
    internal static unsafe void GetMax16(uint** uHist, int* nMaxLow, int* nMaxHigh)
    {
        // This call has no return value, so any result reaches the caller only through nMaxLow and
        // nMaxHigh. Their order is low-then-high, the reverse of GetMaxFast16 below, so arguments
        // cannot be reused positionally between the two.
        LtImgUtlExports.GetMax16(uHist, nMaxLow, nMaxHigh);
    }
    internal static unsafe void GetMaxFast16(uint** uHist, int nNewMaxHi, int* nMaxHigh, int* nMaxLow, int bMax)
    {
        // Matches the shape of GetMinFast16: a uint** table, a new-high int, the high and low int*
        // outputs, then an int flag.
        LtImgUtlExports.GetMaxFast16(uHist, nNewMaxHi, nMaxHigh, nMaxLow, bMax);
    }
    internal static unsafe void Dry_AsendScans(byte** pReadScan, byte** pAsendScan, int uAmplitude, int nScan3)
    {
        // Has the same signature as AsendScans below. Both take byte** tables of scan-line
        // pointers, so every row pointer in both tables must stay valid for the call, not only the
        // outer arrays.
        LtImgUtlExports.Dry_AsendScans(pReadScan, pAsendScan, uAmplitude, nScan3);
    }
    internal static unsafe int L_IntAverageFilterBitmap(_BITMAPHANDLE* pBitmap, uint uDim)
    {
        // The cast to void* is required because the export's parameter is untyped. The typed
        // _BITMAPHANDLE* here is what stops a pointer to some other struct from being passed.
        int c = LtImgUtlExports.L_IntAverageFilterBitmap((void*)pBitmap, uDim);
        return c;
    }
    internal static unsafe int L_IntGetMinMaxVal(_BITMAPHANDLE* pBitmap, int* pMinVal, int* pMaxVal)
    {
        // The int return and the two int* outputs are separate channels. The wrapper returns only
        // the export's int and leaves the outputs holding whatever the export writes into them.
        int c = LtImgUtlExports.L_IntGetMinMaxVal((void*)pBitmap, pMinVal, pMaxVal);
        return c;
    }
    internal static unsafe void AsendScans(byte** pReadScan, byte** pAsendScan, int uAmplitude, int nScan3)
    {
        LtImgUtlExports.AsendScans(pReadScan, pAsendScan, uAmplitude, nScan3);
    }
    internal static unsafe int L_IntChangeBitmapIntensity(_BITMAPHANDLE* pBitmap, int nBright)
    {
        // nBright is signed, so a negative value arrives at the export as a negative value.
        int c = LtImgUtlExports.L_IntChangeBitmapIntensity((void*)pBitmap, nBright);
        return c;
    }
    internal static unsafe void GetFillColor(byte* pColor, uint crFill, int nBitsPerCmp, int nMaxCmp)
    {
        // No value is returned, so pColor is the only path for a result. crFill is a uint color
        // passed by value.
        LtImgUtlExports.GetFillColor(pColor, crFill, nBitsPerCmp, nMaxCmp);
    }
    internal static unsafe int L_IntInvertBitmap(_BITMAPHANDLE* pBitmap)
    {
        int c = LtImgUtlExports.L_IntInvertBitmap((void*)pBitmap);
        return c;
    }
    internal static unsafe int L_IntGetBitmapHistogram(_BITMAPHANDLE* pBitmap, uint* pHisto, uint uHistoLen, uint uChannel, int nStatusStart, int nStatusEnd)
    {
        // Passes uHistoLen together with pHisto. GetBitmapHistogram further down takes a histogram
        // pointer with no length argument.
        int c = LtImgUtlExports.L_IntGetBitmapHistogram((void*)pBitmap, pHisto, uHistoLen, uChannel, nStatusStart, nStatusEnd);
        return c;
    }
    internal static unsafe int LUTBitmapHistogram(_BITMAPHANDLE* pBitmap, uint* pHist, uint uSize, uint* puNewSize, uint uChannel)
    {
        // puNewSize is an address next to the by-value uSize, so the export can write a second
        // size back to the caller.
        int c = LtImgUtlExports.LUTBitmapHistogram((void*)pBitmap, pHist, uSize, puNewSize, uChannel);
        return c;
    }
    internal static unsafe void InitAlisMask(_ALISDATA** pAlisMask)
    {
        // Casting _ALISDATA** to void** gives the export the address of the caller's pointer
        // variable. That variable itself, not only the data it points at, is reachable from the
        // export.
        LtImgUtlExports.InitAlisMask((void**)pAlisMask);
    }
    internal static unsafe int L_IntAddBitmapNoise(_BITMAPHANDLE* pBitmap, uint uRange, uint uChannel)
    {
        // uRange and uChannel are unsigned. A caller casting int -1 to uint would send 4294967295.
        int c = LtImgUtlExports.L_IntAddBitmapNoise((void*)pBitmap, uRange, uChannel);
        return c;
    }
    internal static unsafe int L_IntGaussianFilterBitmap(_BITMAPHANDLE* pBitmap, int nRadius)
    {
        int c = LtImgUtlExports.L_IntGaussianFilterBitmap((void*)pBitmap, nRadius);
        return c;
    }
    internal static unsafe void GetHistogram8(byte** paComponent, int nPixelPos, uint* uHist, int nPreDim, int nPostDim, uint uDim, uint uDim2, int nWidth, int nCmp, int nMaxCmp)
    {
        // Ten arguments are passed on by position. uDim and uDim2 are uint here but int in
        // GetHistoGray16, so moving values between the two calls needs casts. In an unchecked
        // context, uint 2147483648 cast to int becomes -2147483648.
        LtImgUtlExports.GetHistogram8(paComponent, nPixelPos, uHist, nPreDim, nPostDim, uDim, uDim2, nWidth, nCmp, nMaxCmp);
    }
    internal static unsafe void GetHistoGray16(byte** paComponent, int nPixelPos, uint** histogray, int nPreDim, int nPostDim, int uDim, int uDim2, int nWidth, int nCmp, int nMaxCmp)
    {
        // histogray is uint**, one level deeper than the uint* uHist of GetHistogram8. Both the
        // outer array and each inner pointer must be valid.
        LtImgUtlExports.GetHistoGray16(paComponent, nPixelPos, histogray, nPreDim, nPostDim, uDim, uDim2, nWidth, nCmp, nMaxCmp);
    }
    internal static unsafe int L_IntCombineBitmap(_BITMAPHANDLE* pBitmapDst, int nXDst, int nYDst, int nWidth, int nHeight, _BITMAPHANDLE* pBitmapSrc, int nXSrc, int nYSrc, uint uFlag)
    {
        // The destination bitmap and its origin come first and the source bitmap and its origin
        // second. A single nWidth and nHeight pair is passed for both. Swapping the two handles
        // compiles, because both are _BITMAPHANDLE*.
        int c = LtImgUtlExports.L_IntCombineBitmap((void*)pBitmapDst, nXDst, nYDst, nWidth, nHeight, (void*)pBitmapSrc, nXSrc, nYSrc, uFlag);
        return c;
    }
    internal static unsafe void GetRowRad(double* pRowRad, double* pWavHorz, int nWidth, int uAmplt)
    {
        // nWidth is passed on with the two double buffers, and nothing here checks it against
        // their sizes.
        LtImgUtlExports.GetRowRad(pRowRad, pWavHorz, nWidth, uAmplt);
    }
    internal static unsafe int L_FreeHandLightBitmap(_BITMAPHANDLE* pBitmap, _LIGHTPARAMS* pLightParams)
    {
        // This and the next two wrappers share one signature and differ only in the export they
        // call. Both pointers are cast to void*.
        int c = LtImgUtlExports.L_FreeHandLightBitmap((void*)pBitmap, (void*)pLightParams);
        return c;
    }
    internal static unsafe int L_TrigLightBitmap(_BITMAPHANDLE* pBitmap, _LIGHTPARAMS* pLightParams)
    {
        int c = LtImgUtlExports.L_TrigLightBitmap((void*)pBitmap, (void*)pLightParams);
        return c;
    }
    internal static unsafe int L_LinearLightBitmap(_BITMAPHANDLE* pBitmap, _LIGHTPARAMS* pLightParams)
    {
        int c = LtImgUtlExports.L_LinearLightBitmap((void*)pBitmap, (void*)pLightParams);
        return c;
    }
    internal static unsafe int CreateMask(ushort* pGusMask, double dSigma)
    {
        // The buffer is ushort* and dSigma is a double passed by value. The export's int is
        // returned as it is.
        int c = LtImgUtlExports.CreateMask(pGusMask, dSigma);
        return c;
    }
    internal static unsafe void RGB_YUV(byte* pRGB_Buff, short* pYUV_Buff, int nWidth)
    {
        // Both conversion wrappers take the byte buffer first and the short buffer second
        // whichever way they convert, so the argument order does not flip between RGB_YUV and
        // YUV_RGB.
        LtImgUtlExports.RGB_YUV(pRGB_Buff, pYUV_Buff, nWidth);
    }
    internal static unsafe void YUV_RGB(byte* pRGB_Buff, short* pYUV_Buff, int nWidth)
    {
        LtImgUtlExports.YUV_RGB(pRGB_Buff, pYUV_Buff, nWidth);
    }
    internal static unsafe int SBK_IncStatus(void* pProcData, int nInc)
    {
        // pProcData is already void*, so no type check of what it points at happens at this layer.
        int c = LtImgUtlExports.SBK_IncStatus(pProcData, nInc);
        return c;
    }
    internal static unsafe int L_IntMaxFilterBitmap(_BITMAPHANDLE* pBitmap, uint uDim)
    {
        // Shares the bitmap-plus-uint-uDim shape of L_IntAverageFilterBitmap and
        // L_IntMinFilterBitmap.
        int c = LtImgUtlExports.L_IntMaxFilterBitmap((void*)pBitmap, uDim);
        return c;
    }
    internal static unsafe int L_IntMinFilterBitmap(_BITMAPHANDLE* pBitmap, uint uDim)
    {
        int c = LtImgUtlExports.L_IntMinFilterBitmap((void*)pBitmap, uDim);
        return c;
    }
    internal static unsafe int GetLine(void* pProcData, byte* pInScan, int Width, int y, int nMaxCmp, int nBitsPerCmp)
    {
        // Uses the same untyped pProcData as SBK_IncStatus. pInScan is the only other pointer, and
        // the remaining ints are passed by value.
        int c = LtImgUtlExports.GetLine(pProcData, pInScan, Width, y, nMaxCmp, nBitsPerCmp);
        return c;
    }
    internal static unsafe int L_IntIntensityDetectBitmap(_BITMAPHANDLE* pBitmap, uint uLow, uint uHigh, uint crInColor, uint crOutColor, uint uChannel)
    {
        // crInColor and crOutColor are uint values passed by value, alongside the uLow and uHigh
        // bounds and uChannel. None of these is range-checked here.
        int c = LtImgUtlExports.L_IntIntensityDetectBitmap((void*)pBitmap, uLow, uHigh, crInColor, crOutColor, uChannel);
        return c;
    }
    internal static unsafe int L_IntColorLevelBitmap(_BITMAPHANDLE* pBitmap, _LVLCLR* pLvlClr, uint uFlags)
    {
        // _LVLCLR* is cast to void* in the same way as the bitmap pointer.
        int c = LtImgUtlExports.L_IntColorLevelBitmap((void*)pBitmap, (void*)pLvlClr, uFlags);
        return c;
    }
    internal static unsafe int L_IntEdgeDetectEffectBitmap(_BITMAPHANDLE* pBitmap, uint uLevel, uint uThreshold, uint uFlags)
    {
        int c = LtImgUtlExports.L_IntEdgeDetectEffectBitmap((void*)pBitmap, uLevel, uThreshold, uFlags);
        return c;
    }
    internal static unsafe int AutoColorLevelBitmap(_BITMAPHANDLE* pBitmap, _LVLCLR* pLvlClr, uint uBlackClip, uint uWhiteClip, uint uFlag, int nStatusStart, int nStatusEnd)
    {
        // Same parameters as L_IntAutoColorLevelBitmap below, in the same order, with nStatusStart
        // and nStatusEnd added at the end. The flag is named uFlag here and uFlags there.
        int c = LtImgUtlExports.AutoColorLevelBitmap((void*)pBitmap, (void*)pLvlClr, uBlackClip, uWhiteClip, uFlag, nStatusStart, nStatusEnd);
        return c;
    }
    internal static unsafe int L_Internal_SkeletonBitmap(_BITMAPHANDLE* pBitmap, uint uThreshold)
    {
        int c = LtImgUtlExports.L_Internal_SkeletonBitmap((void*)pBitmap, uThreshold);
        return c;
    }
    internal static unsafe int L_IntHolesRemovalBitmapRgn(_BITMAPHANDLE* pBitmap)
    {
        int c = LtImgUtlExports.L_IntHolesRemovalBitmapRgn((void*)pBitmap);
        return c;
    }
    internal static unsafe int L_IntLightControlBitmap(_BITMAPHANDLE* pBitmap, uint* puLowerAvr, uint* puAvrage, uint* puUpperAvr, uint uFlag)
    {
        // Each of the three uint* arguments gives the export an address, so each may be read or
        // written.
        int c = LtImgUtlExports.L_IntLightControlBitmap((void*)pBitmap, puLowerAvr, puAvrage, puUpperAvr, uFlag);
        return c;
    }
    internal static unsafe int L_IntGrayScaleBitmapExt(_BITMAPHANDLE* pBitmap, int nRedFact, int nGreenFact, int nBlueFact)
    {
        int c = LtImgUtlExports.L_IntGrayScaleBitmapExt((void*)pBitmap, nRedFact, nGreenFact, nBlueFact);
        return c;
    }
    internal static unsafe int L_IntGetObjectInfo(_BITMAPHANDLE* pBitmap, uint* puX, uint* puY, int* pnAngle, uint* puRoundness, int bWeighted)
    {
        // Four pointer outputs follow the bitmap. pnAngle is the only signed one, and bWeighted is
        // an int flag passed on as it is.
        int c = LtImgUtlExports.L_IntGetObjectInfo((void*)pBitmap, puX, puY, pnAngle, puRoundness, bWeighted);
        return c;
    }
    internal static unsafe int ApplyGaussianFilter(_BITMAPHANDLE* pBitmap, int nRadius, uint uColorType, int nStart, int nStop)
    {
        // The three Gaussian-named wrappers in this class take different parameter lists, so a
        // call cannot be switched between them by renaming alone.
        int c = LtImgUtlExports.ApplyGaussianFilter((void*)pBitmap, nRadius, uColorType, nStart, nStop);
        return c;
    }
    internal static unsafe int L_IntAutoColorLevelBitmap(_BITMAPHANDLE* pBitmap, _LVLCLR* pLvlClr, uint uBlackClip, uint uWhiteClip, uint uFlags)
    {
        int c = LtImgUtlExports.L_IntAutoColorLevelBitmap((void*)pBitmap, (void*)pLvlClr, uBlackClip, uWhiteClip, uFlags);
        return c;
    }
    internal static unsafe int AllocRemapTable(_BITMAPHANDLE* pBitmap, uint** ppLUT, uint* puLUTLength)
    {
        // ppLUT is uint**, which hands the export the address of the caller's table pointer so it
        // can set that pointer. puLUTLength is likewise an address for a length.
        int c = LtImgUtlExports.AllocRemapTable((void*)pBitmap, ppLUT, puLUTLength);
        return c;
    }
    internal static unsafe void ConvertToSignedLut(uint* pLUT, uint uLUTLength)
    {
        // Returns nothing, so any change reaches the caller only through the memory at pLUT.
        LtImgUtlExports.ConvertToSignedLut(pLUT, uLUTLength);
    }
    internal static unsafe int GetBitmapHistogram(_BITMAPHANDLE* pBitmap, uint* pHisto, uint uChannel, int nStatusStart, int nStatusStop)
    {
        // Unlike L_IntGetBitmapHistogram, no histogram length travels with pHisto.
        int c = LtImgUtlExports.GetBitmapHistogram((void*)pBitmap, pHisto, uChannel, nStatusStart, nStatusStop);
        return c;
    }
    internal static unsafe int L_IntRemapBitmapIntensity(_BITMAPHANDLE* pBitmap, int* pLUT, uint uLUTLen, uint uChannel, int nStatusStart, int nStatusEnd)
    {
        // pLUT is int* here but uint* in RemapBitmapIntensity below. C# treats these as distinct
        // pointer types, so one table needs an explicit cast to be used with both.
        int c = LtImgUtlExports.L_IntRemapBitmapIntensity((void*)pBitmap, pLUT, uLUTLen, uChannel, nStatusStart, nStatusEnd);
        return c;
    }
    internal static unsafe void RemapInterval(int minsrc, int maxsrc, int mindest, int maxdest, uint* ppal)
    {
        // The four int bounds are passed by value ahead of the uint* output, with no range checks.
        LtImgUtlExports.RemapInterval(minsrc, maxsrc, mindest, maxdest, ppal);
    }
    internal static unsafe int GetAttrib16(_BITMAPHANDLE* pBitmap, int nMaxCmp, int nBitsPerCmp, int* nShift)
    {
        // nShift is the only pointer besides the bitmap, so it is the only way a second value can
        // come back.
        int c = LtImgUtlExports.GetAttrib16((void*)pBitmap, nMaxCmp, nBitsPerCmp, nShift);
        return c;
    }
    internal static unsafe int GaussianFilterBitmap(_BITMAPHANDLE* pBitmap, int nRadius, uint uColorType, int nDiv)
    {
        int c = LtImgUtlExports.GaussianFilterBitmap((void*)pBitmap, nRadius, uColorType, nDiv);
        return c;
    }
    internal static unsafe int L_ConvertBitmapSignedToUnsigned2(_BITMAPHANDLE* pBitmap, uint uFlags)
    {
        // uFlags is passed on unmodified to the export.
        int c = LtImgUtlExports.L_ConvertBitmapSignedToUnsigned2((void*)pBitmap, uFlags);
        return c;
    }
    internal static unsafe int RemapBitmapIntensity(_BITMAPHANDLE* pBitmap, uint* pLUT, uint uChannel, int nStatusStart, int nStatusStop)
    {
        int c = LtImgUtlExports.RemapBitmapIntensity((void*)pBitmap, pLUT, uChannel, nStatusStart, nStatusStop);
        return c;
    }
    internal static unsafe void FillRange(uint* pLUT, uint uMinIndex, uint uMaxIndex, uint uMinVal, uint uMaxVal)
    {
        // All four bounds are uint. With no return value, the only effect visible to the caller is
        // through pLUT.
        LtImgUtlExports.FillRange(pLUT, uMinIndex, uMaxIndex, uMinVal, uMaxVal);
    }
    internal static unsafe uint GetRemapLength(_BITMAPHANDLE* pBitmap)
    {
        // Returns uint rather than the int used by most wrappers here, so the value cannot be
        // negative.
        uint c = LtImgUtlExports.GetRemapLength((void*)pBitmap);
        return c;
    }
    internal static unsafe uint L_IntGetFunctionalLookupTable(int* pLookupTable, uint uLookupLen, int nStart, int nEnd, int nFactor, uint uFlags)
    {
        // Also returns uint. pLookupTable is int* and is paired with the uLookupLen count.
        uint c = LtImgUtlExports.L_IntGetFunctionalLookupTable(pLookupTable, uLookupLen, nStart, nEnd, nFactor, uFlags);
        return c;
    }
    internal static unsafe int L_IntMotionBlurBitmap(_BITMAPHANDLE* pBitmap, uint uDim, int nAngle, int bUnidirectional)
    {
        // nAngle is signed and bUnidirectional is an int flag, both passed on as they are.
        int c = LtImgUtlExports.L_IntMotionBlurBitmap((void*)pBitmap, uDim, nAngle, bUnidirectional);
        return c;
    }
    internal static unsafe int L_IntMultiplyBitmap(_BITMAPHANDLE* pBitmap, uint uFactor)
    {
        int c = LtImgUtlExports.L_IntMultiplyBitmap((void*)pBitmap, uFactor);
        return c;
    }
    internal static unsafe int L_IntUserFilterBitmap(_BITMAPHANDLE* pBitmap, _USERFLT* pFilter)
    {
        // _USERFLT* is cast to void* like the bitmap handle.
        int c = LtImgUtlExports.L_IntUserFilterBitmap((void*)pBitmap, (void*)pFilter);
        return c;
    }
    internal static unsafe int L_AnnBringToFront(void* hObject)
    {
        // From here to the end, handles are plain void* values. Any handle, including null,
        // reaches the export unchecked.
        int c = LtAnnExports.L_AnnBringToFront(hObject);
        return c;
    }
    internal static unsafe int L_AnnClipboardReady(int* pfReady)
    {
        // The caller receives the result only through pfReady, and the int return is kept
        // separate.
        int c = LtAnnExports.L_AnnClipboardReady(pfReady);
        return c;
    }
    internal static unsafe int L_AnnCopy(void* hSource, void** phDest)
    {
        // phDest is the address of the caller's handle variable, so the export can place a handle
        // there.
        int c = LtAnnExports.L_AnnCopy(hSource, phDest);
        return c;
    }
    internal static unsafe int L_AnnCopyToClipboard(void* hObject, uint uFormat, int fSelected, int fEmpty, int fCheckMenu)
    {
        // The copy and cut wrappers share one parameter list. fSelected, fEmpty and fCheckMenu are
        // int flags passed on as they are.
        int c = LtAnnExports.L_AnnCopyToClipboard(hObject, uFormat, fSelected, fEmpty, fCheckMenu);
        return c;
    }
    internal static unsafe int L_AnnCutToClipboard(void* hObject, uint uFormat, int fSelected, int fEmpty, int fCheckMenu)
    {
        int c = LtAnnExports.L_AnnCutToClipboard(hObject, uFormat, fSelected, fEmpty, fCheckMenu);
        return c;
    }
    internal static unsafe int L_AnnCreate(uint uObjectType, void** phObject)
    {
        // L_AnnCreateItem below adds a container handle and an fVisible flag before the same
        // void** output.
        int c = LtAnnExports.L_AnnCreate(uObjectType, phObject);
        return c;
    }
    internal static unsafe int L_AnnCreateItem(void* hContainer, uint uObjectType, int fVisible, void** phObject)
    {
        int c = LtAnnExports.L_AnnCreateItem(hContainer, uObjectType, fVisible, phObject);
        return c;
    }
    internal static unsafe int L_AnnDeletePageMemory(void* hMem, uint* puMemSize, int nPage)
    {
        // puMemSize is an address, so the export can write a size back, while hMem and nPage go by
        // value.
        int c = LtAnnExports.L_AnnDeletePageMemory(hMem, puMemSize, nPage);
        return c;
    }
    internal static unsafe int L_AnnGetActiveState(void* hObject, uint* puState)
    {
        int c = LtAnnExports.L_AnnGetActiveState(hObject, puState);
        return c;
    }
    internal static unsafe int L_AnnGetAutoContainer(void* hObject, void** phContainer)
    {
        int c = LtAnnExports.L_AnnGetAutoContainer(hObject, phContainer);
        return c;
    }
    internal static unsafe int L_AnnGetAutoDrawEnable(void* hObject, int* pfEnable)
    {
        int c = LtAnnExports.L_AnnGetAutoDrawEnable(hObject, pfEnable);
        return c;
    }
    internal static unsafe int L_AnnGetAutoMenuEnable(void* hObject, int* pfEnable)
    {
        int c = LtAnnExports.L_AnnGetAutoMenuEnable(hObject, pfEnable);
        return c;
    }
    internal static unsafe int L_AnnGetAutoTextLen(void* hObject, uint uItem, uint* puLen)
    {
        // This and the other Len getters report only a length through a uint*. No text buffer is
        // passed here.
        int c = LtAnnExports.L_AnnGetAutoTextLen(hObject, uItem, puLen);
        return c;
    }
    internal static unsafe int L_AnnGetBackColor(void* hObject, uint* pcrBack)
    {
        int c = LtAnnExports.L_AnnGetBackColor(hObject, pcrBack);
        return c;
    }
    internal static unsafe int L_AnnGetBitmapDpiX(void* hObject, double* pdDpiX)
    {
        // The bitmap DPI pair and the plain DPI pair further down all return through double*, so
        // each needs its own double variable.
        int c = LtAnnExports.L_AnnGetBitmapDpiX(hObject, pdDpiX);
        return c;
    }
    internal static unsafe int L_AnnGetBitmapDpiY(void* hObject, double* pdDpiY)
    {
        int c = LtAnnExports.L_AnnGetBitmapDpiY(hObject, pdDpiY);
        return c;
    }
    internal static unsafe int L_AnnGetContainer(void* hObject, void** phContainer)
    {
        int c = LtAnnExports.L_AnnGetContainer(hObject, phContainer);
        return c;
    }
    internal static unsafe int L_AnnGetDistance(void* hObject, double* pdDistance, double* pdDistance2)
    {
        // Two separate double outputs are filled by the one call.
        int c = LtAnnExports.L_AnnGetDistance(hObject, pdDistance, pdDistance2);
        return c;
    }
    internal static unsafe int L_AnnGetDpiX(void* hObject, double* pdDpiX)
    {
        int c = LtAnnExports.L_AnnGetDpiX(hObject, pdDpiX);
        return c;
    }
    internal static unsafe int L_AnnGetDpiY(void* hObject, double* pdDpiY)
    {
        int c = LtAnnExports.L_AnnGetDpiY(hObject, pdDpiY);
        return c;
    }
    internal static unsafe int L_AnnGetFillPattern(void* hObject, uint* puFillPattern)
    {
        int c = LtAnnExports.L_AnnGetFillPattern(hObject, puFillPattern);
        return c;
    }
    internal static unsafe int L_AnnGetFontBold(void* hObject, int* pfFontBold)
    {
        int c = LtAnnExports.L_AnnGetFontBold(hObject, pfFontBold);
        return c;
    }
    internal static unsafe int L_AnnGetFontItalic(void* hObject, int* pfFontItalic)
    {
        int c = LtAnnExports.L_AnnGetFontItalic(hObject, pfFontItalic);
        return c;
    }
    internal static unsafe int L_AnnGetFontNameLen(void* hObject, uint* puLen)
    {
        int c = LtAnnExports.L_AnnGetFontNameLen(hObject, puLen);
        return c;
    }
    internal static unsafe int L_AnnGetFontSize(void* hObject, double* pdFontSize)
    {
        int c = LtAnnExports.L_AnnGetFontSize(hObject, pdFontSize);
        return c;
    }
    internal static unsafe int L_AnnGetFontStrikeThrough(void* hObject, int* pfFontStrikeThrough)
    {
        int c = LtAnnExports.L_AnnGetFontStrikeThrough(hObject, pfFontStrikeThrough);
        return c;
    }
    internal static unsafe int L_AnnGetFontUnderline(void* hObject, int* pfFontUnderline)
    {
        int c = LtAnnExports.L_AnnGetFontUnderline(hObject, pfFontUnderline);
        return c;
    }
    internal static unsafe int L_AnnGetForeColor(void* hObject, uint* pcrFore)
    {
        int c = LtAnnExports.L_AnnGetForeColor(hObject, pcrFore);
        return c;
    }
    internal static unsafe int L_AnnGetGaugeLength(void* hObject, double* pdLength)
    {
        int c = LtAnnExports.L_AnnGetGaugeLength(hObject, pdLength);
        return c;
    }
    internal static unsafe int L_AnnGetTicMarkLength(void* hObject, double* pdLength)
    {
        int c = LtAnnExports.L_AnnGetTicMarkLength(hObject, pdLength);
        return c;
    }
    internal static unsafe int L_AnnGetHyperlinkLen(void* hObject, uint* puLen)
    {
        int c = LtAnnExports.L_AnnGetHyperlinkLen(hObject, puLen);
        return c;
    }
    internal static unsafe int L_AnnGetHyperlinkMenuEnable(void* hObject, int* pfEnable)
    {
        int c = LtAnnExports.L_AnnGetHyperlinkMenuEnable(hObject, pfEnable);
        return c;
    }
    internal static unsafe int L_AnnGetLineStyle(void* hObject, uint* puLineStyle)
    {
        int c = LtAnnExports.L_AnnGetLineStyle(hObject, puLineStyle);
        return c;
    }
    internal static unsafe int L_AnnGetLineWidth(void* hObject, double* pdLineWidth)
    {
        int c = LtAnnExports.L_AnnGetLineWidth(hObject, pdLineWidth);
        return c;
    }
    internal static unsafe int L_AnnGetLocked(void* hObject, int* pfLocked)
    {
        int c = LtAnnExports.L_AnnGetLocked(hObject, pfLocked);
        return c;
    }
    internal static unsafe int L_AnnGetOffsetX(void* hObject, double* pdOffsetX)
    {
        int c = LtAnnExports.L_AnnGetOffsetX(hObject, pdOffsetX);
        return c;
    }
    internal static unsafe int L_AnnGetOffsetY(void* hObject, double* pdOffsetY)
    {
        int c = LtAnnExports.L_AnnGetOffsetY(hObject, pdOffsetY);
        return c;
    }
    /// <summary>
    /// The count comes back through puCount, and the int return is the status alone.
    /// </summary>
    internal static unsafe int L_AnnGetPointCount(void* hObject, uint* puCount)
    {
        int c = LtAnnExports.L_AnnGetPointCount(hObject, puCount);
        return c;
    }
    internal static unsafe int L_AnnGetPolyFillMode(void* hObject, uint* puPolyFillMode)
    {
        int c = LtAnnExports.L_AnnGetPolyFillMode(hObject, puPolyFillMode);
        return c;
    }
    internal static unsafe int L_AnnGetROP2(void* hObject, uint* puRop2)
    {
        int c = LtAnnExports.L_AnnGetROP2(hObject, puRop2);
        return c;
    }
    internal static unsafe int L_AnnGetScalarX(void* hObject, double* pdScalarX)
    {
        int c = LtAnnExports.L_AnnGetScalarX(hObject, pdScalarX);
        return c;
    }
    internal static unsafe int L_AnnGetScalarY(void* hObject, double* pdScalarY)
    {
        int c = LtAnnExports.L_AnnGetScalarY(hObject, pdScalarY);
        return c;
    }
    internal static unsafe int L_AnnGetSelectCount(void* hObject, uint* puCount)
    {
        int c = LtAnnExports.L_AnnGetSelectCount(hObject, puCount);
        return c;
    }
    internal static unsafe int L_AnnGetSelected(void* hObject, int* pfSelected)
    {
        int c = LtAnnExports.L_AnnGetSelected(hObject, pfSelected);
        return c;
    }
    internal static unsafe int L_AnnGetSelectItems(void* hObject, void** pItems)
    {
        // pItems is void** and no count is passed with it. The wrapper has no way to bound how
        // many entries the export touches.
        int c = LtAnnExports.L_AnnGetSelectItems(hObject, pItems);
        return c;
    }
    internal static unsafe int L_AnnGetTag(void* hObject, uint* puTag)
    {
        int c = LtAnnExports.L_AnnGetTag(hObject, puTag);
        return c;
    }
    internal static unsafe int L_AnnGetTextLen(void* hObject, uint* puLen)
    {
        int c = LtAnnExports.L_AnnGetTextLen(hObject, puLen);
        return c;
    }
    internal static unsafe int L_AnnGetTextAlign(void* hObject, uint* puTextAlign)
    {
        int c = LtAnnExports.L_AnnGetTextAlign(hObject, puTextAlign);
        return c;
    }
    internal static unsafe int L_AnnGetTextRotate(void* hObject, uint* puTextRotate)
    {
        int c = LtAnnExports.L_AnnGetTextRotate(hObject, puTextRotate);
        return c;
    }
    internal static unsafe int L_AnnGetTextPointerFixed(void* hObject, int* pbPointerFixed)
    {
        int c = LtAnnExports.L_AnnGetTextPointerFixed(hObject, pbPointerFixed);
        return c;
    }
    internal static unsafe int L_AnnSetTextExpandTokens(void* hObject, int bTextExpandTokens, uint uFlags)
    {
        // The only setter among the annotation wrappers here. It pairs with
        // L_AnnGetTextExpandTokens just below, and bTextExpandTokens is passed on as it is.
        int c = LtAnnExports.L_AnnSetTextExpandTokens(hObject, bTextExpandTokens, uFlags);
        return c;
    }
    internal static unsafe int L_AnnGetTextExpandTokens(void* hObject, int* pbTextExpandTokens)
    {
        int c = LtAnnExports.L_AnnGetTextExpandTokens(hObject, pbTextExpandTokens);
        return c;
    }
    internal static unsafe int L_AnnGetTool(void* hObject, uint* puTool)
    {
        int c = LtAnnExports.L_AnnGetTool(hObject, puTool);
        return c;
    }
    internal static unsafe int L_AnnGetTransparent(void* hObject, int* pbTransparent)
    {
        // pbTransparent is an int* output, following the same pattern as the other flag getters.
        int c = LtAnnExports.L_AnnGetTransparent(hObject, pbTransparent);
        return c;
    }
}
