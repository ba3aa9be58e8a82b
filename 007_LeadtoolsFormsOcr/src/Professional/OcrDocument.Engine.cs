/*
 * Binds an OcrDocument to a native engine document. The constructor creates the native handle and
 * the page collection. Save writes the document through the engine with progress reporting, and
 * _Dispose clears the pages before deleting the native document.
 */
using System;
using System.IO;
using Leadtools.Forms.DocumentWriters;
using Leadtools.Forms.Ocr.Professional.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   public partial class OcrDocument
   {
      internal unsafe OcrDocument(OcrEngine engine)
      {
         _engine = engine;
         tagRECDOCSTRUCT* hdoc = null;
         // The handle is received into a local and stored only after Check returns, so a failed
         // creation never sets _hdoc.
         ExceptionHelper.Check(NativeMethods.RecCreateDocument(engine.RecHelper, engine.SID, &hdoc));
         _hdoc = hdoc;
         _pages = new OcrPageCollection(this);
      }

      /// <summary>Writes the recognised pages to fileName in the writer format, reporting progress through callback.</summary>
      public virtual unsafe void Save(string fileName, DocumentFormat format, OcrProgressCallback callback)
      {
         if (fileName == null)
            throw new ArgumentNullException("fileName");
         CheckIfOk();
         ProgressCallbackHelper callbackHelper = new ProgressCallbackHelper();
         // Progress covers page indices 0 to Count-1; an empty document gives 0 to -1.
         callbackHelper.Start(_engine, callback, 0, _pages.Count - 1);
         try
         {
            ExceptionHelper.Check(NativeMethods.RecSaveDocument(_engine.RecHelper, _engine.SID, _hdoc, fileName, (int)format));
         }
         finally
         {
            // Stop runs in finally, so the progress monitor is detached even when saving throws.
            callbackHelper.Stop(_engine);
         }
      }

      private unsafe void _Dispose()
      {
         // Pages are cleared first, while the native document still exists.
         if (_pages != null)
            _pages.Clear();
         if (_hdoc != null)
         {
            NativeMethods.RecDeleteDocument(_engine.RecHelper, _engine.SID, _hdoc);
            // Nulling the handle keeps a second dispose from deleting it again.
            _hdoc = null;
         }
      }
   }
}
