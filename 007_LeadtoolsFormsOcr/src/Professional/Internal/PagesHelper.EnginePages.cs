/*
 * Moves page pixels between a RasterImage and the native OCR engine. CreateEnginePage selects the
 * requested page of a multipage image and loads its raw pixels into a new engine page. It then
 * returns the engine's image info together with the image's palette. GetPageFromEngine goes the
 * other way: it allocates a new image sized from the engine's info and copies the bits back. Page
 * creation is bracketed by the progress helper's BeginPage/EndPage, and the image's selected page
 * is restored afterwards.
 */
using System;
using Leadtools.Codecs;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal static partial class PagesHelper
   {
      /// <summary>
      /// Hands page pageNumber of the image to the engine as a new engine page and reads back what the engine holds
      /// (size, resolution, palette); null when the operation was canceled before.
      /// </summary>
      public unsafe static PageProperties CreateEnginePage(OcrEngine engine, RasterImage image, int pageNumber, ProgressCallbackHelper callbackHelper)
      {
         // A canceled run returns null before the image is touched, so callers must handle null.
         if (callbackHelper.IsCanceled)
            return null;
         // The page is switched so that the width, data and palette reads below come from
         // pageNumber; the finally block puts the old page back.
         int oldPage = image.Page;
         image.Page = pageNumber;
         try
         {
            // BeginPage is paired with EndPage in the finally block, so the pair holds even when
            // the engine call throws.
            callbackHelper.BeginPage();
            tagRECPAGESTRUCT* hpage = null;
            ExceptionHelper.Check(NativeMethods.RecLoadImg(engine.RecHelper, engine.SID, image.Width, image.Height, image.BitsPerPixel, image.BytesPerLine,
               image.XResolution, image.YResolution, (byte*)image.Data.ToPointer(), &hpage));
            tagIMG_INFO info;
            ExceptionHelper.Check(NativeMethods.RecGetImgInfo(engine.RecHelper, hpage, tagIMAGEINDEX.IMAGE_ORIGINAL, &info));
            byte[] palette = null;
            RasterColor[] colors = image.GetPalette();
            // Only images of 8 bits per pixel or less that have a palette send one; deeper images
            // leave palette null.
            if (colors != null && image.BitsPerPixel <= 8)
            {
               tagRGBQUAD* quads = stackalloc tagRGBQUAD[256];
               // The copy stops at 256 entries or at the palette's length. Bytes go in RGBQUAD
               // memory order: blue, green, red. The fourth byte is not written.
               for (int j = 0; j < colors.Length && j < 256; j++)
               {
                  ((byte*)(quads + j))[0] = colors[j].B;
                  ((byte*)(quads + j))[1] = colors[j].G;
                  ((byte*)(quads + j))[2] = colors[j].R;
               }
               palette = RgbQuadToByteArray(quads, image.BitsPerPixel);
            }
            return new PageProperties(hpage, &info, palette, image.OriginalFormat);
         }
         finally
         {
            callbackHelper.EndPage();
            image.Page = oldPage;
         }
      }

      /// <summary>A new image with the engine page's pixels, size and resolution.</summary>
      public unsafe static RasterImage GetPageFromEngine(OcrEngine engine, tagRECPAGESTRUCT* hpage, RasterImageFormat originalFormat)
      {
         tagIMG_INFO info;
         ExceptionHelper.Check(NativeMethods.RecGetImgInfo(engine.RecHelper, hpage, tagIMAGEINDEX.IMAGE_ORIGINAL, &info));
         // An 8-bit engine image is taken as gray and any other depth as BGR. No palette is
         // passed, and the image allocates its own memory.
         RasterImage image = new RasterImage(RasterMemoryFlags.Conventional, info.uWidth, info.uHeight, info.IBitsPerPixel,
            info.IBitsPerPixel == 8 ? RasterByteOrder.Gray : RasterByteOrder.Bgr, RasterViewPerspective.TopLeft, null, IntPtr.Zero, 0);
         // The buffer matches the engine page because the image was created from the same info;
         // DataSize bounds the copy.
         ExceptionHelper.Check(NativeMethods.RecGetImgBits(engine.RecHelper, hpage, tagIMAGEINDEX.IMAGE_ORIGINAL, (byte*)image.Data.ToPointer(), image.DataSize));
         image.XResolution = info.uXResolution;
         image.YResolution = info.uYResolution;
         // The original format is carried through, so an image that goes to the engine and back
         // keeps it.
         image.OriginalFormat = originalFormat;
         return image;
      }
   }
}
