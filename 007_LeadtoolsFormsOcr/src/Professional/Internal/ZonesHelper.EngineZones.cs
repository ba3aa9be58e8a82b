using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal static unsafe partial class ZonesHelper
   {
      /// <summary>Adds the zone to the engine page at index; the zone gets back what the engine made of it.</summary>
      public static void InsertZone(OcrEngine engine, tagRECPAGESTRUCT* hpage, int index, ref OcrZone zone, int dpiX, int dpiY)
      {
         tagZONE z;
         ToEngineZone(engine, ref zone, &z, dpiX, dpiY);
         ExceptionHelper.Check(NativeMethods.RecInsertZone(engine.RecHelper, hpage, &z, index));
         GetZoneInfo(engine, hpage, index, &z);
         UpdateZoneMembers(&z, ref zone, true, dpiX, dpiY, zone.Bounds.Unit);
      }

      /// <summary>Replaces the engine zone at index; the zone gets back what the engine made of it.</summary>
      public static void UpdateZone(OcrEngine engine, tagRECPAGESTRUCT* hpage, int index, ref OcrZone zone, int dpiX, int dpiY)
      {
         tagZONE z;
         ToEngineZone(engine, ref zone, &z, dpiX, dpiY);
         ExceptionHelper.Check(NativeMethods.RecUpdateZone(engine.RecHelper, hpage, &z, index));
         GetZoneInfo(engine, hpage, index, &z);
         UpdateZoneMembers(&z, ref zone, true, dpiX, dpiY, zone.Bounds.Unit);
      }

      /// <summary>Lets the engine find the zones of the page.</summary>
      public static void AutoZone(OcrEngine engine, tagRECPAGESTRUCT* hpage, OcrZoneParser zoneParser, OcrZoneFillMethod fillMethod)
      {
         ExceptionHelper.Check(NativeMethods.RecLocateZones(engine.RecHelper, engine.SID, hpage, (int)zoneParser, Convert(fillMethod)));
      }

      /// <summary>Reads the engine's zones of the page into the collection (the engine already holds them).</summary>
      public static void FindZones(OcrEngine engine, tagRECPAGESTRUCT* hpage, IOcrZoneCollection zones, int dpiX, int dpiY, LogicalUnit unit)
      {
         int count = 0;
         ExceptionHelper.Check(NativeMethods.RecGetZoneCount(engine.RecHelper, hpage, &count));
         for (int i = 0; i < count; i++)
         {
            tagZONE z;
            GetZoneInfo(engine, hpage, i, &z);
            OcrZone zone = new OcrZone();
            UpdateZoneMembers(&z, ref zone, true, dpiX, dpiY, unit);
            (zones as OcrZoneCollection).AddZoneInternal(zone);
         }
      }

      /// <summary>Reloads every zone of the list from the engine zone at the same index.</summary>
      public static void UpdateAllZonesFromEngine(OcrEngine engine, tagRECPAGESTRUCT* hpage, List<OcrZone> zones, int dpiX, int dpiY, LogicalUnit unit)
      {
         for (int i = 0; i < zones.Count; i++)
         {
            tagZONE z;
            GetZoneInfo(engine, hpage, i, &z);
            OcrZone zone = zones[i];
            UpdateZoneMembers(&z, ref zone, true, dpiX, dpiY, unit);
            zones[i] = zone;
         }
      }

      /// <summary>
      /// Fills the native zone from the public one: bounds in pixels, the converted settings, the flag bits that tell
      /// RemoveLines from Omr and PreformattedForm from Default on read (see UpdateZoneMembers), and the licence limits.
      /// </summary>
      static void ToEngineZone(OcrEngine engine, ref OcrZone zone, tagZONE* z, int dpiX, int dpiY)
      {
         Module1.memset(z, 0, (uint)sizeof(tagZONE));
         Rectangle rc = zone.Bounds.ToRectangle(dpiX, dpiY);
         z->left = rc.Left;
         z->top = rc.Top;
         z->right = rc.Right;
         z->bottom = rc.Bottom;
         z->type = Convert(zone.ZoneType);
         z->FillingMethod = Convert(zone.FillMethod);
         z->RecognitionModule = Convert(zone.RecognitionModule);
         z->CharFilter = Convert(zone.CharacterFilters);
         z->wControl = Convert(zone.RecognitionOptions, zone.AfterRecognitionNotes);
         if (zone.FillMethod == OcrZoneFillMethod.RemoveLines)
            z->wFlags |= (uint)_userDataOmrFillMethodPresent;
         if (zone.RecognitionModule == OcrZoneRecognitionModule.PreformattedForm)
            z->wFlags |= (uint)_userDataOmrRecognitionModulePresent;
         if (!string.IsNullOrEmpty(zone.UserDictionarySectionName))
         {
            byte[] name = System.Text.Encoding.Default.GetBytes(zone.UserDictionarySectionName);
            for (int i = 0; i < name.Length && i < 31; i++)
               z->check_sect[i] = (sbyte)name[i];
         }
         UpdateZoneMembersForSupport(engine, z);
         SetCheckWordCallback(engine, z);
      }

      /// <summary>The reverse of Convert(options, notes) for the option bits (the low word of the control word).</summary>
      static OcrZoneRecognitionOptions ConvertOptions(uint val)
      {
         OcrZoneRecognitionOptions options = OcrZoneRecognitionOptions.None;
         if ((val & 0x00000001) != 0) options |= OcrZoneRecognitionOptions.DontOverwriteNonAlpha;
         if ((val & 0x00000002) != 0) options |= OcrZoneRecognitionOptions.DontOverwriteNumeric;
         if ((val & 0x00000004) != 0) options |= OcrZoneRecognitionOptions.DontOverwriteUnRecognizedChar;
         if ((val & 0x00000010) != 0) options |= OcrZoneRecognitionOptions.DontOverwriteRejected;
         if ((val & 0x00000020) != 0) options |= OcrZoneRecognitionOptions.DontOverwriteHistorical;
         if ((val & 0x00000040) != 0) options |= OcrZoneRecognitionOptions.DontOverwriteAnyOCR;
         if ((val & 0x00000080) != 0) options |= OcrZoneRecognitionOptions.CheckDictionary;
         if ((val & 0x00000100) != 0) options |= OcrZoneRecognitionOptions.CheckForTheSameWord;
         if ((val & 0x00000200) != 0) options |= OcrZoneRecognitionOptions.CheckUserDictionary;
         return options;
      }

      /// <summary>The reverse of Convert(options, notes) for the note bits (16 and up).</summary>
      static OcrZoneAfterRecognitionNotes ConvertNotes(uint val)
      {
         OcrZoneAfterRecognitionNotes notes = OcrZoneAfterRecognitionNotes.None;
         if ((val & 0x00010000) != 0) notes |= OcrZoneAfterRecognitionNotes.ChangeUpperAndLowerCaseLogically;
         if ((val & 0x00020000) != 0) notes |= OcrZoneAfterRecognitionNotes.ConvertAllTextToUpper;
         if ((val & 0x00040000) != 0) notes |= OcrZoneAfterRecognitionNotes.ConvertAllTextToLower;
         return notes;
      }

      /// <summary>The reverse of Convert(OcrZoneCharacterFilters).</summary>
      static OcrZoneCharacterFilters Convert(tagCHR_FILTER filter)
      {
         int val = (int)filter;
         OcrZoneCharacterFilters filters = OcrZoneCharacterFilters.None;
         if ((val & 0x0001) != 0) filters |= OcrZoneCharacterFilters.Alphabetical;
         if ((val & 0x0002) != 0) filters |= OcrZoneCharacterFilters.Numeric;
         if ((val & 0x0004) != 0) filters |= OcrZoneCharacterFilters.Arabic;
         if ((val & 0x0008) != 0) filters |= OcrZoneCharacterFilters.Currency;
         if ((val & 0x0010) != 0) filters |= OcrZoneCharacterFilters.Mathematical;
         if ((val & 0x0020) != 0) filters |= OcrZoneCharacterFilters.Punctuations;
         return filters;
      }
   }
}
