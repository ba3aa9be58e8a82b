/*
 * Holds the OMR settings of one zone manager: how frames around marks are detected, how sensitive
 * detection is, and which character stands for an unfilled or a filled mark. Initialize must run
 * before the characters are read or written, since it creates the two-slot array. The public
 * accessors first check that an owner exists and is itself valid. WriteXml and ReadXml save and
 * restore all four settings as named value elements under a single values element.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;

using Leadtools.Forms.Internal;
using Leadtools.ImageProcessing;

namespace Leadtools.Forms.Ocr.Professional
{
   public class OcrOmrOptions : System.MarshalByRefObject, IOcrOmrOptions
   {
      private OcrZoneManager _owner;
      private OcrOmrFrameDetectionMethod _frameDetectionMethod;
      private OcrOmrSensitivity _sensitivity;
      /// <summary>
      /// Indexed by the integer value of OcrOmrZoneState; the XML code treats slot 0 as unfilled
      /// and slot 1 as filled.
      /// </summary>
      private char[] _stateRecognitionCharacter;

      /// <summary>
      /// Setting throws InvalidOperationException when there is no owner, before the value is
      /// stored.
      /// </summary>
      public virtual OcrOmrFrameDetectionMethod FrameDetectionMethod
      {
         set
         {
            CheckIfOk();
            _frameDetectionMethod = value;
         }
      }

      public virtual OcrOmrSensitivity Sensitivity
      {
         set
         {
            CheckIfOk();
            _sensitivity = value;
         }
      }

      [return: MarshalAs(UnmanagedType.U2)]
      public virtual char GetStateRecognitionCharacter(OcrOmrZoneState state)
      {
         CheckIfOk();
         // A state whose integer value falls outside 0 and 1 throws IndexOutOfRangeException.
         var ret = _stateRecognitionCharacter[(int)state];
         return ret;
      }

      public virtual void SetStateRecognitionCharacter(OcrOmrZoneState state, [MarshalAs(UnmanagedType.U2)] char value)
      {
         CheckIfOk();
         _stateRecognitionCharacter[(int)state] = value;
      }

      internal OcrOmrOptions(OcrZoneManager owner)
      {
         _owner = owner;
      }

      // Disallow default constructor as we cannot set the _owner property
      private OcrOmrOptions()
      {
      }

      /// <summary>
      /// Sets the defaults: Auto frame detection, Highest sensitivity, and '0' and '1' as the
      /// unfilled and filled characters. Calling it again resets all four.
      /// </summary>
      internal void Initialize()
      {
         _frameDetectionMethod = OcrOmrFrameDetectionMethod.Auto;
         _sensitivity = OcrOmrSensitivity.Highest;
         _stateRecognitionCharacter = new char[2];
         _stateRecognitionCharacter[0] = '0';
         _stateRecognitionCharacter[1] = '1';
      }

      internal void DeInitialize()
      {
      }

      /// <summary>
      /// Throws when the instance has no owner, which the parameterless constructor leaves it
      /// without, and otherwise defers to the owner's own check.
      /// </summary>
      private void CheckIfOk()
      {
         if (_owner == null)
         {
            throw new InvalidOperationException("OMR Options not part of a valid OcrZoneManager object");
         }

         _owner.CheckIfOk();
      }

      /// <summary>
      /// Appends one values element to the given parent, holding four value elements in the order
      /// frame detection, sensitivity, unfilled character, filled character.
      /// </summary>
      internal void WriteXml(XmlDocument document, XmlElement element)
      {
         var omrOptionsElement = default(XmlElement);

         omrOptionsElement = document.CreateElement(_valuesXmlName);
         omrOptionsElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _frameDetectionMethodXmlName, StringHelper.FromEnum(_frameDetectionMethod)));
         omrOptionsElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _sensitivityXmlName, StringHelper.FromEnum(_sensitivity)));
         omrOptionsElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _stateRecognitionUnfilledCharacterXmlName, StringHelper.FromCharacter(_stateRecognitionCharacter[0])));
         omrOptionsElement.AppendChild(XmlHelper.CreateValueElement(document, _valueXmlName, _stateRecognitionFilledCharacterXmlName, StringHelper.FromCharacter(_stateRecognitionCharacter[1])));

         element.AppendChild(omrOptionsElement);
      }

      /// <summary>
      /// Keys not listed are ignored, and missing keys leave the current setting; a repeated key
      /// keeps its last value. The character slots need Initialize to have created the array first,
      /// and no owner check is made here.
      /// </summary>
      internal void ReadXml(XPathNavigator nav)
      {
         foreach (var item in XmlHelper.ReadValues(nav, _valuesXmlName, _valueXmlName))
         {
            if (item.Key == _frameDetectionMethodXmlName)
            {
               _frameDetectionMethod = StringHelper.ToEnum<OcrOmrFrameDetectionMethod>(item.Value);
            }
            else if (item.Key == _sensitivityXmlName)
            {
               _sensitivity = StringHelper.ToEnum<OcrOmrSensitivity>(item.Value);
            }
            else if (item.Key == _stateRecognitionUnfilledCharacterXmlName)
            {
               _stateRecognitionCharacter[0] = StringHelper.ToCharacter(item.Value);
            }
            else if (item.Key == _stateRecognitionFilledCharacterXmlName)
            {
               _stateRecognitionCharacter[1] = StringHelper.ToCharacter(item.Value);
            }
         } // End of Foreach item

      }

      private static string _valuesXmlName = "values";
      private static string _valueXmlName = "value";
      private static string _frameDetectionMethodXmlName = "frame_detection_method";
      private static string _sensitivityXmlName = "sensitivity";
      private static string _stateRecognitionUnfilledCharacterXmlName = "state_recognition_unfilled_character";
      private static string _stateRecognitionFilledCharacterXmlName = "state_recognition_filled_character";
   }
}
