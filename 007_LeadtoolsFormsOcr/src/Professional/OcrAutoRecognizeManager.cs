/*
 * Runs a whole OCR job on a started engine: it loads the image file's pages into a new document,
 * auto-preprocesses them, zones each page from a zone file or by auto-zoning, recognizes, and
 * saves in the requested format. Each stage runs only while a static progress status stays Ok, and
 * afterwards the document is disposed and the status reset.
 */
namespace Leadtools.Forms.Ocr.Professional
{
using System;
using System.Drawing.Imaging;
using System.Collections.Generic;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.Forms;
using Leadtools.Forms.DocumentWriters;
using Leadtools.ImageProcessing;
using L = Leadtools;

public class OcrAutoRecognizeManager : MarshalByRefObject, IOcrAutoRecognizeManager
{
   OcrEngine _engine;

   // Member Functions
   /// <summary>
   /// Executes the Auto Recognize process
   /// </summary>
   public virtual void Run(string imageFileName, string documentFileName, IList<string> zoneFileNames, DocumentFormat format, OcrProgressCallback callback)
   {
      IOcrDocument document = null;

      if (imageFileName == null)
         throw new ArgumentNullException("imageFileName");
      if (documentFileName == null)
         throw new ArgumentNullException("documentFileName");

      CheckIfOk();

      document = _engine.DocumentManager.CreateDocument();

      try
      {
         // A callback can abort; the shared static status then skips every remaining stage, so no
         // document is saved after an abort.
         if (L.Forms.Ocr.Professional.Internal.ProgressCallbackHelper.StaticInstanceStatus == OcrProgressStatus.Ok)
         {
            document.Pages.AddPages(imageFileName, 1, -1, callback);
         }

         if (L.Forms.Ocr.Professional.Internal.ProgressCallbackHelper.StaticInstanceStatus == OcrProgressStatus.Ok)
         {
            document.Pages.AutoPreprocess(OcrAutoPreprocessPageCommand.All, callback);
         }

         if (L.Forms.Ocr.Professional.Internal.ProgressCallbackHelper.StaticInstanceStatus == OcrProgressStatus.Ok)
         {
            ZonePages(document, zoneFileNames, callback);
         }

         if (L.Forms.Ocr.Professional.Internal.ProgressCallbackHelper.StaticInstanceStatus == OcrProgressStatus.Ok)
         {
            document.Pages.Recognize(callback);
         }

         if (L.Forms.Ocr.Professional.Internal.ProgressCallbackHelper.StaticInstanceStatus == OcrProgressStatus.Ok)
         {
            document.Save(documentFileName, format, callback);
         }
      }
      finally
      {
         L.Forms.Ocr.Professional.Internal.Helper.Dispose(document);
         // Resetting here lets the next Run start even if this one was aborted or threw, since the
         // status is shared static state.
         L.Forms.Ocr.Professional.Internal.ProgressCallbackHelper.StaticInstanceStatus = OcrProgressStatus.Ok;
      }
   }

   /// <summary>
   /// Executes the Auto Recognize process
   /// </summary>
   public virtual void Run(string imageFileName, string documentFileName, IList<string> zoneFileNames, OcrDocumentFormat documentFormat, OcrProgressCallback callback)
   {
      // Converts the OCR-specific format through the engine's OcrDocumentManager and delegates to
      // the DocumentFormat overload.
      DocumentFormat format = (_engine.DocumentManager as OcrDocumentManager).ConvertOcrDocumentFormat(documentFormat);
      this.Run(imageFileName, documentFileName, zoneFileNames, format, callback);
   }

   internal OcrAutoRecognizeManager(OcrEngine engine)
   {
      _engine = engine;
   }

   OcrAutoRecognizeManager()
   {
   }

   internal void Initialize()
   {
   }

   internal void DeInitialize()
   {
   }

   void CheckIfOk()
   {
      // Checks the engine is started before any document is created.
      _engine.CheckStarted(true);
   }

   void ZonePages(IOcrDocument document, IList<string> zoneFileNames, OcrProgressCallback callback)
   {
      IOcrPage page = null;
      string zonesFileName = null;

      for (int i = 0; i < document.Pages.Count; i++)
      {
         page = document.Pages[i];

         // Zone files match pages by index; pages beyond the list, or all pages when the list is
         // null, are auto-zoned. E.g. three pages with one zone file: page 0 loads it, pages 1 and
         // 2 are auto-zoned.
         if (zoneFileNames != null && i < zoneFileNames.Count)
         {
            zonesFileName = zoneFileNames[i];
            page.LoadZones(zonesFileName);
         }
         else
         {
            page.AutoZone(callback);
         }
      }
   }
}
}
