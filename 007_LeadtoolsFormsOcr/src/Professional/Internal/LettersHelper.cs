/*
 * Translates characters in both directions between the managed OcrCharacter form and the engine's
 * native letter record. A private explicit-layout struct overlays the native record, so its fields
 * can be read and written at fixed byte offsets through a cast pointer. The first Convert packs
 * code, size, confidence, pixel bounds, baseline, style and position bits and zone index into a
 * record the caller supplies. The second unpacks a record into a new OcrCharacter, with two
 * helpers decoding the style and position bits. The two directions use matching scalings, so
 * values round-trip within integer truncation.
 */
using System.Runtime.InteropServices;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal static class LettersHelper
   {
      // Layout of the engine letter structure
      [StructLayout(LayoutKind.Explicit)]
      private struct LetterStruct
      {
         /// <summary>
         /// Only the listed offsets are mapped; bytes in the gaps between them are left as the
         /// engine wrote them.
         /// </summary>
         [FieldOffset(0)] public ushort Left;
         [FieldOffset(2)] public ushort Top;
         [FieldOffset(4)] public ushort Width;
         [FieldOffset(6)] public ushort Height;
         [FieldOffset(12)] public ushort Size;
         [FieldOffset(14)] public ushort Baseline;
         [FieldOffset(16)] public short ZoneIndex;
         [FieldOffset(18)] public ushort Code;
         [FieldOffset(20)] public byte Confidence;
         [FieldOffset(28)] public short Flags;
         [FieldOffset(30)] public sbyte Spaces;
         [FieldOffset(32)] public ushort Attributes;
         [FieldOffset(40)] public ushort Position;
         [FieldOffset(44)] public ushort CellIndex;
      };

      /// <summary>
      /// Writes into native memory that already exists, and the caller owns that record and must
      /// pass a valid pointer. Fields not set below keep whatever the record already held, such as
      /// Flags and Spaces for any character other than a space.
      /// </summary>
      public static unsafe void Convert(OcrCharacter character, global::tagLETTER* letter, int zoneIndex, int dpiX, int dpiY)
      {
         var letterData = (LetterStruct*)letter;

         // Fix up code
         if (character.Code == 32) // SPACE
         {
            letterData->Flags = 1;
            letterData->Spaces = 0;
         }
         letterData->Code = character.Code;
         letterData->CellIndex = (ushort)(character.CellIndex);
         // Font size scales by vertical resolution over 100 with integer division: size 12 at 300
         // dpi stores 36, and the reverse gives 36 * 100 / 300 = 12.
         letterData->Size = (ushort)((character.FontSize * dpiY) / 100);

         // Confidence
         {
            byte conf = 0;

            if (character.WordIsCertain)
            {
               conf |= 0x80;
            }

            // Confidence 100 maps to 0 and 0 would map to 128, so the value is capped at 127 to
            // keep bit 0x80 clear; e.g. 75 gives 32. The reverse divides by 128, so 32 reads back as 75.
            conf |= (byte)System.Math.Min((uint)(((100 - character.Confidence) * 128.0) / 100.0), 0x7Fu);

            letterData->Confidence = conf;
         }

         {
            // Bounds
            letterData->Left = (ushort)System.Drawing.Rectangle.Round(character.Bounds.ToRectangleF(dpiX, dpiY)).X;
            // Like Left above, each bound is converted from its logical unit to pixels at the
            // given resolutions and rounded to the nearest whole pixel before being narrowed to 16
            // bits.
            letterData->Top = (ushort)System.Drawing.Rectangle.Round(character.Bounds.ToRectangleF(dpiX, dpiY)).Y;
            letterData->Width = (ushort)System.Drawing.Rectangle.Round(character.Bounds.ToRectangleF(dpiX, dpiY)).Width;
            // The baseline is filled after Height. The character keeps its baseline relative to
            // its own top, but the record keeps it page-relative, so Top is added: a base of 20
            // pixels with Top 100 stores 120, and the reverse Convert subtracts Top again.
            letterData->Height = (ushort)System.Drawing.Rectangle.Round(character.Bounds.ToRectangleF(dpiX, dpiY)).Height;

            // Baseline - PageRect relative
            letterData->Baseline = (ushort)((int)character.Base.ToPixels(dpiX) + letterData->Top);

         } // End of Bounds

         // FontStyles
         {
            var fontStyles = (ushort)0;

            // Italic, bold and serif each set one bit of a pair, choosing the second bit when the
            // style is absent. A plain upright, regular, sans-serif character therefore gets
            // 0x0001 | 0x0004 | 0x0080 = 0x0085, and the reverse reads only the bits set when a
            // style is present.
            if ((character.FontStyle & OcrCharacterFontStyle.Italic) == OcrCharacterFontStyle.Italic)
            {
               fontStyles |= 0x0002;
            }
            else
            {
               fontStyles |= 0x0001;
            }

            if ((character.FontStyle & OcrCharacterFontStyle.Bold) == OcrCharacterFontStyle.Bold)
            {
               fontStyles |= 0x0008;
            }
            else
            {
               fontStyles |= 0x0004;
            }

            // The remaining styles set a bit only when present and leave no bit when absent.
            if ((character.FontStyle & OcrCharacterFontStyle.Superscript) == OcrCharacterFontStyle.Superscript)
            {
               fontStyles |= 0x0010;
            }

            if ((character.FontStyle & OcrCharacterFontStyle.Subscript) == OcrCharacterFontStyle.Subscript)
            {
               fontStyles |= 0x0020;
            }

            if ((character.FontStyle & OcrCharacterFontStyle.Serif) == OcrCharacterFontStyle.Serif)
            {
               fontStyles |= 0x0040;
            }
            else
            {
               fontStyles |= 0x0080;
            }

            if ((character.FontStyle & OcrCharacterFontStyle.Underline) == OcrCharacterFontStyle.Underline)
            {
               fontStyles |= 0x0200;
            }

            if ((character.FontStyle & OcrCharacterFontStyle.Proportional) == OcrCharacterFontStyle.Proportional)
            {
               fontStyles |= 0x1000;
            }

            if ((character.FontStyle & OcrCharacterFontStyle.Strikethrough) == OcrCharacterFontStyle.Strikethrough)
            {
               fontStyles |= 0x0800;
            }

            letterData->Attributes = fontStyles;
         } // End of FontStyles

         // LetterPosition
         {
            var letterPosition = (ushort)0;

            // Each position flag maps to its own bit, from 0x0001 for end of zone to 0x0020 for
            // end of row; EndOfWord together with EndOfLine gives 0x000C.
            if ((character.Position & OcrCharacterPosition.EndOfZone) == OcrCharacterPosition.EndOfZone)
            {
               letterPosition |= 0x0001;
            }

            if ((character.Position & OcrCharacterPosition.EndOfCell) == OcrCharacterPosition.EndOfCell)
            {
               letterPosition |= 0x0002;
            }

            if ((character.Position & OcrCharacterPosition.EndOfWord) == OcrCharacterPosition.EndOfWord)
            {
               letterPosition |= 0x0004;
            }

            if ((character.Position & OcrCharacterPosition.EndOfLine) == OcrCharacterPosition.EndOfLine)
            {
               letterPosition |= 0x0008;
            }

            if ((character.Position & OcrCharacterPosition.EndOfParagraph) == OcrCharacterPosition.EndOfParagraph)
            {
               letterPosition |= 0x0010;
            }

            if ((character.Position & OcrCharacterPosition.EndOfRow) == OcrCharacterPosition.EndOfRow)
            {
               letterPosition |= 0x0020;
            }

            letterData->Position = letterPosition;
         } // End of LetterPosition

         // The zone index is narrowed to 16 bits to fit the record.
         letterData->ZoneIndex = (short)zoneIndex;
      }

      /// <summary>
      /// Builds a new character from the record without changing it; dpiY must be nonzero because
      /// the font size comes from integer division. Bounds and baseline come back in pixels, not in
      /// the unit the character first used. Guess codes, leading spaces and colour are not read
      /// from the record; they come back as zero and black.
      /// </summary>
      public static unsafe OcrCharacter Convert(global::tagLETTER* letter, int dpiY, uint* palette, int paletteCount)
      {
         var letterData = (LetterStruct*)letter;

         return new OcrCharacter
         {
            Code = (char)letterData->Code,

            GuessCode2 = '\0',
            GuessCode3 = '\0',

            CellIndex = letterData->CellIndex,
            LeadingSpaces = 0,
            LeadingSpacesConfidence = 0,

            FontSize = (letterData->Size * 100) / dpiY,
            Confidence = 100 - (int)(((letterData->Confidence & 0x7F) * 100.0) / 128.0),

            WordIsCertain = (letterData->Confidence & 0x80) == 0x80,
            Bounds = new LogicalRectangle(letterData->Left, letterData->Top, letterData->Width, letterData->Height, LogicalUnit.Pixel),
            Base = new LogicalLength(letterData->Baseline - letterData->Top, LogicalUnit.Pixel),
            FontStyle = ConvertFontStyles(letterData),

            Position = ConvertPositions(letterData),

            Color = System.Drawing.Color.Black
         };
      }

      /// <summary>
      /// Tests only the bits the packing side sets for present styles, so the companion bits for
      /// upright, regular weight and sans-serif are ignored.
      /// </summary>
      private static unsafe OcrCharacterFontStyle ConvertFontStyles(LetterStruct* letter)
      {
         var ocrFontStyle = OcrCharacterFontStyle.None;

         if ((letter->Attributes & 0x0002) == 0x0002)
         {
            ocrFontStyle |= OcrCharacterFontStyle.Italic;
         }

         if ((letter->Attributes & 0x0008) == 0x0008)
         {
            ocrFontStyle |= OcrCharacterFontStyle.Bold;
         }

         if ((letter->Attributes & 0x0010) == 0x0010)
         {
            ocrFontStyle |= OcrCharacterFontStyle.Superscript;
         }

         if ((letter->Attributes & 0x0020) == 0x0020)
         {
            ocrFontStyle |= OcrCharacterFontStyle.Subscript;
         }

         if ((letter->Attributes & 0x0040) == 0x0040)
         {
            ocrFontStyle |= OcrCharacterFontStyle.Serif;
         }

         if ((letter->Attributes & 0x0200) == 0x0200)
         {
            ocrFontStyle |= OcrCharacterFontStyle.Underline;
         }

         if ((letter->Attributes & 0x1000) == 0x1000)
         {
            ocrFontStyle |= OcrCharacterFontStyle.Proportional;
         }

         if ((letter->Attributes & 0x0800) == 0x0800)
         {
            ocrFontStyle |= OcrCharacterFontStyle.Strikethrough;
         }

         return ocrFontStyle;
      }

      /// <summary>
      /// Mirrors the position packing bit for bit, so any combination of the six flags survives a
      /// round trip.
      /// </summary>
      private static unsafe OcrCharacterPosition ConvertPositions(LetterStruct* letter)
      {
         var letterPosition = OcrCharacterPosition.None;

         if ((letter->Position & 0x0001) == 0x0001)
         {
            letterPosition |= OcrCharacterPosition.EndOfZone;
         }

         if ((letter->Position & 0x0002) == 0x0002)
         {
            letterPosition |= OcrCharacterPosition.EndOfCell;
         }

         if ((letter->Position & 0x0004) == 0x0004)
         {
            letterPosition |= OcrCharacterPosition.EndOfWord;
         }

         if ((letter->Position & 0x0008) == 0x0008)
         {
            letterPosition |= OcrCharacterPosition.EndOfLine;
         }

         if ((letter->Position & 0x0010) == 0x0010)
         {
            letterPosition |= OcrCharacterPosition.EndOfParagraph;
         }

         if ((letter->Position & 0x0020) == 0x0020)
         {
            letterPosition |= OcrCharacterPosition.EndOfRow;
         }
         return letterPosition;
      }
   }
}
