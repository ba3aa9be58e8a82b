/*
 * Saves an OCR engine's configuration as an XML document to a file or stream, and reads such a
 * document back into the engine. Saving first builds the whole document in memory: one child
 * element for each of the language, spell check, user dictionary, OMR option and document
 * managers, which each manager fills itself, and a list of named setting values. The document is
 * then written as indented UTF-16. Loading finds each section by its path under the root and
 * passes it to the same manager, then applies only the setting names the engine supports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using Leadtools.Forms.Internal;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal static class SettingSerializer
   {
      /// <summary>
      /// A non-null fileName wins over stream. The document is built before the writer is created,
      /// so an exception while building it leaves the target untouched.
      /// </summary>
      public static void Save( OcrEngine engine, string fileName, Stream stream )
      {
         XmlTextWriter xw = null;

         XmlDocument xd = null;
         xd = SaveSettings( engine );
         try
         {
            xw = null;
            if( fileName != null )
            {
               xw = new XmlTextWriter( fileName, Encoding.Unicode );
            }
            else
            {
               xw = new XmlTextWriter( stream, Encoding.Unicode );
            }
            xw.Indentation = 3;
            xw.Formatting = Formatting.Indented;
            // The declaration is written here because the document built by SaveSettings holds no
            // declaration node of its own.
            xw.WriteProcessingInstruction( "xml", "version=\"1.0\" encoding=\"UTF-16\" standalone=\"yes\"" );
            xd.WriteTo( xw );
         }
         finally
         {
            if( xw != null )
            {
               xw.Flush( );
               // Only a writer that this method opened on a file is closed; the caller's stream is
               // flushed but left open for the caller to manage.
               if( fileName != null )
               {
                  xw.Close( );
               }
               else
               {
                  xw = null;
               }
            }
         }
      }

      /// <summary>
      /// A non-null fileName wins over stream. A section whose element is absent is skipped, so
      /// that manager keeps its current state.
      /// </summary>
      public static void Load( OcrEngine engine, string fileName, Stream stream )
      {
         XPathDocument xd;

         if( fileName != null )
         {
            xd = new XPathDocument( fileName );
         }
         else
         {
            xd = new XPathDocument( stream );
         }
         XPathNavigator nav = xd.CreateNavigator( );

         XPathNavigator lang = nav.SelectSingleNode( String.Format( CultureInfo.InvariantCulture, "{0}/{1}", _rootXmlName, _languagesXmlName ) );
         if( lang != null )
            ( engine.LanguageManager as OcrLanguageManager ).ReadXml( lang );

         XPathNavigator spellCheck = nav.SelectSingleNode( String.Format( CultureInfo.InvariantCulture, "{0}/{1}", _rootXmlName, _spellCheckXmlName ) );
         if( spellCheck != null )
            ( engine.SpellCheckManager as OcrSpellCheckManager ).ReadXml( spellCheck );

         XPathNavigator userDictionary = nav.SelectSingleNode( String.Format( CultureInfo.InvariantCulture, "{0}/{1}", _rootXmlName, _userDictionaryXmlName ) );
         if( userDictionary != null )
            ( engine.SpellCheckManager.UserDictionary as OcrUserDictionary ).ReadXml( userDictionary );

         XPathNavigator omrOptions = nav.SelectSingleNode( String.Format( CultureInfo.InvariantCulture, "{0}/{1}", _rootXmlName, _omrOptionsXmlName ) );
         if( omrOptions != null )
            ( engine.ZoneManager.OmrOptions as OcrOmrOptions ).ReadXml( omrOptions );

         XPathNavigator documentOptions = nav.SelectSingleNode( String.Format( CultureInfo.InvariantCulture, "{0}/{1}", _rootXmlName, _documentXmlName ) );
         if( documentOptions != null )
            ( engine.DocumentManager as OcrDocumentManager ).ReadXml( documentOptions );

         XPathNavigator settings = nav.SelectSingleNode( String.Format( CultureInfo.InvariantCulture, "{0}/{1}", _rootXmlName, _settingsXmlName ) );
         IList<KeyValuePair<string, string>> values = XmlHelper.ReadValues( settings, _valuesXmlName, _valueXmlName );
         foreach( KeyValuePair<string, string> pair in values )
         {
            // Names the engine does not support are skipped rather than passed to SetValue, so an
            // unknown entry does not stop the load.
            if( engine.SettingManager.IsSettingNameSupported( pair.Key ) )
            {
               // The stored text goes through StringHelper.ToString, paired with the
               // StringHelper.FromString call SaveSettings applies when writing.
               engine.SettingManager.SetValue( pair.Key, StringHelper.ToString( pair.Value ) );
            }
         }
      }

      /// <summary>
      /// Load finds sections by element name, not by position, so the order in which sections are
      /// appended here does not affect reading.
      /// </summary>
      private static XmlDocument SaveSettings( OcrEngine engine )
      {
         XmlDocument xd = new XmlDocument( );

         XmlElement root = xd.CreateElement( _rootXmlName );
         xd.AppendChild( root );

         XmlElement languages = xd.CreateElement( _languagesXmlName );
         root.AppendChild( languages );
         ( engine.LanguageManager as OcrLanguageManager ).WriteXml( xd, languages );

         XmlElement spellCheck = xd.CreateElement( _spellCheckXmlName );
         root.AppendChild( spellCheck );
         ( engine.SpellCheckManager as OcrSpellCheckManager ).WriteXml( xd, spellCheck );

         XmlElement userDictionary = xd.CreateElement( _userDictionaryXmlName );
         root.AppendChild( userDictionary );
         ( engine.SpellCheckManager.UserDictionary as OcrUserDictionary ).WriteXml( xd, userDictionary );

         XmlElement omr = xd.CreateElement( _omrOptionsXmlName );
         root.AppendChild( omr );
         ( engine.ZoneManager.OmrOptions as OcrOmrOptions ).WriteXml( xd, omr );

         XmlElement document = xd.CreateElement( _documentXmlName );
         root.AppendChild( document );
         ( engine.DocumentManager as OcrDocumentManager ).WriteXml( xd, document );

         XmlElement settings = xd.CreateElement( _settingsXmlName );
         root.AppendChild( settings );

         XmlElement values = xd.CreateElement( _valuesXmlName );
         settings.AppendChild( values );

         foreach( string name in engine.SettingManager.GetSettingNames( ) )
         {
            OcrSettingValueType type = engine.SettingManager.GetSettingValueType( name );
            // StructPtr and HandlePtr settings are left out of the file; every other type is read
            // with GetValue and stored as a name and value pair.
            switch( type )
            {
               case OcrSettingValueType.StructPtr:
                  continue;
               case OcrSettingValueType.HandlePtr:
                  continue;

               default:
                  string value = engine.SettingManager.GetValue( name );
                  values.AppendChild( XmlHelper.CreateValueElement( xd, _valueXmlName, name, StringHelper.FromString( value ) ) );
                  break;
            }
         }

         return xd;
      }

      /// <summary>
      /// Save and Load both use these element names, so renaming one stops files written under the
      /// old name from loading that section.
      /// </summary>
      private static string _rootXmlName = "leadtools_ocr_settings";
      private static string _languagesXmlName = "languages";
      private static string _spellCheckXmlName = "spell_check";
      private static string _userDictionaryXmlName = "user_dictionary";
      private static string _omrOptionsXmlName = "omr_options";
      private static string _documentXmlName = "document";
      private static string _settingsXmlName = "settings";
      private static string _valuesXmlName = "values";
      private static string _valueXmlName = "value";
   }
}
