using System;
using System.Runtime.InteropServices;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal partial class ProgressCallbackHelper
   {
      private unsafe delegate tagRECERR ProgressMonitorDelegate(tagPROGRESSMONITOR* pm, void* pContext);
      private ProgressMonitorDelegate _monitor;

      /// <summary>
      /// Attaches the user's callback for pages firstPageIndex..lastPageIndex and, when there is one, lets the engine
      /// report its progress to ProgressMonitor until Stop.
      /// </summary>
      public unsafe void Start(OcrEngine engine, OcrProgressCallback callback, int firstPageIndex, int lastPageIndex)
      {
         _lastPercentage = -1;
         _callback = callback;
         if (_callback != null)
         {
            _data = new OcrProgressData();
            _data.SetPageIndices(firstPageIndex, lastPageIndex);
            // BeginPage moves to the first page.
            _data.SetCurrentPageIndex(firstPageIndex - 1);
            _monitor = ProgressMonitor;
            tagRECERR ret = NativeMethods.RecSetProgressMonitor(engine.RecHelper, engine.SID, Marshal.GetFunctionPointerForDelegate(_monitor), 0);
            ExceptionHelper.Check(ret);
         }
      }
   }
}
