/*
 * Merges the characters the recognizer found with one synthetic character per OMR zone, giving a
 * page character set that covers both text and mark zones. GetRecognizedCharacters copies any
 * existing zone results first. It then walks the page zones and appends a one-character zone for
 * each OMR zone with positive confidence, using the engine's recognition character for a filled or
 * an unfilled mark. Progress relays raster command progress into the shared progress helper and
 * raises cancellation from it.
 */
using System;
using System.Collections.Generic;

using Leadtools.Forms.Ocr.Professional;
using Leadtools.Forms.Ocr.Professional.Internal;
using Leadtools.ImageProcessing;

namespace Leadtools.Forms.Ocr.Common
{
   internal class OmrHelper
   {
      /// <summary>
      /// Null unless set elsewhere; Progress does nothing while it is null or not in use.
      /// </summary>
      private ProgressCallbackHelper _callbackHelper;

      public OmrHelper()
      {
      }

      public IOcrPageCharacters GetRecognizedCharacters(IOcrPage ocrPage, IOcrPageCharacters pageCharacters)
      {
         List<IOcrZoneCharacters> zones = null;
         IOcrZoneManager zoneManager = null;
         // Both templates keep their default value until the first qualifying OMR zone, so a page
         // with no OMR zones never touches the engine's zone manager.
         var unfilledCharacter = default(OcrCharacter);
         var filledCharacter = default(OcrCharacter);

         zones = new List<IOcrZoneCharacters>();

         // Add the zones from found characters
         if (pageCharacters != null)
         {
            foreach (var zoneCharacters in pageCharacters)
            {
               zones.Add(zoneCharacters);
            }
         }

         // Add the zones from the omr matching characters
         for (var i = 0; i < ocrPage.Zones.Count; i++)
         {
            var zone = ocrPage.Zones[i];
            // Zones whose confidence is zero or lower are skipped and produce no character at all.
            if ((zone.FillMethod == OcrZoneFillMethod.Omr) && (zone.OmrConfidence > 0))
            {
               if (zoneManager == null)
               {
                  // Find constants
                  zoneManager = ocrPage.Document.Engine.ZoneManager;

                  var omrBase = new OcrCharacter
                  {
                     Code = '\0',
                     Confidence = 0,
                     Bounds = LogicalRectangle.Empty,
                     Base = LogicalLength.Empty,
                     WordIsCertain = true,
                     GuessCode2 = '\0',
                     GuessCode3 = '\0',
                     Position = OcrCharacterPosition.EndOfWord | OcrCharacterPosition.EndOfLine,
                     CellIndex = 0,
                     LeadingSpaces = 0,
                     LeadingSpacesConfidence = 0,
                     FontSize = 9,
                     FontStyle = OcrCharacterFontStyle.None,
                     Color = System.Drawing.Color.Black
                  };

                  unfilledCharacter = omrBase;
                  unfilledCharacter.Code = zoneManager.OmrOptions.GetStateRecognitionCharacter(OcrOmrZoneState.Unfilled);
                  filledCharacter = omrBase;
                  filledCharacter.Code = zoneManager.OmrOptions.GetStateRecognitionCharacter(OcrOmrZoneState.Filled);
               }

               OcrCharacter ocrCharacter;
               if (zone.OmrState == OcrOmrZoneState.Filled)
               {
                  ocrCharacter = filledCharacter;
               }
               else
               {
                  ocrCharacter = unfilledCharacter;
               }

               ocrCharacter.Confidence = zone.OmrConfidence;
               ocrCharacter.Bounds = zone.Bounds;
               // The baseline sits two thirds of the way down the zone: a zone 30 pixels tall gets
               // a baseline 20 pixels below its top, in the zone's own unit.
               ocrCharacter.Base = new LogicalLength((zone.Bounds.Height * 2.0) / 3.0, zone.Bounds.Unit);

               // The character zone is tagged with the page zone index i, which ties the result
               // back to ocrPage.Zones[i].
               var zoneCharacters = new OcrZoneCharacters(i);
               zoneCharacters.Add(ocrCharacter);

               zones.Add(zoneCharacters);
            }
         }

         var ret = new OcrPageCharacters(ocrPage, zones);
         return ret;
      }

      private void Progress(object sender, RasterCommandProgressEventArgs e)
      {
         if (_callbackHelper != null && _callbackHelper.IsUsed)
         {
            _callbackHelper.AdvanceManualOperation(e.Percent);

            if (_callbackHelper.IsCanceled)
            {
               e.Cancel = true;
            }
         }
      }
   }
}
