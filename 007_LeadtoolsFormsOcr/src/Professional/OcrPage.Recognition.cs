/*
 * Runs the native preprocessing and recognition steps on the page handle and reads the results
 * back. Each step is bracketed by the progress helper's BeginPage/EndPage. Recognize sets
 * _isRecognized, which GetRecognizedCharacters requires before it fetches the engine's letters and
 * groups them by zone index.
 */
using System;
using System.Collections.Generic;
using Leadtools.Forms.Ocr.Professional.Internal;

namespace Leadtools.Forms.Ocr.Professional
{
   public unsafe partial class OcrPage
   {
      /// <summary>
      /// The recognised characters of the page, one collection per zone in zone order; null before Recognize.
      /// </summary>
      public virtual IOcrPageCharacters GetRecognizedCharacters()
      {
         CheckIfOk();
         if (!_isRecognized)
            return null;

         tagLETTER* letters = null;
         int count = 0;
         ExceptionHelper.Check(NativeMethods.RecGetLetters(_owner.Owner.MyEngine.RecHelper, _hpage, tagIMAGEINDEX.IMAGE_ORIGINAL, &letters, &count));

         var zones = new List<IOcrZoneCharacters>();
         // One collection is made per current zone before any letter is read, so a zone without
         // letters still appears, empty.
         for (int z = 0; z < _zones.Count; z++)
            zones.Add(new OcrZoneCharacters(z));
         for (int i = 0; i < count; i++)
         {
            // Each letter record carries a 16-bit zone index at byte offset 16.
            int zoneIndex = *(short*)((byte*)(letters + i) + 16); // ZoneIndex of the letter (byte 16, LettersHelper layout)
            // Letters whose zone index lies outside the current zones are dropped. For example,
            // with 3 zones, indices -1 and 3 are discarded.
            if (zoneIndex >= 0 && zoneIndex < zones.Count)
               zones[zoneIndex].Add(LettersHelper.Convert(letters + i, _dpiY, null, 0));
         }
         return new OcrPageCharacters(this, zones);
      }

      internal void AutoPreprocess(OcrAutoPreprocessPageCommand command, ProgressCallbackHelper callbackHelper)
      {
         callbackHelper.BeginPage();
         try
         {
            ExceptionHelper.Check(NativeMethods.RecPreprocessImg(_owner.Owner.MyEngine.RecHelper, _owner.Owner.MyEngine.SID, _hpage, (int)command));
         }
         finally
         {
            callbackHelper.EndPage();
         }
      }

      internal void Recognize(ProgressCallbackHelper callbackHelper)
      {
         callbackHelper.BeginPage();
         try
         {
            ExceptionHelper.Check(NativeMethods.RecRecognize(_owner.Owner.MyEngine.RecHelper, _owner.Owner.MyEngine.SID, _hpage));
            // The flag is set only after RecRecognize succeeds; if Check throws, it keeps its
            // earlier value.
            _isRecognized = true;
         }
         finally
         {
            callbackHelper.EndPage();
         }
      }
   }
}
