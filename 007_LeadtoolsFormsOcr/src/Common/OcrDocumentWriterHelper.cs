/*
 * Bridges document writer progress into a shared progress helper and hands the helper's cancel
 * state back to the writer, so a cancel request stops the write.
 */
using Leadtools.ImageProcessing;

using Leadtools.Forms.Ocr.Professional.Internal;
using Leadtools.Forms.DocumentWriters;

namespace Leadtools.Forms.Ocr.Common
{
   internal class OcrDocumentWriterHelper
   {
      internal ProgressCallbackHelper _callbackHelper;

      internal IOcrEngine _ocrEngine;
      internal IOcrDocument _ocrDocument;

      public OcrDocumentWriterHelper()
      {
         _callbackHelper = null;

         _ocrEngine = null;
         _ocrDocument = null;
      }

      /// <summary>
      /// Does nothing when no helper is set, leaving e.Cancel as the writer set it and reporting no
      /// progress.
      /// </summary>
      private void MyDocumentWriterProgress(object sender, DocumentProgressEventArgs e)
      {
         if (_callbackHelper != null)
         {
            _callbackHelper.AdvanceManualOperation(e.Percentage);

            e.Cancel = _callbackHelper.IsCanceled;
         }
      }
   }
}
