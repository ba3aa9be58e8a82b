using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Leadtools.Forms.Ocr.Professional.Internal;
using System.Xml;
using System.Xml.XPath;
using Leadtools.Forms.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   /// <summary>
   /// Represents a user (non-engine) dictionary. Implements <see cref="IOcrUserDictionary"/> and <see cref="System.MarshalByRefObject"/>
   /// </summary>
   /// <remarks>
   /// The <see cref="OcrUserDictionary"/> class represents a user (non-engine) dictionary.  A
   /// user dictionary is used to store non-standard strings, such as proper names, trademarks,
   /// abbreviations, URLs, etc. The recognition engine uses the strings to better recognize
   /// unknown text.
   /// </remarks>
   public partial class OcrUserDictionary : MarshalByRefObject, IOcrUserDictionary
   {
      // This is the owner spell check manager.
      private OcrSpellCheckManager _owner;

      // If true, the dictionary is open (created or loaded).
      private bool _isOpen;

      // Make sure nobody creates an instance
      private OcrUserDictionary()
      {
      }

      /// <summary>
      /// Always true for this version.
      /// </summary>
      public virtual bool IsSupported
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            bool result = true;
            return result;
         }
      }

      /// <summary>
      /// Always 15 for this version.
      /// </summary>
      public virtual int MaximumSectionNameLength
      {
         get
         {
            int result = 15;
            return result;
         }
      }

      /// <summary>
      /// Always 63 for this version.
      /// </summary>
      public virtual int MaximumItemLength
      {
         get
         {
            int result = 63;
            return result;
         }
      }

      /// <summary>
      /// Creates a new user dictionary.
      /// </summary>
      /// <param name="defaultSectionName">Default section name. Can be <L>null</L> if you do not want
      /// to use a default section name. However, you must provide a valid section name
      /// when working with this object.</param>
      public virtual void Create(string defaultSectionName)
      {
         // Create requires the dictionary to be closed. Passing false means an exception is thrown
         // if it is already open.
         CheckIfOk();
         CheckIfOpen(false);
         CheckSectionNameLength(defaultSectionName, "defaultSectionName");

         unsafe
         {
            using (String2Ansi defaultSectionNameAnsi = new String2Ansi(defaultSectionName))
            {
               tagRECERR rc;

               // The section name is passed to the engine as an ANSI string. The using block keeps
               // that converted buffer alive until both engine calls return.
               rc = Module1.btw(_owner.Engine.RecHelper, _owner.Engine.SID, 0, defaultSectionNameAnsi);
               ExceptionHelper.Check(rc);

               rc = Module1.btz(_owner.Engine.RecHelper, _owner.Engine.SID);
               ExceptionHelper.Check(rc);

               // The dictionary is marked open only after both engine calls succeed. A failed
               // Check throws and leaves it closed.
               _isOpen = true;
            }
         }
      }

      /// <summary>
      /// Indicates whether this user dictionary is open (ie: Create or Open was called to open this dictionary).
      /// </summary>
      public virtual bool IsOpen
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            CheckIfOk();
            bool result = _isOpen;
            return result;
         }

      }

      /// <summary>
      /// Closes a user dictionary.
      /// </summary>
      public virtual unsafe void Close()
      {
         CheckIfOk();
         // Closing a dictionary that is already closed does nothing, so repeated calls are
         // allowed.
         if (_isOpen)
         {
            tagRECERR rc = Module1.RecCloseUserDictionary(_owner.Engine.RecHelper, _owner.Engine.SID);
            ExceptionHelper.Check(rc);
            _isOpen = false;
         }
      }

      /// <summary>
      /// Creates a new <see cref="IOcrUserDictionaryItem"/> object using the specified value and styles
      /// </summary>
      /// <param name="value">String value of item. Must not be <B>null</B>.</param>
      /// <param name="styles">User dictionary item font styles. Please refer to <see cref="Leadtools.Forms.Ocr.OcrUserDictionaryItemStyles"/> for available styles.</param>
      /// <returns>A new <see cref="IOcrUserDictionaryItem"/> object containgin the specified value and styles</returns>
      public virtual IOcrUserDictionaryItem CreateItem(string value, OcrUserDictionaryItemStyles styles)
      {
         CheckIfOk();
         if (value == null)
         {
            throw new ArgumentNullException("value");
         }
         // Empty strings are rejected just like null. The item length is not checked against
         // MaximumItemLength here.
         if (value.Length == 0)
         {
            throw new ArgumentException("Must not be an empty string", "value");
         }
         OcrUserDictionaryItem result = new OcrUserDictionaryItem(value, styles);
         return result;
      }

      internal OcrUserDictionary(OcrSpellCheckManager owner)
      {
         _owner = owner;
      }

      internal void Initialize()
      {
      }

      /// <summary>
      /// This is called during teardown. The engine return code is ignored so that cleanup never
      /// throws.
      /// </summary>
      internal void DeInitialize()
      {
         if (_isOpen)
         {
            unsafe
            {
               Module1.RecCloseUserDictionary(_owner.Engine.RecHelper, _owner.Engine.SID);
               _isOpen = false;
            }
         }
      }

      // Throws an exception if this object is no longer valid.
      private void CheckIfOk()
      {
         // The owner is null only for instances made through the private constructor.
         if (_owner == null)
         {
            throw new InvalidOperationException("User dictionary is not part of a valid OCR engine");
         }
         _owner.CheckIfOk();
      }

      // Writes this object values in a XML element.
      internal void WriteXml(XmlDocument document, XmlElement element)
      {
         string fileName = null;
         string defaultSectionName = null;
         XmlElement valuesElement = null;

         fileName = FileName;
         defaultSectionName = DefaultSectionName;

         valuesElement = document.CreateElement(_valuesXmlName);
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _fileNameXmlName, StringHelper.FromString(fileName)));
         valuesElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _defaultSectionNameXmlName, StringHelper.FromString(defaultSectionName)));

         element.AppendChild(valuesElement);
      }

      // Reads this object values from a XML document.
      internal void ReadXml(XPathNavigator nav)
      {
         string oldFileName = null, fileName;
         string oldDefaultSectionName = null, defaultSectionName;

         // Closing first means the dictionary always ends up closed, even when the settings read
         // back match the current ones and Use is not called.
         Close();

         oldFileName = FileName;
         fileName = oldFileName;

         oldDefaultSectionName = DefaultSectionName;
         defaultSectionName = oldDefaultSectionName;

         IList<KeyValuePair<string, string>> vals = XmlHelper.ReadValues(nav, _valuesXmlName, _valueXmlName);

         using (IEnumerator<KeyValuePair<string, string>> e = vals.GetEnumerator())
            while (e.MoveNext())
            {
               KeyValuePair<string, string> val = e.Current;
               if (val.Key == _fileNameXmlName)
               {
                  fileName = StringHelper.ToString(val.Value);
               }
               else if (val.Key == _defaultSectionNameXmlName)
               {
                  defaultSectionName = StringHelper.ToString(val.Value);
               }
            }

         // Empty strings read from XML are normalized to null, so "no file" compares equal to the
         // current null value.
         if (fileName != null && fileName.Length == 0)
         {
            fileName = null;
         }
         if (defaultSectionName != null && defaultSectionName.Length == 0)
         {
            defaultSectionName = null;
         }

         // Use runs only when the file name or section name actually changed.
         if (oldFileName != fileName || oldDefaultSectionName != defaultSectionName)
         {
            Use(fileName, defaultSectionName);
         }
      }

      private void CheckIfOpen([MarshalAs(UnmanagedType.U1)] bool open)
      {
         if (open != _isOpen)
         {
            if (open)
            {
               throw new InvalidOperationException("Dictionary is already opened, call IOcrDictionary.Close first");
            }
            else
            {
               throw new InvalidOperationException("Dictionary is not opened, call IOcrDictionary.Open or IOcrDictionary.Create first");
            }
         }
      }

      private static void CheckSectionNameLength(string sectionName, string paramName)
      {
         if (sectionName != null)
         {
            // Names up to 15 characters are allowed, which matches MaximumSectionNameLength. The
            // message reports 16.
            if (sectionName.Length > 15)
            {
               int max = 16;
               throw new ArgumentException("Section name exceeds the maximum number of characters allowed of " + max.ToString(), paramName);
            }
            else if (sectionName.Length == 0)
            {
               throw new ArgumentException("Section name must not be an empty string", paramName);
            }
         }
      }

      /// <summary>
      /// Converts a zero-terminated ANSI engine buffer. An empty buffer becomes null rather than an
      /// empty string.
      /// </summary>
      private unsafe static string ConvertSectionName(sbyte* src)
      {
         string result;
         if (*src != 0)
         {
            result = new string(src);
         }
         else
         {
            result = null;
         }
         return result;
      }
      private static string _valuesXmlName = "values";
      private static string _valueXmlName = "value";
      private static string _fileNameXmlName = "file_name";
      private static string _defaultSectionNameXmlName = "default_section_name";
   }

}
