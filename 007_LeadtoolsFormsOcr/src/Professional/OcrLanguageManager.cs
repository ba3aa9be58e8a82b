using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Leadtools.Forms.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   /// <summary>
   /// The recognition language of the engine: the selected language is kept by the engine (SelectedLanguage) and written
   /// to and read from the settings file as its number.
   /// </summary>
   public class OcrLanguageManager : MarshalByRefObject, IOcrLanguageManager
   {
      private OcrEngine _engine;

      internal OcrLanguageManager(OcrEngine engine)
      {
         _engine = engine;
      }

      internal void Initialize()
      {
         _engine.SelectedLanguage = (tagLANGUAGES)0;
      }

      internal void WriteXml(XmlDocument document, XmlElement element)
      {
         XmlElement valuesElement = document.CreateElement(_valuesXmlName);
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _languageXmlName, StringHelper.FromInt32((int)_engine.SelectedLanguage)));
         element.AppendChild(valuesElement);
      }

      internal void ReadXml(XPathNavigator nav)
      {
         foreach (KeyValuePair<string, string> item in XmlHelper.ReadValues(nav, _valuesXmlName, _valueXmlName))
            if (item.Key == _languageXmlName)
               _engine.SelectedLanguage = (tagLANGUAGES)StringHelper.ToInt32(item.Value);
      }

      private static string _valuesXmlName = "values";
      private static string _valueXmlName = "value";
      private static string _languageXmlName = "selected_language";
   }
}
