using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using Leadtools.Forms.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   /// <summary>
   /// Spell checking during recognition: quick checking (the engine calls CheckWord for each word of a zone) and the
   /// user dictionary. The last started manager answers the engine's callback (StaticInstance).
   /// </summary>
   public class OcrSpellCheckManager : MarshalByRefObject, IOcrSpellCheckManager
   {
      private OcrEngine _engine;
      private OcrUserDictionary _userDictionary;
      private bool _enabledQuick;
      private static OcrSpellCheckManager _staticInstance;

      internal OcrSpellCheckManager(OcrEngine engine)
      {
         _engine = engine;
         _userDictionary = new OcrUserDictionary(this);
      }

      internal static OcrSpellCheckManager StaticInstance
      {
         get { return _staticInstance; }
      }

      internal OcrEngine Engine
      {
         get { return _engine; }
      }

      public virtual IOcrUserDictionary UserDictionary
      {
         get { return _userDictionary; }
      }

      internal bool IsEnabledQuick
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get { return _enabledQuick; }
      }

      internal void Initialize()
      {
         _staticInstance = this;
         _userDictionary.Initialize();
      }

      internal void CheckIfOk()
      {
         _engine.CheckStarted(false);
      }

      /// <summary>
      /// The engine's question for one word of zone nZone: 0 leaves the word as recognised. No speller is attached to
      /// this build, so every word is left as it is.
      /// </summary>
      internal unsafe uint CheckWord(int nZone, char* pTobechecked, tagCHECKWORDRETURNCODE* pOpinion, void* pReserved)
      {
         return 0u;
      }

      internal void WriteXml(XmlDocument document, XmlElement element)
      {
         XmlElement valuesElement = document.CreateElement(_valuesXmlName);
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _enabledQuickXmlName, StringHelper.FromBoolean(_enabledQuick)));
         element.AppendChild(valuesElement);
      }

      internal void ReadXml(XPathNavigator nav)
      {
         foreach (KeyValuePair<string, string> item in XmlHelper.ReadValues(nav, _valuesXmlName, _valueXmlName))
            if (item.Key == _enabledQuickXmlName)
               _enabledQuick = StringHelper.ToBoolean(item.Value);
      }

      private static string _valuesXmlName = "values";
      private static string _valueXmlName = "value";
      private static string _enabledQuickXmlName = "enabled_quick";
   }
}
