// 007: the OCR engine's start-up stops at the licence check; the zone and word XML serialisers round-trip.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Leadtools;
using Leadtools.Forms;
using Leadtools.Forms.Ocr;
using Leadtools.Forms.Ocr.Professional;
using Leadtools.Forms.Ocr.Professional.Internal;
using Xunit;

public class OcrTests
{
   /// <summary>
   /// Gives the serializers a concrete IOcrZoneCollection: a plain List with the interface added.
   /// </summary>
   private class Zones : List<OcrZone>, IOcrZoneCollection { }

   [Fact]
   public void StartupStopsAtTheLicenceCheck()
   {
      var engine = new OcrEngine("EBDBEE0B-EC5C-4017-AB97-02342FEBB3AB", false);
      // Without a licence, Startup must throw a RasterException naming OcrProfessionalRecognition
      // and leave IsStarted false.
      var e = Assert.Throws<RasterException>(() => engine.Startup(null, null, null, null));
      Assert.Contains("OcrProfessionalRecognition", e.Message);
      Assert.False(engine.IsStarted);
   }

   [Fact]
   public void ZonesRoundTripThroughXml()
   {
      // The first zone sets many properties, including a fractional width and combined filter
      // flags, so any of them lost or misread in XML breaks equality; the second zone uses inches.
      var zones = new Zones
      {
         new OcrZone { Id = 0, Name = "Header", Bounds = new LogicalRectangle(10, 20, 300.5, 40, LogicalUnit.Pixel), ZoneType = OcrZoneType.Text,
            FillMethod = OcrZoneFillMethod.RemoveLines, RecognitionModule = OcrZoneRecognitionModule.Omr, CharacterFilters = OcrZoneCharacterFilters.Numeric | OcrZoneCharacterFilters.Currency,
            RecognitionOptions = OcrZoneRecognitionOptions.CheckDictionary, AfterRecognitionNotes = OcrZoneAfterRecognitionNotes.ConvertAllTextToUpper,
            OmrState = OcrOmrZoneState.Filled, OmrConfidence = 77, UserDictionarySectionName = "names", Selected = true },
         new OcrZone { Id = 1, Name = "Body", Bounds = new LogicalRectangle(0.5, 1, 2, 3, LogicalUnit.Inch), ZoneType = OcrZoneType.Graphic }
      };
      var stream = new MemoryStream();
      // Save leaves the MemoryStream at its end, so it is rewound before Load reads it.
      ZonesSerializer.Save(null, stream, zones);
      stream.Position = 0;
      List<OcrZone> loaded = ZonesSerializer.Load(null, stream);
      // Assert.Equal compares element by element, so the check relies on OcrZone equality covering
      // the fields set above.
      Assert.Equal(zones, loaded);
   }

   [Fact]
   public void WordsRoundTripThroughXml()
   {
      var words = new List<OcrWord>
      {
         new OcrWord { Value = "Befund <ok>", Bounds = new LogicalRectangle(1, 2, 3, 4, LogicalUnit.Pixel), FirstCharacterIndex = 0, LastCharacterIndex = 10 },
         new OcrWord { Value = "Zeile", Bounds = new LogicalRectangle(5, 6, 7, 8, LogicalUnit.Millimeter), FirstCharacterIndex = 12, LastCharacterIndex = 16 }
      };
      var stream = new MemoryStream();
      WordsSerializer.Save(null, stream, words);
      stream.Position = 0;
      Assert.Equal(words, WordsSerializer.Load(null, stream));
   }

   // Catches this fault: a space flagged as the end of a word dropped the word, and a space inside a word cut the letters before it
   // from the text while the bounds kept them.
   [Fact]
   public void WordsKeepTheirLettersAroundSpaces()
   {
      var zone = new OcrZoneCharacters(0);
      string text = "ab c d";
      for (int i = 0; i < text.Length; i++)
         zone.Add(new OcrCharacter { Code = text[i], Bounds = new LogicalRectangle(10 * i, 0, 8, 10, LogicalUnit.Pixel),
            Position = i == 2 || i == 5 ? OcrCharacterPosition.EndOfWord : OcrCharacterPosition.None });
      // Letters sit 10 px apart: a, b, flagged space, c, unflagged space, d flagged. The flagged
      // space at 2 closes ab, and the inner space at 4 is dropped while c and d stay one word,
      // giving ab and cd.
      var words = zone.GetWords(300, 300, LogicalUnit.Pixel).ToList();
      Assert.Equal(new[] { "ab", "cd" }, words.Select(w => w.Value));
   }

   // Catches this fault: confidence 0 was stored as 128, which set the word-certain bit and read back as confidence 100.
   [Fact]
   public unsafe void ZeroConfidenceLetterReadsBackUncertain()
   {
      var letter = new tagLETTER();
      var character = new OcrCharacter { Code = 'a', Confidence = 0, Bounds = new LogicalRectangle(0, 0, 8, 10, LogicalUnit.Pixel),
         Base = new LogicalLength(8, LogicalUnit.Pixel) };
      // Converts to the native letter struct on the stack and back; with confidence 0 the round
      // trip must leave WordIsCertain false and confidence at most 1.
      LettersHelper.Convert(character, &letter, 0, 300, 300);
      OcrCharacter back = LettersHelper.Convert(&letter, 300, null, 0);
      Assert.False(back.WordIsCertain);
      Assert.True(back.Confidence <= 1);
   }
}
