/*
 * Saves OCR zones to XML and reads them back, using a file path when one is given and a caller's
 * stream otherwise. Saving first builds a whole XmlDocument and then writes it as UTF-16. The
 * document has a leadtools_ocr_zones root holding one zones element, with one zone element per
 * zone; each zone carries a Values list of named Value entries. Loading walks the same
 * root/zones/zone path and rebuilds each OcrZone from its key and value pairs. Both directions
 * share the static name fields at the end of the class, so changing one affects reading and
 * writing alike.
 */
using System.Collections.Generic;
using System.Text;

using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using System.IO;

using Leadtools.Forms.Internal;

namespace Leadtools.Forms.Ocr.Professional.Internal
{  
   internal static class ZonesSerializer
   {     
      /// <summary>
      /// Writes the zones as XML to fileName when it is not null, otherwise to stream. The writer
      /// is flushed even if writing fails.
      /// </summary>
      public static void Save(string fileName, Stream stream, IOcrZoneCollection zones)
      {
         XmlTextWriter writer = null;
         XmlDocument document = null;

         // Save the content to the xml document
         document = SaveZones(zones);


         // Save the document to the file
         writer = CreateWriter(fileName, stream);

         try
         {
            document.WriteTo(writer);
         }
         finally
         {
            writer.Flush();
            // Only a writer created from a file name is closed. A caller's stream is flushed but
            // left open, since closing the writer would also close the stream.
            if (fileName != null)
               writer.Close();
            else
               writer = null;
         }   
      }
      
      /// <summary>
      /// Reads zones from fileName when it is not null, otherwise from stream, and returns an empty
      /// list when the document has no zone elements. Any key missing from a zone leaves that
      /// member at its OcrZone default.
      /// </summary>
      public static List<OcrZone> Load(string fileName, Stream stream)
      {
         XPathNodeIterator nodeIterator;
         XPathNavigator documentNavigator;         
         XPathDocument xpathDocument;
         XPathNavigator navigator;

         List<OcrZone> zones = null;

         nodeIterator = null;
         documentNavigator = null;

         XmlReaderSettings settings = new XmlReaderSettings();
         // With no resolver, external resources named in the XML are not fetched while parsing.
         settings.XmlResolver = null;

         if (fileName != null)
         {
            // XPathDocument loads the whole document when it is built, so the reader can be
            // disposed right after.
            using (XmlReader reader = XmlReader.Create(fileName, settings))
               xpathDocument = new XPathDocument(reader);
         }
         else
         {
            using (XmlReader reader = XmlReader.Create(stream, settings))
               xpathDocument = new XPathDocument(reader);
         }

         navigator = xpathDocument.CreateNavigator();

         zones = new List<OcrZone>();       

         // Selects leadtools_ocr_zones/zones/zone from the document root; zones are returned in
         // document order.
         nodeIterator = navigator.Select(string.Format(CultureInfo.InvariantCulture, @"{0}/{1}/{2}", _rootXmlName, _zonesXmlName, _zoneXmlName));

         while (nodeIterator.MoveNext())
         {
            documentNavigator = nodeIterator.Current;
            OcrZone zone = ReadXml(documentNavigator);
            zones.Add(zone);            
         }

         return zones;
      }
      
      static XmlTextWriter CreateWriter(string fileName, Stream stream)
      {
         XmlTextWriter writer = null;

         // Both writers use Encoding.Unicode, which matches the UTF-16 named in the declaration
         // written below.
         if (fileName != null)
            writer = new XmlTextWriter(fileName, System.Text.Encoding.Unicode);
         else
            writer = new XmlTextWriter(stream, System.Text.Encoding.Unicode);

         writer.Indentation = 3;
         writer.Formatting = Formatting.Indented;
         // The declaration is written by hand because the XmlDocument built by SaveZones has no
         // declaration node of its own.
         writer.WriteProcessingInstruction("xml", @"version=""1.0"" encoding=""UTF-16"" standalone=""yes""");

         return writer;
      }      

      static XmlDocument SaveZones(IOcrZoneCollection zones)
      {
         XmlDocument document = null;         
         XmlElement rootElem = null;
         XmlElement zonesElem = null;
         XmlElement zoneElem = null;

         // Save the document structure
         document = new XmlDocument();

         rootElem = document.CreateElement(_rootXmlName);
         document.AppendChild(rootElem);

         zonesElem = document.CreateElement(_zonesXmlName);
         rootElem.AppendChild(zonesElem);

         // A null or empty collection still yields the root and an empty zones element, which Load
         // reads back as an empty list.
         if (zones != null && zones.Count > 0)
         {
            foreach (OcrZone zone in zones)
            {
               zoneElem = document.CreateElement(_zoneXmlName);
               WriteXml(zone, document, zoneElem);
               zonesElem.AppendChild(zoneElem);
            }
         }

         return document;
      }

      static void WriteXml(OcrZone zone, XmlDocument document, XmlElement element)
      {
         XmlElement valuesElement = null;
         
         valuesElement = document.CreateElement(_valuesName);
         // Each member is stored as a Value element keyed by one of the name fields below, with
         // the value turned into text by StringHelper. ReadXml must use the same keys and the
         // matching parsers.
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _idName, StringHelper.FromInt32(zone.Id)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _nameName, StringHelper.FromString(zone.Name)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _selectedName, StringHelper.FromBoolean(zone.Selected)));
         
         LogicalRectangle logicalRect = zone.Bounds;
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _boundsName, StringHelper.FromLogicalRectangle(logicalRect)));
         
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _zoneTypeName, StringHelper.FromEnum(zone.ZoneType)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _fillMethodName, StringHelper.FromEnum(zone.FillMethod)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _recognitionModuleName, StringHelper.FromEnum(zone.RecognitionModule)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _characterFiltersName, StringHelper.FromEnum(zone.CharacterFilters)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _userDictionarySectionNameName, StringHelper.FromString(zone.UserDictionarySectionName)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _recognitionOptionsName, StringHelper.FromEnum(zone.RecognitionOptions)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _afterRecognitionNotesName, StringHelper.FromEnum(zone.AfterRecognitionNotes)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _omrStateName, StringHelper.FromEnum(zone.OmrState)));
         // OmrConfidence is written as an integer and read back with ToInt32.
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueName, _omrConfidenceName, StringHelper.FromInt32((int)zone.OmrConfidence)));

         element.AppendChild(valuesElement); // Write all values
      }

      /// <summary>
      /// Rebuilds one zone from its Values list. Unknown keys are ignored, and if a key appears
      /// twice the later value wins, since each match simply assigns.
      /// </summary>
      static OcrZone ReadXml(XPathNavigator navigator)
      {
         IList<KeyValuePair<string, string>> keyValues = null;
         OcrZone info = new OcrZone();

         keyValues = XmlHelper.ReadValues(navigator, _valuesName, _valueName);

         foreach (KeyValuePair<string, string> keyValue in keyValues)
         {
            if (keyValue.Key == _idName)
               info.Id = StringHelper.ToInt32(keyValue.Value);
            else if (keyValue.Key == _nameName)
               info.Name = StringHelper.ToString(keyValue.Value);
            else if (keyValue.Key == _selectedName)
               info.Selected = StringHelper.ToBoolean(keyValue.Value);

            else if (keyValue.Key == _boundsName)
            {
               LogicalRectangle logicalRect = StringHelper.ToLogicalRectangle(keyValue.Value);
               info.Bounds = logicalRect;
            }

            else if (keyValue.Key == _zoneTypeName)
               info.ZoneType = StringHelper.ToEnum<OcrZoneType>(keyValue.Value);
            else if (keyValue.Key == _fillMethodName)
               info.FillMethod = StringHelper.ToEnum<OcrZoneFillMethod>(keyValue.Value);
            else if (keyValue.Key == _recognitionModuleName)
               info.RecognitionModule = StringHelper.ToEnum<OcrZoneRecognitionModule>(keyValue.Value);
            else if (keyValue.Key == _characterFiltersName)
               info.CharacterFilters = StringHelper.ToEnum<OcrZoneCharacterFilters>(keyValue.Value);

            else if (keyValue.Key == _userDictionarySectionNameName)
               info.UserDictionarySectionName = StringHelper.ToString(keyValue.Value);
            else if (keyValue.Key == _recognitionOptionsName)
               info.RecognitionOptions = StringHelper.ToEnum<OcrZoneRecognitionOptions>(keyValue.Value);
            else if (keyValue.Key == _afterRecognitionNotesName)
               info.AfterRecognitionNotes = StringHelper.ToEnum<OcrZoneAfterRecognitionNotes>(keyValue.Value);

            else if (keyValue.Key == _omrStateName)
               info.OmrState = StringHelper.ToEnum<OcrOmrZoneState>(keyValue.Value);
            else if (keyValue.Key == _omrConfidenceName)
               info.OmrConfidence = StringHelper.ToInt32(keyValue.Value);

         }

         return info;
      }

      /// <summary>
      /// Element and key names shared by writing and reading. Renaming one means files written with
      /// the old name no longer load that value.
      /// </summary>
      static string _rootXmlName = "leadtools_ocr_zones";
      static string _zonesXmlName = "zones";
      static string _zoneXmlName = "zone";
      static string _valuesName = "Values";
      static string _valueName = "Value";
      static string _idName = "Id";
      static string _nameName = "Name";
      static string _selectedName = "Selected";
      static string _boundsName = "Bounds";
      static string _zoneTypeName = "ZoneType";
      static string _fillMethodName = "FillMethod";
      static string _recognitionModuleName = "RecognitionModule";
      static string _characterFiltersName = "CharacterFilters";
      static string _userDictionarySectionNameName = "UserDictionarySectionName";
      static string _recognitionOptionsName = "RecognitionOptions";
      static string _afterRecognitionNotesName = "AfterRecognitionNotes";
      static string _omrStateName = "OmrState";
      static string _omrConfidenceName = "OmrConfidence";
   }
}
