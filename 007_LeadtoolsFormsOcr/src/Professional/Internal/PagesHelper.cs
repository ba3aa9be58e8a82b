/*
 * Releases the native resources behind an engine page, copies a native page's image metrics into a
 * managed holder, and turns a native palette into a packed RGB byte array. Deleting a page runs in
 * a fixed order. Recognition data is freed only when the page is recognized, then the page image
 * is freed. Last, the page is removed from the document handle, only if it was inserted there.
 * Each native return code goes through ExceptionHelper.Check before the next step runs.
 */
using System;
using Leadtools.Codecs;
using Leadtools.ImageProcessing;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal static partial class PagesHelper
   {
      /// <summary>
      /// The page's own fields are not changed here, so the caller decides whether the OcrPage is
      /// reinitialized or discarded afterwards.
      /// </summary>
      public unsafe static void DeleteEnginePage(OcrEngine engine, OcrDocument document, OcrPage page)
      {
         tagRECERR ret = tagRECERR.SUCCESS;

         if (page.IsRecognized)
         {
            ret = NativeMethods.RecFreeRecognitionData(engine.RecHelper, page.HPage);
            ExceptionHelper.Check(ret);
         }

         ret = NativeMethods.RecFreeImg(engine.RecHelper, page.HPage);
         ExceptionHelper.Check(ret);

         if (page.IsInsertedToHDoc)
         {
            ret = NativeMethods.RecDeletePage(engine.RecHelper, engine.SID, document.HDoc, page.InsertHDocIndex);
            ExceptionHelper.Check(ret);
         }
      }

      #region PageProperties
      /// <summary>
      /// Copies the native page handle and the width, height, bit depth, stride and resolutions
      /// field by field from tagIMG_INFO. Palette and OriginalFormat come from the caller as given.
      /// </summary>
      public class PageProperties
      {
         public unsafe tagRECPAGESTRUCT* HPage;
         public Int32 Width;
         public Int32 Height;
         public Int32 BitsPerPixel;
         public Int32 BytesPerLine;
         public Int32 DpiX;
         public Int32 DpiY;
         public byte[] Palette;
         public RasterImageFormat OriginalFormat;

         public unsafe PageProperties(tagRECPAGESTRUCT* hImg, tagIMG_INFO *imgInfo, Byte[] palette, RasterImageFormat originalFormat)
         {
            HPage = hImg;
            Width = imgInfo->uWidth;
            Height = imgInfo->uHeight;
            BitsPerPixel = imgInfo->IBitsPerPixel;
            BytesPerLine = imgInfo->Stride;
            DpiX = imgInfo->uXResolution;
            DpiY = imgInfo->uYResolution;
            Palette = palette;
            OriginalFormat = originalFormat;
         }
      }
      #endregion

      #region Create Palette

      /// <summary>
      /// For depths 1 to 8 the output always has the full 1 &lt;&lt; bitsPerPixel entries. For
      /// example, 4 bits gives 16 entries and 48 bytes, so the source must hold that many entries.
      /// Each entry's bytes at offsets 2, 1 and 0 are written in that order. Any other depth
      /// returns null.
      /// </summary>
      private unsafe static byte[] RgbQuadToByteArray(tagRGBQUAD* palette, int bitsPerPixel)
      {
         int j;
         int i;
         byte[] rgbPalette = null;

         if (bitsPerPixel >= 1 && bitsPerPixel <= 8)
         {
            // we always include the full color count
            int iPaletteCount = 1 << bitsPerPixel;

            rgbPalette = new byte[iPaletteCount * 3];

            // Convert to RGB
            for (i = 0, j = 0; j < iPaletteCount; j++)
            {
               rgbPalette[i++] = ((byte *)(palette + j))[2];// rgb.rgbRed;
               rgbPalette[i++] = ((byte *)(palette + j))[1];// rgb.rgbGreen;
               rgbPalette[i++] = ((byte *)(palette + j))[0];// rgb.rgbBlue;
            }
         }
         return rgbPalette;
      }
      #endregion
   }
}
