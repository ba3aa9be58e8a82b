/*
 * Saves a collection of OcrWord values to UTF-16 XML and loads them back. Each word becomes a word
 * element under leadtools_ocr_words/words, holding a Values element with four named Value entries:
 * the text, the bounds, and the first and last character indices. Save builds the whole
 * XmlDocument with SaveWords and writes it through CreateWriter. Load selects the same element
 * path with XPath and rebuilds each word with ReadXml.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Leadtools.Forms.Internal;
using System.Globalization;
using System.IO;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal static class WordsSerializer
   {
      /// <summary>
      /// These three names form the path that Load selects. Changing one means previously saved
      /// files no longer match that path.
      /// </summary>
      private static string _rootXmlName = "leadtools_ocr_words";
      private static string _wordsXmlName = "words";
      private static string _wordXmlName = "word";

      private static string _valuesXmlName = "Values";
      private static string _valueXmlName = "Value";

      /// <summary>
      /// These keys must match between WriteXml and ReadXml; ReadXml ignores keys it does not
      /// recognize.
      /// </summary>
      private static string _valueName = "Value";
      private static string _boundsName = "Bounds";
      private static string _firstCharacterIndexName = "FirstCharacterIndex";
      private static string _lastCharacterIndexName = "LastCharacterIndex";

      public static void Save(string fileName, Stream stream, ICollection<OcrWord> words)
      {
         XmlTextWriter xmlWriter = null;
         XmlDocument document = null;

         xmlWriter = CreateWriter(fileName, stream);
         try
         {
            document = SaveWords(words);
            document.WriteTo(xmlWriter);
         }
         finally
         {
            xmlWriter.Flush();
            // Only a writer opened on a file is closed. For a caller's stream the writer is
            // flushed and dropped, leaving the stream open for the caller.
            if (fileName != null)
            {
               xmlWriter.Close();
            }
            else
            {
               xmlWriter = null;
            }
         }
      }

      public static ICollection<OcrWord> Load(string fileName, Stream stream)
      {
         XPathNodeIterator it = null;
         List<OcrWord> words = null;
         OcrWord word;
         XPathDocument doc = null;
         XPathNavigator nav = null;
         XPathNavigator wordNav;

         words = null;
         it = null;
         wordNav = null;

         XmlReaderSettings settings = new XmlReaderSettings();
         // A null XmlResolver stops the reader from resolving external resources referenced by the
         // document.
         settings.XmlResolver = null;
         if (fileName != null)
         {
            // A file name takes precedence over the stream. The reader is disposed once the
            // XPathDocument has loaded the whole document into memory.
            using (XmlReader reader = XmlReader.Create(fileName, settings))
            {
               doc = new XPathDocument(reader);
            }
         }
         else
         {
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
               doc = new XPathDocument(reader);
            }
         }
         nav = doc.CreateNavigator();

         // The result is an empty list, not null, when no word elements match the path.
         words = new List<OcrWord>();
         it = nav.Select(string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", _rootXmlName, _wordsXmlName, _wordXmlName));
         while (it.MoveNext())
         {
            wordNav = it.Current;

            word = new OcrWord();
            // Any value missing from the XML keeps the value it has in a newly constructed
            // OcrWord.
            ReadXml(ref word, wordNav);

            words.Add(word);
         }

         return words;
      }

      private static XmlTextWriter CreateWriter(string fileName, Stream stream)
      {
         XmlTextWriter result = null;

         if (fileName != null)
         {
            result = new XmlTextWriter(fileName, Encoding.Unicode);
         }
         else
         {
            result = new XmlTextWriter(stream, Encoding.Unicode);
         }

         // Encoding.Unicode is UTF-16, matching the declaration written next.
         result.Indentation = 3;
         result.Formatting = Formatting.Indented;
         result.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-16\" standalone=\"yes\"");

         return result;
      }

      private static XmlDocument SaveWords(ICollection<OcrWord> words)
      {
         XmlDocument result = null;
         XmlElement wordsElement;
         XmlElement wordElement;
         XmlElement rootElement = null;

         wordsElement = null;
         wordElement = null;

         result = new XmlDocument();
         rootElement = result.CreateElement(_rootXmlName);
         result.AppendChild(rootElement);
         wordsElement = result.CreateElement(_wordsXmlName);
         rootElement.AppendChild(wordsElement);

         // A null or empty collection still produces the root and an empty words element, which
         // Load reads back as an empty list.
         if (words != null && words.Count > 0)
         {
            using (IEnumerator<OcrWord> e = words.GetEnumerator())
            {
               while (e.MoveNext())
               {
                  wordElement = result.CreateElement(_wordXmlName);
                  WriteXml(e.Current, result, wordElement);
                  wordsElement.AppendChild(wordElement);
               }
            }
         }

         return result;
      }

      private static void WriteXml(OcrWord word, XmlDocument document, XmlElement element)
      {
         XmlElement valuesElement = null;

         valuesElement = document.CreateElement(_valuesXmlName);
         // Each value is stored as a string produced by a StringHelper formatter, and ReadXml
         // parses it back with the matching StringHelper reader.
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _valueName, StringHelper.FromString(word.Value)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _boundsName, StringHelper.FromLogicalRectangle(word.Bounds)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _firstCharacterIndexName, StringHelper.FromInt32(word.FirstCharacterIndex)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _lastCharacterIndexName, StringHelper.FromInt32(word.LastCharacterIndex)));

         element.AppendChild(valuesElement);
      }

      private static void ReadXml(ref OcrWord word, XPathNavigator navigator)
      {
         using (IEnumerator<KeyValuePair<string, string>> e = XmlHelper.ReadValues(navigator, _valuesXmlName, _valueXmlName).GetEnumerator())
            while (e.MoveNext())
            {
               KeyValuePair<string, string> val = e.Current;

               // Keys are matched by name, so the order of the Value entries in the file does not
               // matter.
               if (val.Key == _valueName)
               {
                  word.Value = StringHelper.ToString(val.Value);
               }
               else if (val.Key == _boundsName)
               {
                  LogicalRectangle rect = StringHelper.ToLogicalRectangle(val.Value);
                  word.Bounds = rect;
               }
               else if (val.Key == _firstCharacterIndexName)
               {
                  word.FirstCharacterIndex = StringHelper.ToInt32(val.Value);
               }
               else if (val.Key == _lastCharacterIndexName)
               {
                  word.LastCharacterIndex = StringHelper.ToInt32(val.Value);
               }
            }
      }
   }
}
