// Stand-in for the toolkit's OCR interfaces and value types (Leadtools.Forms.Ocr), which the OCR engine plug-in (007)
// implements and fills: only the members the plug-in calls through them, the zone/character/word values and the enums.
using System;
using System.Collections.Generic;
using System.IO;
using Leadtools.Forms.DocumentWriters;

namespace Leadtools.Forms.Ocr
{
   public delegate void OcrProgressCallback(IOcrProgressData data);

   public interface IOcrEngine : IDisposable
   {
      IOcrZoneManager ZoneManager { get; }
   }

   public interface IOcrDocument : IDisposable
   {
      IOcrEngine Engine { get; }
      IOcrPageCollection Pages { get; }
      void Save(string fileName, DocumentFormat format, OcrProgressCallback callback);
      void Save(Stream stream, DocumentFormat format, OcrProgressCallback callback);
   }

   public interface IOcrPageCollection : IList<IOcrPage>
   {
      void AddPages(string fileName, int firstPageNumber, int lastPageNumber, OcrProgressCallback callback);
      void AutoPreprocess(OcrAutoPreprocessPageCommand command, OcrProgressCallback callback);
      void Recognize(OcrProgressCallback callback);
   }

   public interface IOcrPage
   {
      IOcrDocument Document { get; }
      int Width { get; }
      int Height { get; }
      int DpiX { get; }
      int DpiY { get; }
      bool IsRecognized { get; }
      IOcrZoneCollection Zones { get; }
      RasterImage GetRasterImage();
      IOcrPageCharacters GetRecognizedCharacters();
      void AutoZone(OcrProgressCallback callback);
      void LoadZones(string fileName);
   }

   public interface IOcrPageCharacters : IList<IOcrZoneCharacters> { }

   public interface IOcrZoneCharacters : IList<OcrCharacter>
   {
      int ZoneIndex { get; }
      ICollection<OcrWord> GetWords(int dpiX, int dpiY, LogicalUnit unit);
   }

   public interface IOcrZoneCollection : IList<OcrZone> { }

   public interface IOcrSettingManager
   {
      string[] GetSettingNames();
      bool IsSettingNameSupported(string settingName);
      OcrSettingValueType GetSettingValueType(string settingName);
      string GetValue(string settingName);
      void SetValue(string settingName, string value);
      bool GetBooleanValue(string settingName);
      void SetBooleanValue(string settingName, bool value);
   }

   public interface IOcrSettingDescriptor { }

   public interface IOcrZoneManager
   {
      IOcrOmrOptions OmrOptions { get; }
      bool IsZoneTypeSupported(OcrZoneType zoneType);
      bool IsFillMethodSupported(OcrZoneFillMethod fillMethod);
      bool IsRecognitionModuleSupported(OcrZoneRecognitionModule recognitionModule);
   }

   public interface IOcrOmrOptions
   {
      char GetStateRecognitionCharacter(OcrOmrZoneState state);
   }

   public interface IOcrSpellCheckManager
   {
      IOcrUserDictionary UserDictionary { get; }
   }

   public interface IOcrUserDictionary { }
   public interface IOcrUserDictionaryItem { }
   public interface IOcrLanguageManager { }
   public interface IOcrAutoRecognizeManager { }

   public interface IOcrDocumentManager
   {
      IOcrDocument CreateDocument();
   }

   public interface IOcrProgressData
   {
      int Percentage { get; }
      OcrProgressStatus Status { get; set; }
   }

   [Serializable]
   public class OcrException : Exception
   {
      public OcrException(string message, long code) : base(message) { Code = code; }
      public long Code { get; private set; }
   }

   public struct OcrZone
   {
      public int Id { get; set; }
      public string Name { get; set; }
      public bool Selected { get; set; }
      public LogicalRectangle Bounds { get; set; }
      public OcrZoneType ZoneType { get; set; }
      public OcrZoneFillMethod FillMethod { get; set; }
      public OcrZoneRecognitionModule RecognitionModule { get; set; }
      public OcrZoneCharacterFilters CharacterFilters { get; set; }
      public string UserDictionarySectionName { get; set; }
      public OcrZoneRecognitionOptions RecognitionOptions { get; set; }
      public OcrZoneAfterRecognitionNotes AfterRecognitionNotes { get; set; }
      public OcrOmrZoneState OmrState { get; set; }
      public int OmrConfidence { get; set; }
   }

   public struct OcrCharacter
   {
      public char Code { get; set; }
      public int Confidence { get; set; }
      public bool WordIsCertain { get; set; }
      public LogicalRectangle Bounds { get; set; }
      public LogicalLength Base { get; set; }
      public OcrCharacterPosition Position { get; set; }
      public OcrCharacterFontStyle FontStyle { get; set; }
      public int FontSize { get; set; }
      public int CellIndex { get; set; }
      public char GuessCode2 { get; set; }
      public char GuessCode3 { get; set; }
      public int LeadingSpaces { get; set; }
      public int LeadingSpacesConfidence { get; set; }
      public System.Drawing.Color Color { get; set; }
   }

   public struct OcrWord
   {
      public string Value { get; set; }
      public LogicalRectangle Bounds { get; set; }
      public int FirstCharacterIndex { get; set; }
      public int LastCharacterIndex { get; set; }
   }

   public enum OcrProgressOperation { Preprocessing, Zoning, Characters, Line, WordField, ZoneField, StructuredField, MarkedField, Form, Aggregate, OcrGetData, OcrFormGetData }
   public enum OcrProgressStatus { Continue, Stop, Ok }
   public enum OcrSettingValueType { Integer, Enum, Double, Boolean, Character, String, Rectangle, LogicalRectangle, HandlePtr, StructPtr, CategoryBegin, CategoryEnd }
   public enum OcrZoneType { Text, Graphic, Image, Line, Barcode, AutomaticBarcode, ExistingBarcode, UserDefinedBarcode }
   public enum OcrZoneFillMethod { Default, Normal, Background, Icr, Micr, NoRemoveLines, RemoveLines, OcrOmr, Omr, OmrOnly, SymbolZone, RecognizeAsBarcode, MultiPasses1, MultiPasses2, MultiPasses3, MultiPasses4, MultiPasses5, MultiPasses6 }
   public enum OcrZoneRecognitionModule { Default, Advantage, ICR, NoOcr, Omr, OmrOnly, OmrImageBW, OmrImageGray, OmrImageColor, OmrUserDefinded, CharacterBasedLanguage, PreformattedForm }
   public enum OcrOmrZoneState { Unfilled, Filled }
   public enum OcrOmrSensitivity { Lowest, Low, High, Highest }
   public enum OcrOmrFrameDetectionMethod { Auto, WithoutFrame, WithFrame }
   public enum OcrZoneParser { AutoLayout, OneColumn }
   public enum OcrAutoPreprocessPageCommand { All, Deskew, Rotate, Invert }
   public enum OcrDocumentFormat { Ldd, Xml }
   public enum OcrUserDictionaryItemStyles { None = 0 }

   [Flags] public enum OcrCharacterFontStyle { None = 0, Bold = 1, Italic = 2, Underline = 4, Strikethrough = 8, Subscript = 0x10, Superscript = 0x20, Serif = 0x40, Proportional = 0x80 }
   [Flags] public enum OcrCharacterPosition { None = 0, EndOfWord = 1, EndOfLine = 2, EndOfParagraph = 4, EndOfZone = 8, EndOfCell = 0x10, EndOfRow = 0x20, Break = 0x40, LineStart = 0x80, TopLine = 0x100, MultiRange = 0x200 }
   [Flags] public enum OcrZoneCharacterFilters { None = 0, Numeric = 1, Alphabetical = 2, Punctuations = 4, Mathematical = 8, Currency = 0x10, Arabic = 0x20 }
   [Flags] public enum OcrZoneRecognitionOptions { None = 0, CheckDictionary = 1, CheckUserDictionary = 2, CheckForTheSameWord = 4, DontOverwriteAnyOCR = 8, DontOverwriteHistorical = 0x10, DontOverwriteNonAlpha = 0x20, DontOverwriteNumeric = 0x40, DontOverwriteRejected = 0x80, DontOverwriteUnRecognizedChar = 0x100 }
   [Flags] public enum OcrZoneAfterRecognitionNotes { None = 0, ConvertAllTextToUpper = 1, ConvertAllTextToLower = 2, ChangeUpperAndLowerCaseLogically = 4 }
   [Flags] public enum OcrXmlOutputOptions { None = 0, IndividualCharacters = 1, CharacterAttributes = 2 }
}
