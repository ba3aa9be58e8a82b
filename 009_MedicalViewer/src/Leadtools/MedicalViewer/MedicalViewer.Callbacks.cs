/*
 * Receives notifications from the native display container and turns the ones that describe a
 * change into events on this viewer. The callbacks share no state with one another. Only
 * RemoveCellCallBack touches viewer data, the Cells collection. The others either return at once
 * or build an event-args object from their native arguments and pass it to subscribers. Only
 * SelectedCellsChangedCallBack reads a native pointer, and it copies the array before any handler
 * runs, so handlers get managed values only.
 */
using System;

namespace Leadtools.MedicalViewer
{
   /// <summary>
   /// The callbacks the native display container calls through the Module1 thunks (pUserData holds this viewer).
   /// Those that report a change raise the matching event; the painting, mouse, region, memory and generator hooks have
   /// no managed handler here and let the container go on (1 = success). The managed container of this build calls none.
   /// </summary>
   public partial class MedicalViewer
   {
      /// <summary>
      /// Every callback in this class returns this value, including those that only acknowledge the
      /// call; none returns any other code.
      /// </summary>
      private const int SUCCESS = 1;

      /// <summary>
      /// Each event runs synchronously on the thread that enters the matching callback, and that
      /// callback returns to the container only after all handlers finish.
      /// </summary>
      public event EventHandler<MedicalViewerAnimationInformationEventArgs> AnimationStarted;
      public event EventHandler<MedicalViewerAnimationInformationEventArgs> AnimationStopped;
      public event EventHandler<MedicalViewerSelectedCellsChangedEventArgs> SelectedCellsChanged;
      public event EventHandler<MedicalViewerActiveSubCellChangedEventArgs> ActiveSubCellChanged;
      public event EventHandler<MedicalViewerAnnotationCreatedEventArgs> AnnotationCreated;
      public event EventHandler<MedicalViewerUIChangedEventArgs> UIChanged;

      /// <summary>
      /// Acknowledge-only hooks: none of them reads its arguments, so null pointers and
      /// out-of-range indexes pass through unread and the container goes on as if the hook
      /// succeeded.
      /// </summary>
      internal unsafe int CustomPaintCallback(HDC__* hMemDC, tagRECT* lpRect, int nCellIndex, int nSubCellIndex, void* pUserData) { return SUCCESS; }
      internal unsafe int UserTagCallback(int nCellIndex, HDC__* hMemDC, tagRECT* lpRect, void* pUserData) { return SUCCESS; }
      internal unsafe int UserActionCallback(int nCellIndex, HBITMAPLIST__** phBitmapList, uint uCount, int nAction, uint uMessage, uint wParam, tagPOINT* ptMousePos, void* pUserData) { return SUCCESS; }
      internal unsafe int RegionCreatedCallback(HRGN__* hRgn, int nCellIndex, int nSubCellIndex, uint uOperation, void* pUserData) { return SUCCESS; }
      internal unsafe int AnnotationClickedCallback(uint uMessage, int nX, int nY, int nCellIndex, int nSubCellIndex, void* pUserData) { return SUCCESS; }
      internal unsafe int MouseCallBack(uint uMessage, tagDISPCONTAINERCELLINFO* pCellInfo, void* pUserData) { return SUCCESS; }
      internal unsafe int PrePaintCallBack(tagDISPCONTAINERCELLINFO* pCellInfo, void* pUserData) { return SUCCESS; }
      internal unsafe int PostPaintCallBack(tagDISPCONTAINERCELLINFO* pCellInfo, void* pUserData) { return SUCCESS; }
      internal unsafe int LowMemoryUsageCallBack(int nCellIndex, uint* puFramesRequested, uint uLength, void* pUserData) { return SUCCESS; }
      internal unsafe int DotNetCallBack(HRGN__* hRgn, _RGNXFORM* pRgnXForm, int nCellIndex, int nSubCellIndex, void* pUserData) { return SUCCESS; }
      internal unsafe int WindowLevelDotNetCallBack(int nFrom, int nTo, int nLowBit, int nHighBit, uint crColorStart, uint crColorEnd, int nMin, int nMax, int nCellIndex, int nSubCellIndex, int nFactor, uint uFlags, void* pUserData, int bInitalize, double dCenter, double dWidth) { return SUCCESS; }
      internal unsafe int GenerateCellCallBack(int nCellIndex, int nGeneratorIndex, void* pUserData) { return SUCCESS; }
      internal unsafe int GeneratorCreatedCallBack(int nCellIndex, int nReferenceLineIndex, tagGENERATORREFERENCELINE* pReferenceLineProperties, void* pUserData) { return SUCCESS; }
      internal unsafe int GeneratorClickedCallBack(int nCellIndex, int nX, int nY, int nSubCellIndex, int nGeneratorIndex, void* pUserData) { return SUCCESS; }
      /// <summary>
      /// Gets its own user-data pointer, pViewerScrollUserData, instead of pUserData, and ignores
      /// it as well.
      /// </summary>
      internal unsafe int ViewerScrollCallBack(void* hCon, int nCurPos, void* pViewerScrollUserData) { return SUCCESS; }

      // The container removed a cell by itself (e.g. a generated cell): the managed list follows without a second native removal.
      internal unsafe int RemoveCellCallBack(int nCellIndex, void* pUserData)
      {
         // Index is parked at -1 during RemoveAt and then set to 0, so after any removal, even of
         // the last cell, Index reads 0 whatever it was before. If RemoveAt throws, Index stays at
         // -1 and the exception goes back into the container's call.
         Cells.Index = -1;
         Cells.RemoveAt(nCellIndex);
         Cells.Index = 0;
         return SUCCESS;
      }

      internal unsafe int AnimationStartedCallBack(int nCellIndex, void* pUserData)
      {
         // The event-args object is allocated only when at least one handler is attached; with
         // none, the callback just returns SUCCESS.
         if (AnimationStarted != null)
            AnimationStarted(this, new MedicalViewerAnimationInformationEventArgs(nCellIndex));
         return SUCCESS;
      }

      internal unsafe int AnimationStoppedCallBack(int nCellIndex, void* pUserData)
      {
         if (AnimationStopped != null)
            AnimationStopped(this, new MedicalViewerAnimationInformationEventArgs(nCellIndex));
         return SUCCESS;
      }

      internal unsafe int SelectedCellsChangedCallBack(int cellIndex, int* selectedCellsArray, int nCount, void* pUserData)
      {
         // Copies the native array into a managed one, so handlers hold data independent of the
         // native buffer. For example, nCount 3 over {2, 5, 7} gives selected = [2, 5, 7]. With
         // nCount 0 the pointer is never read. The copy is made even when nobody subscribes, and a
         // negative nCount makes the allocation throw OverflowException.
         int[] selected = new int[nCount];
         for (int i = 0; i < nCount; i++)
            selected[i] = selectedCellsArray[i];
         if (SelectedCellsChanged != null)
            SelectedCellsChanged(this, new MedicalViewerSelectedCellsChangedEventArgs(cellIndex, selected));
         return SUCCESS;
      }

      internal unsafe int ActiveSubCellChangedCallback(int nCellIndex, int nSubCellIndex, int nPreviousSubCellIndex, void* pUserData)
      {
         if (ActiveSubCellChanged != null)
            ActiveSubCellChanged(this, new MedicalViewerActiveSubCellChangedEventArgs(nCellIndex, nSubCellIndex, nPreviousSubCellIndex));
         return SUCCESS;
      }

      internal unsafe int AnnotationCreatedCallback(int nCellIndex, int nSubCellIndex, uint uAnnotationType, void* pUserData)
      {
         // uAnnotationType is cast to MedicalViewerActionType by value with no range check, so a
         // code that has no named member arrives as an unnamed enum value.
         if (AnnotationCreated != null)
            AnnotationCreated(this, new MedicalViewerAnnotationCreatedEventArgs(nCellIndex, nSubCellIndex, (MedicalViewerActionType)uAnnotationType));
         return SUCCESS;
      }

      internal unsafe int UIChangedCallBack(int nAction, int nCellIndex, int nSubCellIndex, int nX, int nY, uint uState, void* pUserData)
      {
         // nAction and uState are cast to their enums by value with no range check, and nX and nY
         // are passed on exactly as the container sent them.
         if (UIChanged != null)
            UIChanged(this, new MedicalViewerUIChangedEventArgs((MedicalViewerActionType)nAction, nCellIndex, nSubCellIndex, nX, nY, (MedicalViewerActionStatus)uState));
         return SUCCESS;
      }
   }
}
