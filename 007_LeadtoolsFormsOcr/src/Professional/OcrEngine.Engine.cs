using System;
using System.Runtime.InteropServices;
using Leadtools.Forms.Ocr.Professional.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   public partial class OcrEngine
   {
      /// <summary>
      /// Starts the native engine in the work folder. The support-DLL flags (one per SupportDll value, read by
      /// IsSupportDllPresent) start cleared: no optional group is known to be present.
      /// </summary>
      private unsafe void StartupEngine(string startupParameters)
      {
         ScanSoftHelper* helper = null;
         int sid = 0;
         ExceptionHelper.Check(NativeMethods.RecInitPlus(_workDirectory, startupParameters, &helper, &sid));
         _recHelper = helper;
         _sid = sid;
         _supportDllFound = new bool[(int)System.Linq.Enumerable.Max((SupportDll[])Enum.GetValues(typeof(SupportDll))) + 1];
      }

      /// <summary>Undoes one Startup; the last one ends the managers and the native engine.</summary>
      private unsafe void Shutdown()
      {
         if (_startupCount == 0)
            return;
         if (--_startupCount > 0)
            return;
         ((OcrSettingManager)_settingManager).DeInitialize();
         if (_recHelper != null)
         {
            NativeMethods.RecQuitPlus(_recHelper, _sid);
            _recHelper = null;
         }
      }
   }
}
