/*
 * Builds an XML tree of OCR results and either writes it to a file or stream, or returns it as a
 * string. The tree has a pages root with one page element per OCR page and zone elements in
 * zone-index order. Recognized text zones also hold nested paragraph, line, word and optional
 * character elements, which carry pixel bounds, baselines and confidence. Save drives the walk,
 * and AddPageXml interleaves recognized zones with unrecognized ones, which AddGraphicZones writes
 * through AddZone. AddTextZone groups words into lines and paragraphs using character position
 * flags. The options flags decide whether words carry their text or per-character children.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Leadtools.Forms.Internal;

namespace Leadtools.Forms.Ocr.Common
{

   internal class OcrXmlOutputHelper
   {
      internal IOcrDocument _ocrDocument;

      public OcrXmlOutputHelper()
      {
         _ocrDocument = null;
      }

      // Create an XML document that contains the OCR data for each OCR page.
      public string Save(IOcrDocument ocrDocument, string fileName, System.IO.Stream stream, OcrXmlOutputOptions options)
      {
         XmlDocument doc = null;
         XmlElement pagesElement = null;

         // First create a full XMLDocument
         doc = new XmlDocument();

         // Add an element for the pages
         pagesElement = doc.CreateElement("pages");
         doc.AppendChild(pagesElement);

         // Add XML for each page
         foreach (IOcrPage ocrPage in ocrDocument.Pages)
         {
            AddPageXml(doc, pagesElement, ocrPage, options);
         }

         // Write to the file
         string xmlDoc = null;
         // A file name takes precedence over a stream. When both are null the XML is built in
         // memory and returned as a string; otherwise the method returns null.
         if (fileName != null || stream != null)
         {
            System.Xml.XmlTextWriter xmlWriter = null;

            try
            {
               if (fileName != null)
               {
                  // Encoding.Unicode writes UTF-16, which matches the encoding named in the
                  // declaration written below.
                  xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.Unicode);
               }
               else
               {
                  xmlWriter = new XmlTextWriter(stream, System.Text.Encoding.Unicode);
               }

               xmlWriter.Formatting = System.Xml.Formatting.Indented;
               xmlWriter.Indentation = 2;
               // The declaration is written by hand as a processing instruction before the tree,
               // because the XmlDocument built above holds no declaration node.
               xmlWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-16\" standalone=\"yes\"");

               // write to the file
               doc.WriteTo(xmlWriter);

               // Flush the stream
               if (stream != null)
               {
                  xmlWriter.Flush();                  
               }
            }
            finally
            {
               if (xmlWriter != null)
               {
                  // Closing in finally releases the file even if writing fails. When a stream was
                  // passed, closing the XmlTextWriter closes that stream as well.
                  xmlWriter.Close();
               }
            }
         }
         else
         {
            StringBuilder stringBuilder = new StringBuilder();
            // A StringBuilder holds a .NET string, which is UTF-16, so the declaration's encoding
            // still describes the result. No indentation is set on this path, unlike the file and
            // stream path.
            XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringBuilder);

            try
            {
               xmlWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-16\" standalone=\"yes\"");
               doc.WriteTo(xmlWriter);
               xmlWriter.Flush();
            }
            finally
            {
               xmlWriter.Close();
            }
            xmlDoc = stringBuilder.ToString();               
         }
         return xmlDoc;
      }

      // Add information about an OCR page.
      private static void AddPageXml(XmlDocument doc, XmlElement pagesElement, IOcrPage ocrPage, OcrXmlOutputOptions options)
      {
         // Appends one page element with resolution and pixel size attributes. Zones are written
         // only when the page is recognized, so an unrecognized page yields a page element with
         // attributes and no children.
         XmlElement pageElement = null;
         pageElement = doc.CreateElement("page");

         // Add the page to the doc
         if (pagesElement != null)
         {
            pagesElement.AppendChild(pageElement);
         }
         else
         {
            doc.AppendChild(pageElement);
         }

         // Get the page characters
         IOcrPageCharacters ocrPageCharacters = null;
         if (ocrPage.IsRecognized)
         {
            ocrPageCharacters = ocrPage.GetRecognizedCharacters();
         }

         // Get the OCR image page resolution
         int xRes = ocrPage.DpiX;
         int yRes = ocrPage.DpiY;

         // Add the attributes of the page Element.
         int pageWidth = ocrPage.Width;
         int pageHeight = ocrPage.Height;
         pageElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "horizontal_resolution", xRes.ToString()));
         pageElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "vertical_resolution", yRes.ToString()));
         pageElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "width", pageWidth.ToString()));
         pageElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "height", pageHeight.ToString()));

         // firstZoneIndexToAdd is the lowest zone index not yet written. Any gap before a
         // recognized zone is filled with graphic-only zone elements, so each zone appears once,
         // provided the characters come in zone-index order. Example: 6 zones with recognized
         // indices 1 and 4 gives graphic 0, text 1, graphics 2 to 3, text 4, then graphic 5 from
         // the block after the loop.
         int firstZoneIndexToAdd = 0;
         if (ocrPageCharacters != null)
         {
            foreach (IOcrZoneCharacters ocrZoneCharacters in ocrPageCharacters)
            {
               // Some zones may have not been recognized (like pictures, etc.), add them as graphical zones
               if (ocrZoneCharacters.ZoneIndex > firstZoneIndexToAdd)
               {
                  AddGraphicZones(doc, pageElement, ocrPage, xRes, yRes, firstZoneIndexToAdd, ocrZoneCharacters.ZoneIndex - 1);
               }

               AddTextZone(doc, pageElement, ocrPage, ocrZoneCharacters, xRes, yRes, options);
               firstZoneIndexToAdd = ocrZoneCharacters.ZoneIndex + 1;
            }
            // Some zones may have not been recognized (like pictures, etc.), add them as graphical zones
            if (firstZoneIndexToAdd < ocrPage.Zones.Count)
            {
               AddGraphicZones(doc, pageElement, ocrPage, xRes, yRes, firstZoneIndexToAdd, ocrPage.Zones.Count - 1);
            }
         }
      }

      // Add just the zone
      private static void AddGraphicZones(XmlDocument doc, XmlElement pageElement, IOcrPage ocrPage, int xResolution, int yResolution, int fromIndex, int toIndex)
      {
         // Writes zones fromIndex through toIndex inclusive, each with its zone element and
         // attributes only and no text. If fromIndex exceeds toIndex, nothing is written.
         OcrZone ocrZone;
         for (int i = fromIndex; i <= toIndex; i++)
         {
            ocrZone = ocrPage.Zones[i];
            AddZone(doc, pageElement, ocrZone, xResolution, yResolution);
         }
      }

      /// <summary>
      /// Writes the zone element, then walks its words in order. It keeps an open paragraph and an
      /// open line element, each created lazily by the next word and released by setting it to null
      /// when a word's last character ends that line or paragraph.
      /// </summary>
      private static void AddTextZone(XmlDocument doc, XmlElement pageElement, IOcrPage ocrPage, IOcrZoneCharacters zoneCharacters, int xResolution, int yResolution, OcrXmlOutputOptions options)
      {
         OcrZone ocrZone = ocrPage.Zones[zoneCharacters.ZoneIndex];

         XmlElement zoneElement = AddZone(doc, pageElement, ocrZone, xResolution, yResolution);

         XmlElement paragraphElement = null;
         XmlElement lineElement = null;
         XmlElement wordElement = null;
         XmlElement charElement = null;
         XmlText textNode;

         // Word and character bounds come back in pixels at the page resolution, matching the zone
         // bounds that AddZone converts to pixels.
         ICollection<OcrWord> zoneWords = zoneCharacters.GetWords(xResolution, yResolution, LogicalUnit.Pixel);

         // ocrLineRect, charCount and lineBase accumulate over the current line and are reset
         // whenever a new line element starts.
         LogicalRectangle ocrLineRect = LogicalRectangle.Empty;

         int charCount = 0;
         double lineBase = 0;

         foreach (OcrWord ocrWord in zoneWords)
         {
            // Paragraph
            if (paragraphElement == null)
            {
               paragraphElement = doc.CreateElement("paragraph");
               zoneElement.AppendChild(paragraphElement);
            }

            if (lineElement == null)
            {
               lineElement = doc.CreateElement("line");
               paragraphElement.AppendChild(lineElement);
               ocrLineRect = LogicalRectangle.Empty;
               charCount = 0;
               lineBase = 0;
            }

            // <word>
            wordElement = doc.CreateElement("word");
            lineElement.AppendChild(wordElement);

            LogicalRectangle ocrWordRect = ocrWord.Bounds;
            AddBoundsAttribute(doc, wordElement, ocrWordRect);

            // With IndividualCharacters set, each word gets one character element per character
            // and no text node of its own. The CharacterAttributes flag is only consulted on this
            // path.
            if ((options & OcrXmlOutputOptions.IndividualCharacters) == OcrXmlOutputOptions.IndividualCharacters)
            {
               // Add an element for each character
               for (int charIndex = ocrWord.FirstCharacterIndex; charIndex <= ocrWord.LastCharacterIndex; charIndex++)
               {
                  // A word's first and last character indices point into the zone's character
                  // collection and are inclusive at both ends.
                  OcrCharacter ocrCharacter = zoneCharacters[charIndex];

                  charElement = doc.CreateElement("character");
                  wordElement.AppendChild(charElement);

                  LogicalRectangle charRect = ocrCharacter.Bounds;
                  AddBoundsAttribute(doc, charElement, charRect);

                  int confidence = ocrCharacter.Confidence;
                  charElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "confidence", confidence.ToString()));

                  LogicalLength charBase = ocrCharacter.Base;
                  double baseLine = charBase.Value;
                  charElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "base", baseLine.ToString()));

                  int charFontSize;
                  string charFontIsProp, charFontIsSerif, charFontIsBold, charFontIsItalic, charFontIsUnderline;
                  if ((options & OcrXmlOutputOptions.CharacterAttributes) == OcrXmlOutputOptions.CharacterAttributes)
                  {
                     charFontSize = ocrCharacter.FontSize;
                     charElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "font_size", charFontSize.ToString()));

                     if ((ocrCharacter.FontStyle & OcrCharacterFontStyle.Proportional) == OcrCharacterFontStyle.Proportional)
                     {
                        charFontIsProp = "yes";
                     }
                     else
                     {
                        charFontIsProp = "no";
                     }
                     charElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "proportional", charFontIsProp));

                     if ((ocrCharacter.FontStyle & OcrCharacterFontStyle.Serif) == OcrCharacterFontStyle.Serif)
                     {
                        charFontIsSerif = "yes";
                     }
                     else
                     {
                        charFontIsSerif = "no";
                     }
                     charElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "serif", charFontIsSerif));

                     if ((ocrCharacter.FontStyle & OcrCharacterFontStyle.Bold) == OcrCharacterFontStyle.Bold)
                     {
                        charFontIsBold = "yes";
                     }
                     else
                     {
                        charFontIsBold = "no";
                     }
                     charElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "bold", charFontIsBold));

                     if ((ocrCharacter.FontStyle & OcrCharacterFontStyle.Italic) == OcrCharacterFontStyle.Italic)
                     {
                        charFontIsItalic = "yes";
                     }
                     else
                     {
                        charFontIsItalic = "no";
                     }
                     charElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "italic", charFontIsItalic));

                     if ((ocrCharacter.FontStyle & OcrCharacterFontStyle.Underline) == OcrCharacterFontStyle.Underline)
                     {
                        charFontIsUnderline = "yes";
                     }
                     else
                     {
                        charFontIsUnderline = "no";
                     }
                     charElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "underline", charFontIsUnderline));
                  }

                  char charCode = ocrCharacter.Code;
                  textNode = doc.CreateTextNode(charCode.ToString());
                  charElement.AppendChild(textNode);               
               }
            }

            // The baseline sum covers all of the word's characters whether or not they were
            // written out, because both the word average and the line average need it.
            double wordBase = 0;
            LogicalLength charBases;
            for (int charIndex = ocrWord.FirstCharacterIndex; charIndex <= ocrWord.LastCharacterIndex; charIndex++)
            {
               OcrCharacter ocrCharacter = zoneCharacters[charIndex];
               charBases = ocrCharacter.Base;
               wordBase += charBases.Value;
            }

            int charCountOfWord = ocrWord.LastCharacterIndex - ocrWord.FirstCharacterIndex + 1;
            charCount += charCountOfWord;
            lineBase += wordBase;

            // Set the base (average of the word)
            int wordAverageBase = (int)(wordBase / charCountOfWord + 0.5);
            wordElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "base", wordAverageBase.ToString()));

            if ((options & OcrXmlOutputOptions.IndividualCharacters) != OcrXmlOutputOptions.IndividualCharacters)
            {
               textNode = doc.CreateTextNode(ocrWord.Value);
               wordElement.AppendChild(textNode);
            }

            // </word>
            // And optionaly </line> and </paragraph>
            OcrCharacter lastOcrCharacter = zoneCharacters[ocrWord.LastCharacterIndex];
            // A paragraph ends when the word's last character carries an end-of-zone, end-of-cell
            // or end-of-paragraph flag, or is the zone's final character. This means the last
            // paragraph of the zone is always closed.
            bool lastCharacterClosesParagraph = false;
            bool lastCharacterClosesLine = false;
            if (((lastOcrCharacter.Position & OcrCharacterPosition.EndOfZone) == OcrCharacterPosition.EndOfZone) ||
               ((lastOcrCharacter.Position & OcrCharacterPosition.EndOfCell) == OcrCharacterPosition.EndOfCell) ||
               ((lastOcrCharacter.Position & OcrCharacterPosition.EndOfParagraph) == OcrCharacterPosition.EndOfParagraph) ||
               (ocrWord.LastCharacterIndex == zoneCharacters.Count - 1))
            {
               lastCharacterClosesParagraph = true;
            }

            if ((lastOcrCharacter.Position & OcrCharacterPosition.EndOfLine) == OcrCharacterPosition.EndOfLine)
            {
               lastCharacterClosesLine = true;
            }

            // Closing a paragraph closes the line too
            if (lastCharacterClosesParagraph && !lastCharacterClosesLine)
            {
               // Without this, the next word would get a new paragraph but be appended to a line
               // still attached to the finished paragraph. This line would also never receive its
               // bounds and base attributes.
               lastCharacterClosesLine = true;
            }

            // An empty rectangle means no word has been added to this line yet, so the first
            // word's bounds start the union.
            if (ocrLineRect.IsEmpty)
            {
               ocrLineRect = ocrWord.Bounds;
            }
            else
            {
               LogicalRectangle rect = ocrWord.Bounds;
               ocrLineRect = LogicalRectangle.Union(ocrLineRect, rect);
            }

            if (lastCharacterClosesLine)
            {
               // Line attributes are written only when the line closes, since its bounds and base
               // are known only after its last word. The line base is the rounded mean over all
               // characters in the line, not the mean of the word averages.
               AddBoundsAttribute(doc, lineElement, ocrLineRect);

               int lineAverageBase = (int)(lineBase / charCount + 0.5);
               lineElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "base", lineAverageBase.ToString()));

               lineElement = null;
            }

            if (lastCharacterClosesParagraph)
            {
               paragraphElement = null;
            }
         }
      }

      // Add just the zone
      private static XmlElement AddZone(XmlDocument doc, XmlElement pageElement, OcrZone ocrZone, int xResolution, int yResolution)
      {
         // A zone is labelled Graphics when its type is graphic, barcode or line, or when its fill
         // method is background; every other zone is labelled Text. Subtype, recognition module
         // and fill method are written as their enum names.
         XmlElement zoneElement = null;
         zoneElement = doc.CreateElement("zone");
         pageElement.AppendChild(zoneElement);

         string zoneElementType;

         if (ocrZone.ZoneType == OcrZoneType.Graphic ||
            ocrZone.ZoneType == OcrZoneType.Barcode ||
            ocrZone.ZoneType == OcrZoneType.Line ||
            ocrZone.FillMethod == OcrZoneFillMethod.Background)
         {
            zoneElementType = "Graphics";
         }
         else
         {
            zoneElementType = "Text";
         }
         zoneElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "type", zoneElementType));

         // Convert the zone bounds to pixels
         LogicalRectangle bounds = ocrZone.Bounds;
         // Converts the zone bounds to pixels at the page DPI, so they line up with the pixel
         // bounds of words and characters.
         LogicalRectangle boundsPixels = bounds.ConvertTo(xResolution, yResolution, LogicalUnit.Pixel, xResolution, yResolution);
         AddBoundsAttribute(doc, zoneElement, boundsPixels);

         zoneElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "subtype", ocrZone.ZoneType.ToString()));
         zoneElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "recognition_module", ocrZone.RecognitionModule.ToString()));
         zoneElement.Attributes.Append(XmlHelper.CreateAttribute(doc, "fill_method", ocrZone.FillMethod.ToString()));

         return zoneElement;
      }

      /// <summary>
      /// Writes left, top, right and bottom as doubles formatted with the current culture's number
      /// format.
      /// </summary>
      private static void AddBoundsAttribute(XmlDocument doc, XmlElement element, LogicalRectangle bounds)
      {
         double bottom = bounds.Bottom;
         double left = bounds.Left;
         double top = bounds.Top;
         double right = bounds.Right;

         element.Attributes.Append(XmlHelper.CreateAttribute(doc, "left", left.ToString()));
         element.Attributes.Append(XmlHelper.CreateAttribute(doc, "top", top.ToString()));
         element.Attributes.Append(XmlHelper.CreateAttribute(doc, "right", right.ToString()));
         element.Attributes.Append(XmlHelper.CreateAttribute(doc, "bottom", bottom.ToString()));
      }

   }
}
