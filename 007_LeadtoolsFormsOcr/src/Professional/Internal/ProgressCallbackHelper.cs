/*
 * Passes progress from the native engine, and from manual progress steps, to a user
 * OcrProgressCallback, and copies each status the callback leaves into static fields. Creating a
 * helper, including through Empty, makes it the static instance and resets the static status to
 * Continue. The static _lastPercentage is shared by all instances. It is reset to -1 at page and
 * operation boundaries and in Stop, so the next native report is always forwarded. A manual
 * operation reports 0 when it begins, only rising values while it advances, and 100 when it ends.
 * ProgressMonitor returns the abort code once the callback sets Status to Stop.
 */
using System;
using System.Runtime.InteropServices;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal partial class ProgressCallbackHelper
   {
      private OcrProgressCallback _callback;
      private OcrProgressData _data;
      private int _manualMinimumValue;
      private int _manualMaximumValue;

      /// <summary>
      /// Static fields are shared by every instance, so the most recently constructed helper
      /// replaces the previous one here.
      /// </summary>
      static private ProgressCallbackHelper _staticInstance = null;
      static private OcrProgressStatus _staticInstanceStatus = OcrProgressStatus.Continue;

      static private int _lastPercentage;

      public ProgressCallbackHelper()
      {
         SetStaticInstance(this);
         SetStaticInstanceStatus(OcrProgressStatus.Continue);
      }

      /// <summary>
      /// Each read builds a new helper, which also replaces StaticInstance and resets the static
      /// status.
      /// </summary>
      static public ProgressCallbackHelper Empty
      {
         get
         {
            ProgressCallbackHelper instance = new ProgressCallbackHelper();
            return instance;
         }
      }

      public bool IsUsed
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            bool bRet = (_callback != null);
            return bRet;
         }
      }

      /// <summary>
      /// _lastPercentage is reset even when there is no callback. The native monitor is detached
      /// only when a callback was set, so a second Stop does no native work.
      /// </summary>
      public unsafe void Stop(OcrEngine engine)
      {
         _lastPercentage = -1;
         if (_callback != null)
         {
            _callback = null;
            _data = null;

            tagRECERR ret = NativeMethods.RecSetProgressMonitor(engine.RecHelper, engine.SID, 0, 0);
            ExceptionHelper.Check(ret);
         }
      }

      public bool IsCanceled
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            bool bRet = ((_callback != null) && (_data.Status == OcrProgressStatus.Stop));
            return bRet;
         }
      }

      /// <summary>
      /// Moves CurrentPageIndex forward by one per page and restarts the percentage at 0 without
      /// calling the callback.
      /// </summary>
      public void BeginPage()
      {
         _lastPercentage = -1;
         if (_callback != null)
         {
            _data.SetCurrentPageIndex(_data.CurrentPageIndex + 1);
            _data.SetPercentage(0);
         }
      }

      public void EndPage()
      {
         _lastPercentage = -1;
      }

      /// <summary>
      /// The callback runs at once at 0%, and the status it leaves is copied to the static status.
      /// </summary>
      public void BeginManualOperation(OcrProgressOperation operation, int minimumValue, int maximumValue)
      {
         _lastPercentage = -1;
         if (_callback != null)
         {
            _manualMinimumValue = minimumValue;
            _manualMaximumValue = maximumValue;

            _data.SetOperation(operation);
            _data.SetPercentage(0);
            _callback(_data);
            SetStaticInstanceStatus(_data.Status);
         }
      }

      public void AdvanceManualOperation(int value)
      {
         if (_callback != null)
         {
            // Example: min 10, max 60, value 35 gives (25 * 100.0) / 50 = 50. The value is
            // forwarded only if it is above the current percentage, so repeated or falling values
            // are not reported.
            int percentage = (int)(((value - _manualMinimumValue) * 100.0) / (_manualMaximumValue - _manualMinimumValue));
            if (percentage > _data.Percentage)
            {
               _data.SetPercentage(percentage);
               _callback(_data);
               SetStaticInstanceStatus(_data.Status);
            }
         }
      }

      public void EndManualOperation()
      {
         _lastPercentage = -1;
         if (_callback != null)
         {
            // 100% is reported only if it was not reached already, which avoids a second callback
            // at 100.
            if (_data.Percentage < 100)
            {
               _data.SetPercentage(100);
               _callback(_data);
               SetStaticInstanceStatus(_data.Status);
            }
         }
      }

      
      public unsafe tagRECERR ProgressMonitor(tagPROGRESSMONITOR *pm, void* pContext)
      {
         OcrProgressOperation operation;
         // The first int of the monitor struct selects the operation. Codes 5 and 7 both map to
         // Line, and an unknown code throws.
         switch (*(int*)pm)
         {
            case 0: operation = OcrProgressOperation.Characters; break;
            case 1: operation = OcrProgressOperation.MarkedField; break;
            case 2: operation = OcrProgressOperation.StructuredField; break;
            case 3: operation = OcrProgressOperation.ZoneField; break;
            case 4: operation = OcrProgressOperation.WordField; break;
            case 5: operation = OcrProgressOperation.Line; break;
            case 6: operation = OcrProgressOperation.Form; break;
            case 7: operation = OcrProgressOperation.Line; break;
            case 8: operation = OcrProgressOperation.Aggregate; break;
            case 9: operation = OcrProgressOperation.Zoning; break;
            case 10: operation = OcrProgressOperation.Preprocessing; break;
            default: throw new System.InvalidOperationException("Invalid operation");
         }
         _data.SetOperation(operation);
         // The second int, at byte offset 4, is the percentage. _data gets the raw value before
         // the struct is clamped, so a report of 120 stores 120 in _data but compares and
         // remembers 100.
         _data.SetPercentage(*(int *)(((IntPtr)pm) + 4));
         if (*(int *)(((IntPtr)pm) + 4) > 100)
            *(int *)(((IntPtr)pm) + 4) = 100;

         // The callback fires only when the percentage differs from the last one forwarded, so
         // repeated reports are dropped.
         if (*(int *)(((IntPtr)pm) + 4) != _lastPercentage)
         {
            _lastPercentage = *(int *)(((IntPtr)pm) + 4);
            _callback(_data);
            SetStaticInstanceStatus(_data.Status);
         }

         // Status is checked on every report, even when the callback was skipped, so a Stop set
         // earlier keeps returning the abort code to the engine.
         return (_data.Status == OcrProgressStatus.Stop) ? (tagRECERR)LEADOCR_STATUS.LEADOCR_E_PROGRESSABORT : tagRECERR.SUCCESS;
      }

      static public ProgressCallbackHelper StaticInstance
      {
         get
         {
            ProgressCallbackHelper staticInstance = _staticInstance;
            return staticInstance;
         }
      }
      
      private static void SetStaticInstance(ProgressCallbackHelper instance)
      {
         _staticInstance = instance;
      }

      /// <summary>
      /// Unlike the private setter, this public setter lets outside code overwrite the shared
      /// status directly.
      /// </summary>
      static public OcrProgressStatus StaticInstanceStatus
      {
         get { return _staticInstanceStatus; }
         set { _staticInstanceStatus = value; }
      }

      private static void SetStaticInstanceStatus(OcrProgressStatus status)
      {
         _staticInstanceStatus = status;
      }

   }
}
