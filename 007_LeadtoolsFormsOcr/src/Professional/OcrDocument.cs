/*
 * Wraps a native OCR document handle and its engine, and saves the recognized pages in several
 * ways. Saving to a Stream first calls the file-name Save with a temporary file, then copies that
 * file into the caller's stream. The OcrDocumentFormat overloads convert the format through the
 * engine's document manager and hand off to the DocumentFormat overloads. The SaveXml overloads
 * hand this document to a new OcrXmlOutputHelper. CheckIfOk requires the engine to be started
 * before stream saving can proceed.
 */
using System;
using System.IO;

using Leadtools;
using Leadtools.Forms;
using Leadtools.Forms.Ocr;
using Leadtools.Forms.Ocr.Professional.Internal;
using Leadtools.Forms.DocumentWriters;
using Leadtools.Forms.Ocr.Common;

namespace Leadtools.Forms.Ocr.Professional
{
   public partial class OcrDocument : MarshalByRefObject, IOcrDocument
   {
      private OcrEngine _engine;
      private IOcrPageCollection _pages;
      private string _opdFileName;
      /// <summary>
      /// Unmanaged pointer to the engine's document structure; other classes in the assembly read
      /// it through HDoc.
      /// </summary>
      private unsafe tagRECDOCSTRUCT* _hdoc;

      private OcrDocument() { } // prevent default constructor
      /// <summary>
      /// Gives assembly code the concrete OcrEngine type, while the public Engine property exposes
      /// only IOcrEngine.
      /// </summary>
      internal OcrEngine MyEngine { get { return _engine; } }

      internal unsafe tagRECDOCSTRUCT* HDoc
      {
         get { return _hdoc; }
      }

      // IOcrDocument Members

      public virtual IOcrEngine Engine
      {
         get { return _engine; }
      }

      public virtual IOcrPageCollection Pages
      {
         get { return _pages; }
      }

      /// <summary>
      /// The temporary file is deleted in the outer finally, even when saving or copying throws;
      /// the stream's position is left wherever the last write ends.
      /// </summary>
      public virtual void Save(Stream stream, Leadtools.Forms.DocumentWriters.DocumentFormat format, OcrProgressCallback callback)
      {
         int bytes_read = 0;
         string tempFile = null;

         if (stream == null)
            throw new ArgumentNullException("stream");

         CheckIfOk();

         // With no pages the method returns before any temporary file exists, so nothing is
         // written to the stream.
         if (_pages.Count == 0)
            return;

         tempFile = _engine.GetTemporaryFileName("tmp");
         try
         {
            // Save to temporary file first
            Save(tempFile, format, callback);

            // Copy the result to the user stream
            int bufferSize = 8192;
            byte[] buffer = new byte[8192];
            FileStream fileStream = File.OpenRead(tempFile);
            try
            {
               // Reads up to 8192 bytes at a time and stops when Read returns 0, so a 20000-byte
               // file is copied as 8192, 8192 and 3616 bytes.
               do
               {
                  bytes_read = fileStream.Read(buffer, 0, bufferSize);
                  if (bytes_read > 0)
                     stream.Write(buffer, 0, bytes_read);
               } while (bytes_read > 0);
            }
            finally
            {
               // Closed in finally so the temporary file is not still open when DeleteFile runs.
               fileStream.Close();
            }
         }
         finally
         {
            Helper.DeleteFile(tempFile);
         }
      }

      public virtual void Save(string fileName, OcrDocumentFormat format, OcrProgressCallback callback)
      {
         // The document manager is cast to the concrete class because ConvertOcrDocumentFormat is
         // called on OcrDocumentManager.
         OcrDocumentManager documentManager = _engine.DocumentManager as OcrDocumentManager;
         DocumentFormat documentFormat = documentManager.ConvertOcrDocumentFormat(format);
         Save(fileName, documentFormat, callback);
      }

      public virtual void Save(Stream stream, OcrDocumentFormat format, OcrProgressCallback callback)
      {
         OcrDocumentManager documentManager = _engine.DocumentManager as OcrDocumentManager;
         DocumentFormat documentFormat = documentManager.ConvertOcrDocumentFormat(format);
         Save(stream, documentFormat, callback);
      }

      public virtual string SaveXml(OcrXmlOutputOptions options)
      {
         OcrXmlOutputHelper xmlOutputHelper = null;
         xmlOutputHelper = new OcrXmlOutputHelper();
         // Passing no file name and no stream to the helper makes it return the XML as a string.
         string returnData = xmlOutputHelper.Save(this, (string)null, null, options);
         return returnData;
      }

      public virtual void SaveXml(string fileName, OcrXmlOutputOptions options)
      {
         OcrXmlOutputHelper xmlOutputHelper = null;
         if (fileName == null)
            throw new ArgumentNullException("fileName");

         xmlOutputHelper = new OcrXmlOutputHelper();
         xmlOutputHelper.Save(this, fileName, null, options);
      }

      public virtual void SaveXml(Stream stream, OcrXmlOutputOptions options)
      {
         OcrXmlOutputHelper xmlOutputHelper = null;
         if (stream == null)
            throw new ArgumentNullException("stream");

         xmlOutputHelper = new OcrXmlOutputHelper();
         xmlOutputHelper.Save(this, (string)null, stream, options);
      }

      internal void CheckIfOk()
      {
         // Stream saving calls this before doing any work, so an engine that is not started stops
         // the save early.
         _engine.CheckStarted(true);
      }

      private void _Finalize()
      {
      }

      protected virtual void Dispose(bool disposing)
      {
         // Only an explicit Dispose call releases resources through _Dispose; the non-disposing
         // path runs _Finalize.
         if (disposing)
            _Dispose();
         else
            _Finalize();
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   }
}
