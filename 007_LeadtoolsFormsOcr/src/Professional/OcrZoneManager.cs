using System;
using System.Runtime.InteropServices;

namespace Leadtools.Forms.Ocr.Professional
{
   /// <summary>
   /// What the engine supports for zones, and the OMR options. Every public zone type, fill method and recognition
   /// module has a native counterpart in ZonesHelper; whether its feature is licensed is checked where it is used.
   /// </summary>
   public class OcrZoneManager : MarshalByRefObject, IOcrZoneManager
   {
      private OcrEngine _engine;
      private OcrOmrOptions _omrOptions;

      internal OcrZoneManager(OcrEngine engine)
      {
         _engine = engine;
         _omrOptions = new OcrOmrOptions(this);
      }

      internal void Initialize()
      {
      }

      internal void CheckIfOk()
      {
         _engine.CheckStarted(false);
      }

      public virtual IOcrOmrOptions OmrOptions
      {
         get { return _omrOptions; }
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public virtual bool IsZoneTypeSupported(OcrZoneType zoneType)
      {
         CheckIfOk();
         return Enum.IsDefined(typeof(OcrZoneType), zoneType);
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public virtual bool IsFillMethodSupported(OcrZoneFillMethod fillMethod)
      {
         CheckIfOk();
         return Enum.IsDefined(typeof(OcrZoneFillMethod), fillMethod);
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public virtual bool IsRecognitionModuleSupported(OcrZoneRecognitionModule recognitionModule)
      {
         CheckIfOk();
         return Enum.IsDefined(typeof(OcrZoneRecognitionModule), recognitionModule);
      }
   }
}
