/*
 * Gives the rest of Module1 access to annotation operations as internal static methods. Each
 * method passes its arguments, in the same order, to the LtAnnExports member of the same name and
 * returns that member's Int32 result unchanged. No method checks, converts, copies or pins
 * anything, and none keeps state, so every rule about handles, buffers and flag values is whatever
 * the exported function enforces. Handles are void* and out-values are typed pointers, so callers
 * must supply writable memory for each call, usually a local taken with & or an array or string
 * pinned with fixed. The wrappers throw no exceptions of their own, so callers must check each
 * returned integer themselves.
 */
using System;
using Leadtools.Kernel.Annotations;

internal partial class Module1
{
    /// <summary>
    /// Every member below follows this pattern. puObjectType must point at writable UInt32 storage,
    /// for example a local UInt32 t passed as &amp;t. The wrapper neither reads nor writes it; only
    /// the export does.
    /// </summary>
    internal unsafe static Int32 L_AnnGetType(void* hObject, UInt32* puObjectType)
    {
        return LtAnnExports.L_AnnGetType(hObject, puObjectType);
    }

    /// <summary>
    /// phContainer is the address of a handle slot, so the caller passes &amp;h for a void* local
    /// h. This class does not record or release whatever handle comes back.
    /// </summary>
    internal unsafe static Int32 L_AnnGetTopContainer(void* hObject, void** phContainer)
    {
        return LtAnnExports.L_AnnGetTopContainer(hObject, phContainer);
    }

    internal unsafe static Int32 L_AnnGetUnitLen(void* hObject, UInt32* puLen)
    {
        return LtAnnExports.L_AnnGetUnitLen(hObject, puLen);
    }

    internal unsafe static Int32 L_AnnGetUserMode(void* hObject, UInt32* puMode)
    {
        return LtAnnExports.L_AnnGetUserMode(hObject, puMode);
    }

    internal unsafe static Int32 L_AnnGetVisible(void* hObject, Int32* pfVisible)
    {
        return LtAnnExports.L_AnnGetVisible(hObject, pfVisible);
    }

    /// <summary>
    /// fStripContainer is an Int32, not a bool, so callers must convert explicitly, for instance
    /// flag ? 1 : 0. Any other integer, such as 2 or -1, is passed on as it is.
    /// </summary>
    internal unsafe static Int32 L_AnnInsert(void* hContainer, void* hObject, Int32 fStripContainer)
    {
        return LtAnnExports.L_AnnInsert(hContainer, hObject, fStripContainer);
    }

    /// <summary>
    /// A null phItem reaches the export unchanged, because the wrapper has no check of its own.
    /// </summary>
    internal unsafe static Int32 L_AnnGetItem(void* hContainer, void** phItem)
    {
        return LtAnnExports.L_AnnGetItem(hContainer, phItem);
    }

    /// <summary>
    /// The offsets are passed without rounding or range checks. A move of dDx = 0.5 and dDy = -2
    /// reaches the export as exactly 0.5 and -2.
    /// </summary>
    internal unsafe static Int32 L_AnnMove(void* hObject, double dDx, double dDy, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnMove(hObject, dDx, dDy, uFlags);
    }

    /// <summary>
    /// Only the handle is passed. Whether the handle stays usable after the call is decided
    /// entirely by the export, not by this class.
    /// </summary>
    internal unsafe static Int32 L_AnnRemove(void* hObject)
    {
        return LtAnnExports.L_AnnRemove(hObject);
    }

    /// <summary>
    /// uFormat and fSelected are forwarded without validation, so an unknown format number reaches
    /// the export unchanged.
    /// </summary>
    internal unsafe static Int32 L_AnnSaveTag(void* hObject, UInt32 uFormat, Int32 fSelected)
    {
        return LtAnnExports.L_AnnSaveTag(hObject, uFormat, fSelected);
    }

    internal unsafe static Int32 L_AnnSendToBack(void* hObject)
    {
        return LtAnnExports.L_AnnSendToBack(hObject);
    }

    /// <summary>
    /// Like most setters that follow, this one passes a single value, and no earlier state is read
    /// back or cached here.
    /// </summary>
    internal unsafe static Int32 L_AnnSetActiveState(void* hObject, UInt32 uState)
    {
        return LtAnnExports.L_AnnSetActiveState(hObject, uState);
    }

    internal unsafe static Int32 L_AnnSetAutoContainer(void* hObject, void* hContainer)
    {
        return LtAnnExports.L_AnnSetAutoContainer(hObject, hContainer);
    }

    internal unsafe static Int32 L_AnnSetAutoDrawEnable(void* hObject, Int32 fEnable)
    {
        return LtAnnExports.L_AnnSetAutoDrawEnable(hObject, fEnable);
    }

    internal unsafe static Int32 L_AnnSetAutoMenuEnable(void* hObject, Int32 fEnable)
    {
        return LtAnnExports.L_AnnSetAutoMenuEnable(hObject, fEnable);
    }

    /// <summary>
    /// The color is a raw UInt32, and the wrapper does not pack or split channels. The caller must
    /// build the value in whatever layout the export expects.
    /// </summary>
    internal unsafe static Int32 L_AnnSetBackColor(void* hObject, UInt32 crBack, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetBackColor(hObject, crBack, uFlags);
    }

    /// <summary>
    /// The horizontal and vertical DPI setters are separate calls. Changing both takes two calls,
    /// each with its own result to check. If the first succeeds and the second fails, the first
    /// change is not undone here.
    /// </summary>
    internal unsafe static Int32 L_AnnSetBitmapDpiX(void* hObject, double dDpiX, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetBitmapDpiX(hObject, dDpiX, uFlags);
    }

    internal unsafe static Int32 L_AnnSetBitmapDpiY(void* hObject, double dDpiY, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetBitmapDpiY(hObject, dDpiY, uFlags);
    }

    internal unsafe static Int32 L_AnnSetDpiX(void* hObject, double dDpiX, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetDpiX(hObject, dDpiX, uFlags);
    }

    internal unsafe static Int32 L_AnnSetDpiY(void* hObject, double dDpiY, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetDpiY(hObject, dDpiY, uFlags);
    }

    internal unsafe static Int32 L_AnnSetFillPattern(void* hObject, UInt32 uFillPattern, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFillPattern(hObject, uFillPattern, uFlags);
    }

    /// <summary>
    /// Boolean-like settings such as bold, italic, strike-through and underline are all Int32. Each
    /// needs an explicit conversion from bool on the caller's side.
    /// </summary>
    internal unsafe static Int32 L_AnnSetFontBold(void* hObject, Int32 fFontBold, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFontBold(hObject, fFontBold, uFlags);
    }

    internal unsafe static Int32 L_AnnSetFontItalic(void* hObject, Int32 fFontItalic, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFontItalic(hObject, fFontItalic, uFlags);
    }

    /// <summary>
    /// dFontSize is not range-checked, so 0, a negative size or NaN is forwarded just like 12.0.
    /// </summary>
    internal unsafe static Int32 L_AnnSetFontSize(void* hObject, double dFontSize, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFontSize(hObject, dFontSize, uFlags);
    }

    internal unsafe static Int32 L_AnnSetFontStrikeThrough(void* hObject, Int32 fFontStrikeThrough, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFontStrikeThrough(hObject, fFontStrikeThrough, uFlags);
    }

    internal unsafe static Int32 L_AnnSetFontUnderline(void* hObject, Int32 fFontUnderline, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFontUnderline(hObject, fFontUnderline, uFlags);
    }

    internal unsafe static Int32 L_AnnSetForeColor(void* hObject, UInt32 crFore, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetForeColor(hObject, crFore, uFlags);
    }

    /// <summary>
    /// The gauge length and tic-mark length setters have identical signatures. Calling the wrong
    /// one compiles without complaint.
    /// </summary>
    internal unsafe static Int32 L_AnnSetGaugeLength(void* hObject, double dLength, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetGaugeLength(hObject, dLength, uFlags);
    }

    internal unsafe static Int32 L_AnnSetTicMarkLength(void* hObject, double dLength, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetTicMarkLength(hObject, dLength, uFlags);
    }

    internal unsafe static Int32 L_AnnSetHyperlinkMenuEnable(void* hObject, Int32 fEnable, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetHyperlinkMenuEnable(hObject, fEnable, uFlags);
    }

    internal unsafe static Int32 L_AnnSetLineStyle(void* hObject, UInt32 uLineStyle, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetLineStyle(hObject, uLineStyle, uFlags);
    }

    /// <summary>
    /// dLineWidth is forwarded as given. A width of 0.25 stays 0.25, because nothing here rounds it
    /// to whole units.
    /// </summary>
    internal unsafe static Int32 L_AnnSetLineWidth(void* hObject, double dLineWidth, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetLineWidth(hObject, dLineWidth, uFlags);
    }

    internal unsafe static Int32 L_AnnSetOffsetX(void* hObject, double dOffsetX, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetOffsetX(hObject, dOffsetX, uFlags);
    }

    internal unsafe static Int32 L_AnnSetOffsetY(void* hObject, double dOffsetY, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetOffsetY(hObject, dOffsetY, uFlags);
    }

    internal unsafe static Int32 L_AnnSetPolyFillMode(void* hObject, UInt32 uPolyFillMode, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetPolyFillMode(hObject, uPolyFillMode, uFlags);
    }

    internal unsafe static Int32 L_AnnSetROP2(void* hObject, UInt32 uROP2, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetROP2(hObject, uROP2, uFlags);
    }

    internal unsafe static Int32 L_AnnSetSelected(void* hObject, Int32 fSelected, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetSelected(hObject, fSelected, uFlags);
    }

    /// <summary>
    /// The X and Y scalars are independent calls. A uniform scale, such as 2.0 on both axes, needs
    /// two calls.
    /// </summary>
    internal unsafe static Int32 L_AnnSetScalarX(void* hObject, double dScalarX, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetScalarX(hObject, dScalarX, uFlags);
    }

    internal unsafe static Int32 L_AnnSetScalarY(void* hObject, double dScalarY, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetScalarY(hObject, dScalarY, uFlags);
    }

    /// <summary>
    /// The argument order here is tag, then flags. L_AnnGetObjectFromTag puts flags before the tag,
    /// and because both are UInt32, swapping them compiles silently.
    /// </summary>
    internal unsafe static Int32 L_AnnSetTag(void* hObject, UInt32 uTag, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetTag(hObject, uTag, uFlags);
    }

    internal unsafe static Int32 L_AnnSetTextAlign(void* hObject, UInt32 uTextAlign, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetTextAlign(hObject, uTextAlign, uFlags);
    }

    internal unsafe static Int32 L_AnnSetTextRotate(void* hObject, UInt32 uTextRotate, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetTextRotate(hObject, uTextRotate, uFlags);
    }

    internal unsafe static Int32 L_AnnSetTextPointerFixed(void* hObject, Int32 bPointerFixed, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetTextPointerFixed(hObject, bPointerFixed, uFlags);
    }

    /// <summary>
    /// Unlike the setters around it, SetTool takes no uFlags argument. The same holds for
    /// SetUndoDepth and SetUserMode below.
    /// </summary>
    internal unsafe static Int32 L_AnnSetTool(void* hObject, UInt32 uTool)
    {
        return LtAnnExports.L_AnnSetTool(hObject, uTool);
    }

    internal unsafe static Int32 L_AnnSetTransparent(void* hObject, Int32 bTransparent, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetTransparent(hObject, bTransparent, uFlags);
    }

    /// <summary>
    /// uLevels is unsigned, so a caller's negative Int32 must be cast and becomes a very large
    /// value. For example, -1 becomes 4294967295.
    /// </summary>
    internal unsafe static Int32 L_AnnSetUndoDepth(void* hObject, UInt32 uLevels)
    {
        return LtAnnExports.L_AnnSetUndoDepth(hObject, uLevels);
    }

    internal unsafe static Int32 L_AnnSetUserMode(void* hObject, UInt32 uMode)
    {
        return LtAnnExports.L_AnnSetUserMode(hObject, uMode);
    }

    internal unsafe static Int32 L_AnnShowLockedIcon(void* hObject, Int32 bShow, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnShowLockedIcon(hObject, bShow, uFlags);
    }

    internal unsafe static Int32 L_AnnUndo(void* hObject)
    {
        return LtAnnExports.L_AnnUndo(hObject);
    }

    /// <summary>
    /// The setter takes the node values directly, while the matching getter below needs two
    /// pointers to writable storage.
    /// </summary>
    internal unsafe static Int32 L_AnnSetNodes(void* hObject, Int32 bShowNodes, UInt32 uGapNodes, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetNodes(hObject, bShowNodes, uGapNodes, uFlags);
    }

    /// <summary>
    /// Both pbShowNodes and puGapNodes must be valid for the call. Passing the same address for
    /// both makes one result overwrite the other.
    /// </summary>
    internal unsafe static Int32 L_AnnGetNodes(void* hObject, Int32* pbShowNodes, UInt32* puGapNodes)
    {
        return LtAnnExports.L_AnnGetNodes(hObject, pbShowNodes, puGapNodes);
    }

    internal unsafe static Int32 L_AnnSetShowFlags(void* hObject, UInt32 uShowFlags, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetShowFlags(hObject, uShowFlags, uFlags);
    }

    internal unsafe static Int32 L_AnnGetShowFlags(void* hObject, UInt32* puShowFlags)
    {
        return LtAnnExports.L_AnnGetShowFlags(hObject, puShowFlags);
    }

    internal unsafe static Int32 L_AnnGetAngle(void* hObject, double* pdAngle)
    {
        return LtAnnExports.L_AnnGetAngle(hObject, pdAngle);
    }

    /// <summary>
    /// nObjectType is an Int32 here but a UInt32 in the AutoBackColor members further down, so one
    /// variable used with both may need a cast.
    /// </summary>
    internal unsafe static Int32 L_AnnGetAutoMenuItemEnable(void* hObject, Int32 nObjectType, UInt32 uItem, 
               UInt32* puEnable)
    {
        return LtAnnExports.L_AnnGetAutoMenuItemEnable(hObject, nObjectType, uItem, puEnable);
    }

    /// <summary>
    /// pEnable and pEnableFlags are raw byte buffers passed next to uBits. The wrapper does not
    /// relate the buffer sizes to uBits, so the caller must size both arrays to match what uBits
    /// describes.
    /// </summary>
    internal unsafe static Int32 L_AnnSetAutoMenuState(void* hObject, Int32 nObjectType, Byte* pEnable, 
               Byte* pEnableFlags, UInt32 uBits, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetAutoMenuState(hObject, nObjectType, pEnable, pEnableFlags, uBits, uFlags);
    }

    /// <summary>
    /// The getter has the same buffer arguments as the setter but no uFlags. Both buffers must be
    /// writable and must stay pinned for the call.
    /// </summary>
    internal unsafe static Int32 L_AnnGetAutoMenuState(void* hObject, Int32 nObjectType, Byte* pEnable, 
               Byte* pEnableFlags, UInt32 uBits)
    {
        return LtAnnExports.L_AnnGetAutoMenuState(hObject, nObjectType, pEnable, pEnableFlags, uBits);
    }

    /// <summary>
    /// The automation handle comes first and the object handle second. Both are void*, so swapping
    /// them compiles.
    /// </summary>
    internal unsafe static Int32 L_AnnSetAutoDefaults(void* hAutomation, void* hObject, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetAutoDefaults(hAutomation, hObject, uFlags);
    }

    internal unsafe static Int32 L_AnnSetTransparentColor(void* hObject, UInt32 crTransparent, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetTransparentColor(hObject, crTransparent, uFlags);
    }

    internal unsafe static Int32 L_AnnGetTransparentColor(void* hObject, UInt32* pcrTransparent)
    {
        return LtAnnExports.L_AnnGetTransparentColor(hObject, pcrTransparent);
    }

    /// <summary>
    /// The used and maximum levels come back through two separate pointers, and both must point at
    /// distinct writable UInt32 storage.
    /// </summary>
    internal unsafe static Int32 L_AnnGetUndoDepth(void* hObject, UInt32* puUsedLevels, UInt32* puMaxLevels)
    {
        return LtAnnExports.L_AnnGetUndoDepth(hObject, puUsedLevels, puMaxLevels);
    }

    internal unsafe static Int32 L_AnnSetAutoOptions(void* hObject, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetAutoOptions(hObject, uFlags);
    }

    internal unsafe static Int32 L_AnnGetAutoOptions(void* hObject, UInt32* puFlags)
    {
        return LtAnnExports.L_AnnGetAutoOptions(hObject, puFlags);
    }

    /// <summary>
    /// The order is container, flags, tag, out handle. To look up tag 7 with flags 0, the call is
    /// L_AnnGetObjectFromTag(hContainer, 0, 7, &amp;h).
    /// </summary>
    internal unsafe static Int32 L_AnnGetObjectFromTag(void* hContainer, UInt32 uFlags, UInt32 uTag, 
               void** phTagObject)
    {
        return LtAnnExports.L_AnnGetObjectFromTag(hContainer, uFlags, uTag, phTagObject);
    }

    internal unsafe static Int32 L_AnnGetArea(void* hObject, UInt32* puCount)
    {
        return LtAnnExports.L_AnnGetArea(hObject, puCount);
    }

    /// <summary>
    /// nFontSize is a signed Int32 and passed unchecked, so 0 or a negative size reaches the export
    /// as given.
    /// </summary>
    internal unsafe static Int32 L_AnnSetAutoDialogFontSize(void* hObject, Int32 nFontSize)
    {
        return LtAnnExports.L_AnnSetAutoDialogFontSize(hObject, nFontSize);
    }

    internal unsafe static Int32 L_AnnGetAutoDialogFontSize(void* hObject, Int32* pnFontSize)
    {
        return LtAnnExports.L_AnnGetAutoDialogFontSize(hObject, pnFontSize);
    }

    internal unsafe static Int32 L_AnnSetGrouping(void* hObject, Int32 bAutoGroup, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetGrouping(hObject, bAutoGroup, uFlags);
    }

    internal unsafe static Int32 L_AnnGetGrouping(void* hObject, Int32* pbAutoGroup)
    {
        return LtAnnExports.L_AnnGetGrouping(hObject, pbAutoGroup);
    }

    /// <summary>
    /// The automation-wide background color is kept per object type. The type number comes first,
    /// then the color.
    /// </summary>
    internal unsafe static Int32 L_AnnSetAutoBackColor(void* hObject, UInt32 uObjectType, UInt32 crBack)
    {
        return LtAnnExports.L_AnnSetAutoBackColor(hObject, uObjectType, crBack);
    }

    internal unsafe static Int32 L_AnnGetAutoBackColor(void* hObject, UInt32 uObjectType, UInt32* pcrBack)
    {
        return LtAnnExports.L_AnnGetAutoBackColor(hObject, uObjectType, pcrBack);
    }

    internal unsafe static Int32 L_AnnAddUndoNode(void* hObject)
    {
        return LtAnnExports.L_AnnAddUndoNode(hObject);
    }

    internal unsafe static Int32 L_AnnSetAutoUndoEnable(void* hObject, Int32 bEnable)
    {
        return LtAnnExports.L_AnnSetAutoUndoEnable(hObject, bEnable);
    }

    internal unsafe static Int32 L_AnnGetAutoUndoEnable(void* hObject, Int32* pbEnable)
    {
        return LtAnnExports.L_AnnGetAutoUndoEnable(hObject, pbEnable);
    }

    /// <summary>
    /// The encryption flags and the general flags are both UInt32 and sit next to each other, so
    /// their order must be kept exactly.
    /// </summary>
    internal unsafe static Int32 L_AnnEncryptApply(void* hObject, UInt32 uEncryptFlags, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnEncryptApply(hObject, uEncryptFlags, uFlags);
    }

    /// <summary>
    /// nIndex is signed and forwarded unchecked. A negative or out-of-range index is left for the
    /// export to handle.
    /// </summary>
    internal unsafe static Int32 L_AnnDeleteUserHandle(void* hObject, Int32 nIndex)
    {
        return LtAnnExports.L_AnnDeleteUserHandle(hObject, nIndex);
    }

    internal unsafe static Int32 L_AnnGetRotateAngle(void* hObject, double* pdAngle)
    {
        return LtAnnExports.L_AnnGetRotateAngle(hObject, pdAngle);
    }

    internal unsafe static Int32 L_AnnSetRestrictToContainer(void* hObject, Int32 bRestrict, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetRestrictToContainer(hObject, bRestrict, uFlags);
    }

    internal unsafe static Int32 L_AnnGetRestrictToContainer(void* hObject, Int32* pbRestrict)
    {
        return LtAnnExports.L_AnnGetRestrictToContainer(hObject, pbRestrict);
    }

    internal unsafe static Int32 L_AnnClearTextTokenTable(void* hAutomation)
    {
        return LtAnnExports.L_AnnClearTextTokenTable(hAutomation);
    }

    internal unsafe static Int32 L_AnnGetFixed(void* hObject, Int32* pbFixed)
    {
        return LtAnnExports.L_AnnGetFixed(hObject, pbFixed);
    }

    /// <summary>
    /// bFixed and bAdjust are two neighbouring Int32 arguments. Swapping them compiles, so the
    /// order needs care.
    /// </summary>
    internal unsafe static Int32 L_AnnSetFixed(void* hObject, Int32 bFixed, Int32 bAdjust, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFixed(hObject, bFixed, bAdjust, uFlags);
    }

    /// <summary>
    /// The wrapper keeps no count of pushes. Nothing here matches a later pop to this push; any
    /// pairing is the caller's responsibility.
    /// </summary>
    internal unsafe static Int32 L_AnnPushFixedState(void* hObject, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnPushFixedState(hObject, uFlags);
    }

    internal unsafe static Int32 L_AnnPopFixedState(void* hObject, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnPopFixedState(hObject, uFlags);
    }

    /// <summary>
    /// uUserDataSize is passed as given and never compared with the real length of pUserData. For a
    /// 16-byte array pinned with fixed, the caller passes 16 itself.
    /// </summary>
    internal unsafe static Int32 L_AnnSetUserData(void* hObject, Byte* pUserData, UInt32 uUserDataSize, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetUserData(hObject, pUserData, uUserDataSize, uFlags);
    }

    /// <summary>
    /// The wrapper neither allocates the buffer nor reads the size first. Both pointers go straight
    /// to the export, which decides how puUserDataSize is used.
    /// </summary>
    internal unsafe static Int32 L_AnnGetUserData(void* hObject, Byte* pUserData, UInt32* puUserDataSize)
    {
        return LtAnnExports.L_AnnGetUserData(hObject, pUserData, puUserDataSize);
    }

    internal unsafe static Int32 L_AnnSetAutoHilightPen(void* hAutomation, UInt32 crHilight)
    {
        return LtAnnExports.L_AnnSetAutoHilightPen(hAutomation, crHilight);
    }

    /// <summary>
    /// The setter takes an automation handle, but the getter below takes no handle at all. The two
    /// are not symmetrical.
    /// </summary>
    internal unsafe static Int32 L_AnnSetOptions(void* hAutomation, UInt32 uOptions)
    {
        return LtAnnExports.L_AnnSetOptions(hAutomation, uOptions);
    }

    internal unsafe static Int32 L_AnnGetOptions(UInt32* puOptions)
    {
        return LtAnnExports.L_AnnGetOptions(puOptions);
    }

    /// <summary>
    /// The fill mode and alpha come back through separate pointers. pnAlpha points at a signed
    /// Int32.
    /// </summary>
    internal unsafe static Int32 L_AnnGetFillMode(void* hObject, UInt32* puFillMode, Int32* pnAlpha)
    {
        return LtAnnExports.L_AnnGetFillMode(hObject, puFillMode, pnAlpha);
    }

    /// <summary>
    /// nAlpha is not clamped, so values such as -1 or 300 reach the export unchanged.
    /// </summary>
    internal unsafe static Int32 L_AnnSetFillMode(void* hObject, UInt32 uFillMode, Int32 nAlpha, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFillMode(hObject, uFillMode, nAlpha, uFlags);
    }

    /// <summary>
    /// The DPI ratio is forwarded as a plain double, for example 1.0 for square pixels. The
    /// successive variant below has no ratio argument.
    /// </summary>
    internal unsafe static Int32 L_AnnCalibrateRuler(void* hObject, double dCalibrateLength, 
               UInt32 uCalibrateUnit, double dDpiRatioXtoY)
    {
        return LtAnnExports.L_AnnCalibrateRuler(hObject, dCalibrateLength, uCalibrateUnit, dDpiRatioXtoY);
    }

    internal unsafe static Int32 L_AnnCalibrateRulerSuccessive(void* hObject, double dCalibrateLength, 
               UInt32 uCalibrateUnit)
    {
        return LtAnnExports.L_AnnCalibrateRulerSuccessive(hObject, dCalibrateLength, uCalibrateUnit);
    }

    internal unsafe static Int32 L_AnnTextEdit(void* hObject)
    {
        return LtAnnExports.L_AnnTextEdit(hObject);
    }

    internal unsafe static Int32 L_AnnGetAutoSnapCursor(void* hAutomation, Int32* pbSnap)
    {
        return LtAnnExports.L_AnnGetAutoSnapCursor(hAutomation, pbSnap);
    }

    internal unsafe static Int32 L_AnnSetAutoSnapCursor(void* hAutomation, Int32 bSnap)
    {
        return LtAnnExports.L_AnnSetAutoSnapCursor(hAutomation, bSnap);
    }

    internal unsafe static Int32 L_AnnSetTextFixedSize(void* hObject, Int32 bTextFixedSize, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetTextFixedSize(hObject, bTextFixedSize, uFlags);
    }

    internal unsafe static Int32 L_AnnGetTextFixedSize(void* hObject, Int32* pbTextFixedSize)
    {
        return LtAnnExports.L_AnnGetTextFixedSize(hObject, pbTextFixedSize);
    }

    internal unsafe static Int32 L_AnnGetLineFixedWidth(void* hObject, Int32* pbLineFixedWidth)
    {
        return LtAnnExports.L_AnnGetLineFixedWidth(hObject, pbLineFixedWidth);
    }

    internal unsafe static Int32 L_AnnSetLineFixedWidth(void* hObject, Int32 bLineFixedWidth, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetLineFixedWidth(hObject, bLineFixedWidth, uFlags);
    }

    internal unsafe static Int32 L_AnnSetRenderMode(void* hObject, UInt32 uRenderMode, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetRenderMode(hObject, uRenderMode, uFlags);
    }

    /// <summary>
    /// Unlike the rest of this class, this method takes a file name as a Char* rather than a
    /// handle. nPage is forwarded unchanged, including 0 or a negative number.
    /// </summary>
    internal unsafe static Int32 L_AnnDeletePage(Char* pFile, Int32 nPage)
    {
        return LtAnnExports.L_AnnDeletePage(pFile, nPage);
    }

    /// <summary>
    /// The text buffer and its length pointer are passed as given. This method does not size,
    /// allocate or terminate the buffer.
    /// </summary>
    internal unsafe static Int32 L_AnnGetAutoText(void* hObject, UInt32 uItem, Char* pText, UInt32* puLen)
    {
        return LtAnnExports.L_AnnGetAutoText(hObject, uItem, pText, puLen);
    }

    internal unsafe static Int32 L_AnnGetFontName(void* hObject, Char* pFontName, UInt32* puLen)
    {
        return LtAnnExports.L_AnnGetFontName(hObject, pFontName, puLen);
    }

    /// <summary>
    /// pwParam is a UInt32 pointer, matching the UInt32 wParam that L_AnnSetHyperlink takes further
    /// down.
    /// </summary>
    internal unsafe static Int32 L_AnnGetHyperlink(void* hObject, UInt32* puType, UInt32* puMsg, UInt32* pwParam, 
               Char* pLink, UInt32* puLen)
    {
        return LtAnnExports.L_AnnGetHyperlink(hObject, puType, puMsg, pwParam, pLink, puLen);
    }

    internal unsafe static Int32 L_AnnGetText(void* hObject, Char* pText, UInt32* puLen)
    {
        return LtAnnExports.L_AnnGetText(hObject, pText, puLen);
    }

    /// <summary>
    /// Here the abbreviation buffer comes before its length pointer. L_AnnGetProtractorOptions uses
    /// the reverse order.
    /// </summary>
    internal unsafe static Int32 L_AnnGetUnit(void* hObject, UInt32* puUnit, Char* pUnitAbbrev, UInt32* puUnitAbbrevLen, 
               UInt32* puRulerPrecision)
    {
        return LtAnnExports.L_AnnGetUnit(hObject, puUnit, pUnitAbbrev, puUnitAbbrevLen, puRulerPrecision);
    }

    /// <summary>
    /// The key is read by the export straight from the caller's memory. This method keeps no copy,
    /// so the characters must stay pinned until the call returns.
    /// </summary>
    internal unsafe static Int32 L_AnnLock(void* hObject, Char* pLockKey, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnLock(hObject, pLockKey, uFlags);
    }

    internal unsafe static Int32 L_AnnSetAutoText(void* hObject, UInt32 uItem, Char* pText)
    {
        return LtAnnExports.L_AnnSetAutoText(hObject, uItem, pText);
    }

    internal unsafe static Int32 L_AnnSetFontName(void* hObject, Char* pFontName, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetFontName(hObject, pFontName, uFlags);
    }

    internal unsafe static Int32 L_AnnSetHyperlink(void* hObject, UInt32 uType, UInt32 uMsg, UInt32 wParam, 
               Char* pLink, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetHyperlink(hObject, uType, uMsg, wParam, pLink, uFlags);
    }

    /// <summary>
    /// The string is neither copied nor terminated here. Pinning a .NET string with fixed gives a
    /// char* that can be passed directly.
    /// </summary>
    internal unsafe static Int32 L_AnnSetText(void* hObject, Char* pText, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetText(hObject, pText, uFlags);
    }

    internal unsafe static Int32 L_AnnSetUnit(void* hObject, UInt32 uUnit, Char* pUnitAbbrev, UInt32 uPrecision, 
               UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetUnit(hObject, uUnit, pUnitAbbrev, uPrecision, uFlags);
    }

    /// <summary>
    /// The flags come before the user list, and the list pointer is forwarded exactly as supplied.
    /// </summary>
    internal unsafe static Int32 L_AnnSetVisible(void* hObject, Int32 fVisible, UInt32 uFlags, Char* pUserList)
    {
        return LtAnnExports.L_AnnSetVisible(hObject, fVisible, uFlags, pUserList);
    }

    internal unsafe static Int32 L_AnnUnlock(void* hObject, Char* pUnlockKey, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnUnlock(hObject, pUnlockKey, uFlags);
    }

    internal unsafe static Int32 L_AnnSetProtractorOptions(void* hObject, Int32 bAcute, UInt32 uUnit, 
               Char* pszAbbrev, UInt32 uPrecision, double dArcRadius, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetProtractorOptions(hObject, bAcute, uUnit, pszAbbrev, uPrecision, dArcRadius, uFlags);
    }

    /// <summary>
    /// The abbreviation length pointer comes before the abbreviation buffer, the reverse of
    /// L_AnnGetUnit. Mixing the two orders compiles, because Char* and UInt32* are different types
    /// only at the matching positions.
    /// </summary>
    internal unsafe static Int32 L_AnnGetProtractorOptions(void* hObject, Int32* pbAcute, UInt32* puUnit, 
               UInt32* puAbbrevLen, Char* pszAbbrev, UInt32* puPrecision, double* pdArcRadius)
    {
        return LtAnnExports.L_AnnGetProtractorOptions(hObject, pbAcute, puUnit, puAbbrevLen, pszAbbrev, puPrecision, pdArcRadius);
    }

    /// <summary>
    /// uEnable and uFlags are neighbouring UInt32 values, so their order must be kept exactly.
    /// </summary>
    internal unsafe static Int32 L_AnnSetAutoMenuItemEnable(void* hObject, Int32 nObjectType, UInt32 uItem, 
               UInt32 uEnable, UInt32 uFlags, Char* pUserList)
    {
        return LtAnnExports.L_AnnSetAutoMenuItemEnable(hObject, nObjectType, uItem, uEnable, uFlags, pUserList);
    }

    /// <summary>
    /// The old user comes before the new user. Both are Char*, so swapping them compiles.
    /// </summary>
    internal unsafe static Int32 L_AnnSetUser(void* hObject, Char* pOldUser, Char* pNewUser, UInt32 uFlags)
    {
        return LtAnnExports.L_AnnSetUser(hObject, pOldUser, pNewUser, uFlags);
    }

    /// <summary>
    /// Group and Ungroup have identical signatures. Choosing the wrong one compiles, and each
    /// forwards its flags and user list unchanged.
    /// </summary>
    internal unsafe static Int32 L_AnnGroup(void* hObject, UInt32 uFlags, Char* pUserList)
    {
        return LtAnnExports.L_AnnGroup(hObject, uFlags, pUserList);
    }

    internal unsafe static Int32 L_AnnUngroup(void* hObject, UInt32 uFlags, Char* pUserList)
    {
        return LtAnnExports.L_AnnUngroup(hObject, uFlags, pUserList);
    }
}
