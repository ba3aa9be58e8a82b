using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Leadtools.Forms.DocumentWriters;
using Leadtools.Forms.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   /// <summary>
   /// Creates documents and maps the engine's own document formats to document-writer formats.
   /// </summary>
   public class OcrDocumentManager : MarshalByRefObject, IOcrDocumentManager
   {
      private OcrEngine _engine;

      internal OcrDocumentManager(OcrEngine engine)
      {
         _engine = engine;
      }

      internal void Initialize()
      {
      }

      public virtual IOcrDocument CreateDocument()
      {
         _engine.CheckStarted(false);
         return new OcrDocument(_engine);
      }

      /// <summary>The engine's LDD format is the writer's LDD; XML output is saved through SaveXml, not the writer.</summary>
      internal DocumentFormat ConvertOcrDocumentFormat(OcrDocumentFormat format)
      {
         if (format == OcrDocumentFormat.Ldd)
            return DocumentFormat.Ldd;
         throw new ArgumentException("Unsupported document format: " + format, "format");
      }

      internal void WriteXml(XmlDocument document, XmlElement element)
      {
         element.AppendChild(document.CreateElement(_valuesXmlName));
      }

      // The document section holds no options in this build.
      internal void ReadXml(XPathNavigator nav)
      {
      }

      private static string _valuesXmlName = "values";
   }
}
