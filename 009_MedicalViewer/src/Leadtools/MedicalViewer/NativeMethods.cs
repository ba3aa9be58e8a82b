/*
 * Wraps display-container exports for the viewer's managed classes. Each wrapper takes the raw
 * container handle as void* with the cell index next. The wrappers add no checks or conversions,
 * so an invalid handle or index reaches the container as it is, and its result code comes straight
 * back to the caller. B_ThrowLTException is a separate step that a caller can apply to such a code
 * to get an exception.
 */
using System;
using Leadtools.Internal;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// The display container calls the cell collection and title bar make. Each forwards to the container with the same
   /// arguments and returns its result unchanged.
   /// </summary>
   internal static unsafe class NativeMethods
   {
      internal static int L_DispContainerInsertCell(void* hCon, int nCellIndex, uint uFlags)
      {
         return DispContainerExports.L_DispContainerInsertCell(hCon, nCellIndex, uFlags);
      }

      internal static int L_DispContainerRemoveCell(void* hCon, int nCellIndex, int nReserved, uint uFlags)
      {
         return DispContainerExports.L_DispContainerRemoveCell(hCon, nCellIndex, nReserved, uFlags);
      }

      internal static int L_DispContainerSelectCell(void* hCon, int nCellIndex, int bSelect, uint uFlags)
      {
         return DispContainerExports.L_DispContainerSelectCell(hCon, nCellIndex, bSelect, uFlags);
      }

      /// <summary>
      /// The cell index is a uint here, unlike the int index of the other cell calls, and is passed
      /// on in that type.
      /// </summary>
      internal static int L_DispContainerIsCellSelected(void* hCon, uint nCellIndex, uint uFlags)
      {
         return DispContainerExports.L_DispContainerIsCellSelected(hCon, nCellIndex, uFlags);
      }

      internal static int L_DispContainerFreezeCell(void* hCon, int nCellIndex, int bFreeze, uint uFlags)
      {
         return DispContainerExports.L_DispContainerFreezeCell(hCon, nCellIndex, bFreeze, uFlags);
      }

      internal static int L_DispContainerRepositionCell(void* hCon, int nCellIndex, int nTargetIndex, int bSwap, uint uFlags)
      {
         return DispContainerExports.L_DispContainerRepositionCell(hCon, nCellIndex, nTargetIndex, bSwap, uFlags);
      }

      /// <summary>
      /// bShow is a uint flag rather than an int like the flags of the other calls; it is forwarded
      /// unchanged.
      /// </summary>
      internal static int L_DispContainerShowTitlebar(void* hCon, uint bShow, uint uFlags)
      {
         return DispContainerExports.L_DispContainerShowTitlebar(hCon, bShow, uFlags);
      }

      /// <summary>
      /// Turns a negative container return code into an exception; success (1) and 0 pass.
      /// </summary>
      internal static void B_ThrowLTException(int ret)
      {
         // CheckReturnCode sees every code first, including success. Only if it returns does the
         // negative test run: ret = -5, for example, throws RasterException with the message
         // "Display container error -5".
         Module1.CheckReturnCode(ret);
         if (ret < 0)
            throw new RasterException("Display container error " + ret);
      }
   }

   /// <summary>
   /// The container calls of reference lines, cut plane lines and virtual images.
   /// </summary>
   internal static unsafe class C_API
   {
      internal static int L_DispContainerRemoveCutPlaneLines(void* hCon, int nCellIndex, int nLineIndex, uint uFlags)
      {
         return DispContainerExports.L_DispContainerRemoveCutPlaneLines(hCon, nCellIndex, nLineIndex, uFlags);
      }

      /// <summary>
      /// Forwards to L_DispContainerSetReferenceColor, passing crColor as the raw uint colour
      /// value.
      /// </summary>
      internal static int APISetReferenceColor(void* hCon, int nCellIndex, uint crColor)
      {
         return DispContainerExports.L_DispContainerSetReferenceColor(hCon, nCellIndex, crColor);
      }

      /// <summary>
      /// Forwards to L_DispContainerEnableReferenceLine; bEnable is an int flag passed unchanged.
      /// </summary>
      internal static int APIEnabledReferenceLine(void* hCon, int nCellIndex, int bEnable)
      {
         return DispContainerExports.L_DispContainerEnableReferenceLine(hCon, nCellIndex, bEnable);
      }

      /// <summary>
      /// This call and IsRegionExist both take a virtual index and return the container's int
      /// directly without B_ThrowLTException, so a caller that needs an error check has to apply it
      /// itself.
      /// </summary>
      internal static int GetActualPageNumber(void* hCon, int nCellIndex, int nVirtualIndex)
      {
         return DispContainerExports.L_DispContainerGetActualPageNumber(hCon, nCellIndex, nVirtualIndex);
      }

      internal static int IsRegionExist(void* hCon, int nCellIndex, int nVirtualIndex)
      {
         return DispContainerExports.L_DispContainerIsRegionExist(hCon, nCellIndex, nVirtualIndex);
      }
   }
}
