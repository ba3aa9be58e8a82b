/*
 * Translates OCR zones between the managed OcrZone model and the engine's native tagZONE
 * structures, and wraps the native calls that read and delete zones on a page. Pairs of Convert
 * overloads map zone type, fill method and recognition module in each direction, and turn flag
 * enums into native bit masks. Several managed values share one native value, so UpdateZoneMembers
 * restores the managed choice from two bits in the zone's wFlags when it reads a zone back.
 * UpdateZoneMembersForSupport rewrites a native zone's type, fill method or module to defaults
 * when the engine does not support them or the matching feature is locked, and reports whether it
 * changed anything.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using Leadtools;
using Leadtools.Forms;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
   internal static unsafe partial class ZonesHelper
   {
      /// <summary>
      /// Bit in tagZONE.wFlags that marks a zone whose fill method is RemoveLines. RemoveLines and
      /// Omr both map to FM_BY_REMOVING_LINES, so UpdateZoneMembers uses this bit to tell them
      /// apart.
      /// </summary>
      static int _userDataOmrFillMethodPresent = 1;
      /// <summary>
      /// Bit in wFlags that marks a PreformattedForm zone. Convert stores that module as
      /// RM_DEFAULT, so without this bit it would read back as Default.
      /// </summary>
      static int _userDataOmrRecognitionModulePresent = 2;

      /// <summary>
      /// Deletes the zone at the given index from the native page and passes the engine's result
      /// code to ExceptionHelper.Check.
      /// </summary>
      public static void RemoveZone(OcrEngine engine, tagRECPAGESTRUCT* hpage, int index)
      {
         tagRECERR result = Module1.RecDeleteZone(engine.RecHelper, hpage, index);
         ExceptionHelper.Check(result);
      }

      /// <summary>
      /// Deletes every zone on the native page in one engine call, and passes the result code to
      /// ExceptionHelper.Check like the other wrappers.
      /// </summary>
      public static void RemoveAllZones(OcrEngine engine, tagRECPAGESTRUCT* hpage)
      {
         tagRECERR result = Module1.RecDeleteAllZones(engine.RecHelper, hpage);
         ExceptionHelper.Check(result);
      }

      /// <summary>
      /// Rewrites unsupported or locked members of a native zone in place and returns true if any
      /// were rewritten, so the caller can tell the zone now differs from what was asked. The U1
      /// attribute marshals the returned bool as a single byte.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      static bool UpdateZoneMembersForSupport(OcrEngine engine, tagZONE* z)
      {
         // The three values are converted once here. Both switches below test these snapshots, not
         // the fields as the support checks may have rewritten them, so the lock checks still run
         // after a reset and only set the default again.
         OcrZoneType zoneType = Convert(z->type);
         OcrZoneFillMethod fillMethod = Convert(z->FillingMethod);
         OcrZoneRecognitionModule recognitionModule = Convert(z->RecognitionModule);
         bool changed = false;

         // Make sure we only have supported values
         if (!engine.ZoneManager.IsZoneTypeSupported(zoneType))
         {
            // An unsupported zone type falls back to plain text rather than failing.
            z->type = tagZONETYPE.ZONE_TEXT;
            changed = true;
         }

         if (!engine.ZoneManager.IsFillMethodSupported(fillMethod))
         {
            z->FillingMethod = tagFILLINGMETHOD.FM_DEFAULT;
            changed = true;
         }

         if (!engine.ZoneManager.IsRecognitionModuleSupported(recognitionModule))
         {
            z->RecognitionModule = tagRECOGNITIONMODULE.RM_DEFAULT;
            changed = true;
         }

         // A fill method the engine supports is still reset to FM_DEFAULT if the feature it needs
         // is locked in RasterSupport. Example: a RemoveLines zone with AutomaticRemoveLines
         // locked ends up as FM_DEFAULT, and the method returns true.
         switch (fillMethod)
         {
            case OcrZoneFillMethod.RemoveLines:
               if (RasterSupport.IsLocked(RasterSupportType.AutomaticRemoveLines))
               {
                  z->FillingMethod = tagFILLINGMETHOD.FM_DEFAULT;
                  changed = true;
               }
               break;

            case OcrZoneFillMethod.OcrOmr:
               if (RasterSupport.IsLocked(RasterSupportType.Omr))
               {
                  z->FillingMethod = tagFILLINGMETHOD.FM_DEFAULT;
                  changed = true;
               }
               break;

            case OcrZoneFillMethod.OmrOnly:
               if (RasterSupport.IsLocked(RasterSupportType.OcrEngineOmrOnly))
               {
                  z->FillingMethod = tagFILLINGMETHOD.FM_DEFAULT;
                  changed = true;
               }
               break;
         }

         // The same lock test applies to recognition modules. PreformattedForm depends on the
         // AutomaticRemoveLines feature, like the RemoveLines fill method. Values with no case
         // here fall into default and are left unchanged.
         switch (recognitionModule)
         {
            default:
            case OcrZoneRecognitionModule.Default:
            case OcrZoneRecognitionModule.NoOcr:
               break;

            case OcrZoneRecognitionModule.PreformattedForm:
               if (RasterSupport.IsLocked(RasterSupportType.AutomaticRemoveLines))
               {
                  z->RecognitionModule = tagRECOGNITIONMODULE.RM_DEFAULT;
                  changed = true;
               }
               break;

            case OcrZoneRecognitionModule.Omr:
            case OcrZoneRecognitionModule.OmrUserDefinded:
               if (RasterSupport.IsLocked(RasterSupportType.Omr))
                  changed = true;
               break;

            case OcrZoneRecognitionModule.OmrOnly:
               if (RasterSupport.IsLocked(RasterSupportType.OcrEngineOmrOnly))
               {
                  z->RecognitionModule = tagRECOGNITIONMODULE.RM_DEFAULT;
                  changed = true;
               }
               break;

         }

         return changed;
      }

      /// <summary>
      /// Reads the zone at index from the page's original image into the caller's buffer. The
      /// buffer must hold a full tagZONE, because the whole structure is zeroed first.
      /// </summary>
      public static void GetZoneInfo(OcrEngine engine, tagRECPAGESTRUCT* hpage, int index, tagZONE* zone)
      {
         // GetZoneInfo will check the wFlags and if 0, will use the filter and language from the page
         // So make sure it is empty
         Module1.memset(zone, 0, (uint)sizeof(tagZONE));

         // Execute the engine call
         tagRECERR result = Module1.RecGetZoneInfo(engine.RecHelper, hpage, tagIMAGEINDEX.IMAGE_ORIGINAL, zone, index);
         ExceptionHelper.Check(result);
      }

      /// <summary>
      /// Copies a native zone into the managed OcrZone only when updateAll is true; when it is
      /// false, zone is left untouched. dpiX, dpiY and unit are used only for the bounds
      /// conversion.
      /// </summary>
      static void UpdateZoneMembers(tagZONE* z, ref OcrZone zone, [MarshalAs(UnmanagedType.U1)] bool updateAll, int dpiX, int dpiY, LogicalUnit unit)
      {
         if (updateAll)
         {
            // The zone pointer is read as a tagRECT, so this depends on tagZONE beginning with its
            // rectangle. That rectangle is converted to logical units at the given resolution.
            LogicalRectangle bounds = Helper.Convert((tagRECT*)z, dpiX, dpiY, unit);
            zone.Bounds = bounds;
            zone.FillMethod = Convert(z->FillingMethod);
            zone.RecognitionModule = Convert(z->RecognitionModule);
            zone.CharacterFilters = Convert(z->CharFilter);
            zone.UserDictionarySectionName = Convert(z->check_sect);
            // wControl holds both the recognition options and the after-recognition notes, so the
            // same word feeds two decoders.
            zone.RecognitionOptions = ConvertOptions((uint)z->wControl);
            zone.AfterRecognitionNotes = ConvertNotes((uint)z->wControl);

            // Check box, barcode and table zones come back as Text, because Convert maps them all
            // there. In the flag checks below, FM_BY_REMOVING_LINES first reads as Omr; if bit 1
            // of wFlags is set, the zone was RemoveLines and is restored to that.
            zone.ZoneType = Convert(z->type);

            // Check the fill method and recognition module flags
            if (zone.FillMethod == OcrZoneFillMethod.Omr)
            {
               // Use the lower bit
               if (((int)z->wFlags & _userDataOmrFillMethodPresent) == _userDataOmrFillMethodPresent)
                  zone.FillMethod = OcrZoneFillMethod.RemoveLines;
            }

            // Example: a PreformattedForm zone is stored as RM_DEFAULT with bit 2 set in wFlags.
            // It first converts to Default, and this check then turns it into PreformattedForm.
            if (zone.RecognitionModule == OcrZoneRecognitionModule.Default)
            {
               // Use the upper bit
               if (((int)z->wFlags & _userDataOmrRecognitionModulePresent) == _userDataOmrRecognitionModulePresent)
                  zone.RecognitionModule = OcrZoneRecognitionModule.PreformattedForm;
            }
         }
      }

      /// <summary>
      /// Packs recognition options into the low 16 bits and after-recognition notes into bits 16 to
      /// 18 of one native control word; flags with no case here are dropped. Example:
      /// CheckDictionary with ConvertAllTextToUpper gives 0x80 | 0x20000 = 0x20080. Bits 0x8 and
      /// 0x80000 are never set, which is why Compare clears them.
      /// </summary>
      static uint Convert(OcrZoneRecognitionOptions recognitionOptions, OcrZoneAfterRecognitionNotes afterRecognitionNotes)
      {
         uint val = 0;

         if ((recognitionOptions & OcrZoneRecognitionOptions.DontOverwriteNonAlpha) == OcrZoneRecognitionOptions.DontOverwriteNonAlpha)
            val |= 0x00000001;

         if ((recognitionOptions & OcrZoneRecognitionOptions.DontOverwriteNumeric) == OcrZoneRecognitionOptions.DontOverwriteNumeric)
            val |= 0x00000002;

         if ((recognitionOptions & OcrZoneRecognitionOptions.DontOverwriteUnRecognizedChar) == OcrZoneRecognitionOptions.DontOverwriteUnRecognizedChar)
            val |= 0x00000004;

         if ((recognitionOptions & OcrZoneRecognitionOptions.DontOverwriteRejected) == OcrZoneRecognitionOptions.DontOverwriteRejected)
            val |= 0x00000010;

         if ((recognitionOptions & OcrZoneRecognitionOptions.DontOverwriteHistorical) == OcrZoneRecognitionOptions.DontOverwriteHistorical)
            val |= 0x00000020;

         if ((recognitionOptions & OcrZoneRecognitionOptions.DontOverwriteAnyOCR) == OcrZoneRecognitionOptions.DontOverwriteAnyOCR)
            val |= 0x00000040;

         if ((recognitionOptions & OcrZoneRecognitionOptions.CheckDictionary) == OcrZoneRecognitionOptions.CheckDictionary)
            val |= 0x00000080;

         if ((recognitionOptions & OcrZoneRecognitionOptions.CheckForTheSameWord) == OcrZoneRecognitionOptions.CheckForTheSameWord)
            val |= 0x00000100;

         if ((recognitionOptions & OcrZoneRecognitionOptions.CheckUserDictionary) == OcrZoneRecognitionOptions.CheckUserDictionary)
            val |= 0x00000200;


         // Converting the AfterRecognitionNotes
         if ((afterRecognitionNotes & OcrZoneAfterRecognitionNotes.ChangeUpperAndLowerCaseLogically) == OcrZoneAfterRecognitionNotes.ChangeUpperAndLowerCaseLogically)
            val |= 0x00010000;

         if ((afterRecognitionNotes & OcrZoneAfterRecognitionNotes.ConvertAllTextToUpper) == OcrZoneAfterRecognitionNotes.ConvertAllTextToUpper)
            val |= 0x00020000;

         if ((afterRecognitionNotes & OcrZoneAfterRecognitionNotes.ConvertAllTextToLower) == OcrZoneAfterRecognitionNotes.ConvertAllTextToLower)
            val |= 0x00040000;

         return val;
      }

      /// <summary>
      /// Turns the zone's dictionary section buffer into a string. A zero first byte returns null,
      /// so an empty section and no section look the same. The pointer must point to a readable
      /// buffer, because its first byte is read directly.
      /// </summary>
      static string Convert(sbyte* chk_sect)
      {
         string sectionName = null;
         if (*chk_sect != 0)
         {
            IntPtr ptr = new IntPtr(chk_sect);
            // PtrToStringAnsi reads up to the first zero byte.
            sectionName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
         }
         else
            sectionName = null;

         return sectionName;
      }

      /// <summary>
      /// Builds the native character filter mask, with one bit per filter from 0x1 to 0x20.
      /// Example: Alphabetical with Numeric gives 0x3; filter flags without a case here add
      /// nothing.
      /// </summary>
      public static tagCHR_FILTER Convert(OcrZoneCharacterFilters characterFilters)
      {
         int val = 0;

         if ((characterFilters & OcrZoneCharacterFilters.Alphabetical) == OcrZoneCharacterFilters.Alphabetical)
            val |= 0x0001;

         if ((characterFilters & OcrZoneCharacterFilters.Numeric) == OcrZoneCharacterFilters.Numeric)
            val |= 0x0002;

         if ((characterFilters & OcrZoneCharacterFilters.Arabic) == OcrZoneCharacterFilters.Arabic)
            val |= 0x0004;

         if ((characterFilters & OcrZoneCharacterFilters.Currency) == OcrZoneCharacterFilters.Currency)
            val |= 0x0008;

         if ((characterFilters & OcrZoneCharacterFilters.Mathematical) == OcrZoneCharacterFilters.Mathematical)
            val |= 0x0010;

         if ((characterFilters & OcrZoneCharacterFilters.Punctuations) == OcrZoneCharacterFilters.Punctuations)
            val |= 0x0020;

         return (tagCHR_FILTER)val;
      }

      /// <summary>
      /// Maps a native zone type to the managed one. Check box, barcode and table zones, and any
      /// unknown value, all become Text, so the reverse overload turns them into ZONE_TEXT and the
      /// original type is lost.
      /// </summary>
      static OcrZoneType Convert(tagZONETYPE type)
      {
         OcrZoneType zoneType;

         switch (type)
         {
            case tagZONETYPE.ZONE_PHOTO:
               zoneType = OcrZoneType.Image;
               break;

            case tagZONETYPE.ZONE_GRAPHICS:
               zoneType = OcrZoneType.Graphic;
               break;


            case tagZONETYPE.ZONE_CHK_BOX:
            case tagZONETYPE.ZONE_BARCODE:
            case tagZONETYPE.ZONE_TABLE:
               zoneType = OcrZoneType.Text;
               break;

            case tagZONETYPE.ZONE_BARCODE2:
               zoneType = OcrZoneType.AutomaticBarcode;
               break;

            case tagZONETYPE.ZONE_BARCODE3:
               zoneType = OcrZoneType.UserDefinedBarcode;
               break;

            case tagZONETYPE.ZONE_BARCODE4:
               zoneType = OcrZoneType.ExistingBarcode;
               break;


            case tagZONETYPE.ZONE_TEXT:
            default:
               zoneType = OcrZoneType.Text;
               break;
         }

         return zoneType;
      }

      /// <summary>
      /// Reverse of the overload above. Only the six managed types have cases; any other value
      /// becomes ZONE_TEXT.
      /// </summary>
      static tagZONETYPE Convert(OcrZoneType zoneType)
      {
         tagZONETYPE type;

         switch (zoneType)
         {
            case OcrZoneType.Image:
               type = tagZONETYPE.ZONE_PHOTO;
               break;

            case OcrZoneType.Graphic:
               type = tagZONETYPE.ZONE_GRAPHICS;
               break;

            case OcrZoneType.AutomaticBarcode:
               type = tagZONETYPE.ZONE_BARCODE2;
               break;

            case OcrZoneType.UserDefinedBarcode:
               type = tagZONETYPE.ZONE_BARCODE3;
               break;

            case OcrZoneType.ExistingBarcode:
               type = tagZONETYPE.ZONE_BARCODE4;
               break;

            case OcrZoneType.Text:
            default:
               type = tagZONETYPE.ZONE_TEXT;
               break;
         }

         return type;
      }

      /// <summary>
      /// Maps native recognition modules one to one onto managed ones. RM_DEFAULT and unknown
      /// values become Default, which UpdateZoneMembers may then refine to PreformattedForm.
      /// </summary>
      static OcrZoneRecognitionModule Convert(tagRECOGNITIONMODULE rm)
      {
         OcrZoneRecognitionModule recognitionModule;

         switch (rm)
         {
            case tagRECOGNITIONMODULE.RM_NOOCR:
               recognitionModule = OcrZoneRecognitionModule.NoOcr;
               break;

            case tagRECOGNITIONMODULE.RM_CHARACTER_BASED_LANGUAGE:
               recognitionModule = OcrZoneRecognitionModule.CharacterBasedLanguage;
               break;

            case tagRECOGNITIONMODULE.RM_ADVANTAGE:
               recognitionModule = OcrZoneRecognitionModule.Advantage;
               break;

            case tagRECOGNITIONMODULE.RM_OMR:
               recognitionModule = OcrZoneRecognitionModule.Omr;
               break;

            case tagRECOGNITIONMODULE.RM_OMR_USER_DEFINDED_MARKS:
               recognitionModule = OcrZoneRecognitionModule.OmrUserDefinded;
               break;

            case tagRECOGNITIONMODULE.RM_OMR_IMAGE_BW:
               recognitionModule = OcrZoneRecognitionModule.OmrImageBW;
               break;

            case tagRECOGNITIONMODULE.RM_OMR_IMAGE_GRAY:
               recognitionModule = OcrZoneRecognitionModule.OmrImageGray;
               break;

            case tagRECOGNITIONMODULE.RM_OMR_IMAGE_COLOR:
               recognitionModule = OcrZoneRecognitionModule.OmrImageColor;
               break;

            case tagRECOGNITIONMODULE.RM_ICR:
               recognitionModule = OcrZoneRecognitionModule.ICR;
               break;

            case tagRECOGNITIONMODULE.RM_OMR_ONLY:
               recognitionModule = OcrZoneRecognitionModule.OmrOnly;
               break;

            case tagRECOGNITIONMODULE.RM_DEFAULT:
            default:
               recognitionModule = OcrZoneRecognitionModule.Default;
               break;
         }

         return recognitionModule;
      }

      /// <summary>
      /// Reverse mapping. PreformattedForm has no native value of its own and is sent as
      /// RM_DEFAULT, so only the wFlags bit read by UpdateZoneMembers lets it be recovered.
      /// </summary>
      static tagRECOGNITIONMODULE Convert(OcrZoneRecognitionModule recognitionModule)
      {
         tagRECOGNITIONMODULE rm;

         switch (recognitionModule)
         {
            case OcrZoneRecognitionModule.NoOcr:
               rm = tagRECOGNITIONMODULE.RM_NOOCR;
               break;

            case OcrZoneRecognitionModule.CharacterBasedLanguage:
               rm = tagRECOGNITIONMODULE.RM_CHARACTER_BASED_LANGUAGE;
               break;

            case OcrZoneRecognitionModule.Advantage:
               rm = tagRECOGNITIONMODULE.RM_ADVANTAGE;
               break;

            case OcrZoneRecognitionModule.PreformattedForm:
               rm = tagRECOGNITIONMODULE.RM_DEFAULT;
               break;

            case OcrZoneRecognitionModule.Omr:
               rm = tagRECOGNITIONMODULE.RM_OMR;
               break;

            case OcrZoneRecognitionModule.OmrUserDefinded:
               rm = tagRECOGNITIONMODULE.RM_OMR_USER_DEFINDED_MARKS;
               break;

            case OcrZoneRecognitionModule.OmrImageBW:
               rm = tagRECOGNITIONMODULE.RM_OMR_IMAGE_BW;
               break;

            case OcrZoneRecognitionModule.OmrImageGray:
               rm = tagRECOGNITIONMODULE.RM_OMR_IMAGE_GRAY;
               break;

            case OcrZoneRecognitionModule.OmrImageColor:
               rm = tagRECOGNITIONMODULE.RM_OMR_IMAGE_COLOR;
               break;

            case OcrZoneRecognitionModule.ICR:
               rm = tagRECOGNITIONMODULE.RM_ICR;
               break;

            case OcrZoneRecognitionModule.OmrOnly:
               rm = tagRECOGNITIONMODULE.RM_OMR_ONLY;
               break;

            case OcrZoneRecognitionModule.Default:
            default:
               rm = tagRECOGNITIONMODULE.RM_DEFAULT;
               break;
         }

         return rm;
      }

      /// <summary>
      /// Maps native fill methods to managed ones. FM_BY_REMOVING_LINES and FM_X64 both read as
      /// Omr, and FM_NOFILL reads as OmrOnly. RemoveLines is never produced here; UpdateZoneMembers
      /// recovers it from wFlags.
      /// </summary>
      public static OcrZoneFillMethod Convert(tagFILLINGMETHOD fm)
      {
         OcrZoneFillMethod fillMethod;

         switch (fm)
         {
            case tagFILLINGMETHOD.FM_BY_SP_ZONE:
               fillMethod = OcrZoneFillMethod.NoRemoveLines;
               break;

            case tagFILLINGMETHOD.FM_BY_REMOVING_LINES:
               fillMethod = OcrZoneFillMethod.Omr;
               break;

            case tagFILLINGMETHOD.FM_OCR_OMR:
               fillMethod = OcrZoneFillMethod.OcrOmr;
               break;

            case tagFILLINGMETHOD.FM_MULTI_PASSES1:
               fillMethod = OcrZoneFillMethod.MultiPasses1;
               break;

            case tagFILLINGMETHOD.FM_MULTI_PASSES2:
               fillMethod = OcrZoneFillMethod.MultiPasses2;
               break;

            case tagFILLINGMETHOD.FM_MULTI_PASSES3:
               fillMethod = OcrZoneFillMethod.MultiPasses3;
               break;

            case tagFILLINGMETHOD.FM_MULTI_PASSES4:
               fillMethod = OcrZoneFillMethod.MultiPasses4;
               break;

            case tagFILLINGMETHOD.FM_RECOGNIZE_AS_BARCODE:
               fillMethod = OcrZoneFillMethod.RecognizeAsBarcode;
               break;

            case tagFILLINGMETHOD.FM_MULTI_PASSES5:
               fillMethod = OcrZoneFillMethod.MultiPasses5;
               break;

            case tagFILLINGMETHOD.FM_MULTI_PASSES6:
               fillMethod = OcrZoneFillMethod.MultiPasses6;
               break;

            case tagFILLINGMETHOD.FM_X64:
               fillMethod = OcrZoneFillMethod.Omr;
               break;

            case tagFILLINGMETHOD.FM_NOFILL:
               fillMethod = OcrZoneFillMethod.OmrOnly;
               break;

            case tagFILLINGMETHOD.FM_DEFAULT:
            default:
               fillMethod = OcrZoneFillMethod.Default;
               break;
         }

         return fillMethod;
      }

      /// <summary>
      /// Reverse mapping. RemoveLines and Omr both become FM_BY_REMOVING_LINES, so that managed
      /// choice does not survive a round trip through this pair alone.
      /// </summary>
      static tagFILLINGMETHOD Convert(OcrZoneFillMethod fillMethod)
      {
         tagFILLINGMETHOD fm;

         switch (fillMethod)
         {
            case OcrZoneFillMethod.NoRemoveLines:
               fm = tagFILLINGMETHOD.FM_BY_SP_ZONE;
               break;

            case OcrZoneFillMethod.RemoveLines:
               fm = tagFILLINGMETHOD.FM_BY_REMOVING_LINES;
               break;

            case OcrZoneFillMethod.OcrOmr:
               fm = tagFILLINGMETHOD.FM_OCR_OMR;
               break;

            case OcrZoneFillMethod.MultiPasses1:
               fm = tagFILLINGMETHOD.FM_MULTI_PASSES1;
               break;

            case OcrZoneFillMethod.MultiPasses2:
               fm = tagFILLINGMETHOD.FM_MULTI_PASSES2;
               break;

            case OcrZoneFillMethod.MultiPasses3:
               fm = tagFILLINGMETHOD.FM_MULTI_PASSES3;
               break;

            case OcrZoneFillMethod.MultiPasses4:
               fm = tagFILLINGMETHOD.FM_MULTI_PASSES4;
               break;

            case OcrZoneFillMethod.RecognizeAsBarcode:
               fm = tagFILLINGMETHOD.FM_RECOGNIZE_AS_BARCODE;
               break;

            case OcrZoneFillMethod.MultiPasses5:
               fm = tagFILLINGMETHOD.FM_MULTI_PASSES5;
               break;

            case OcrZoneFillMethod.MultiPasses6:
               fm = tagFILLINGMETHOD.FM_MULTI_PASSES6;
               break;

            case OcrZoneFillMethod.Omr:
               fm = tagFILLINGMETHOD.FM_BY_REMOVING_LINES;
               break;

            case OcrZoneFillMethod.OmrOnly:
               fm = tagFILLINGMETHOD.FM_NOFILL;
               break;

            case OcrZoneFillMethod.Default:
            default:
               fm = tagFILLINGMETHOD.FM_DEFAULT;
               break;
         }

         return fm;
      }

      /// <summary>
      /// Tells whether a native control word already matches the given options and notes. It
      /// encodes them with the same packing as Convert and compares whole words.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      static bool Compare(uint chk_control, OcrZoneRecognitionOptions recognitionOptions, OcrZoneAfterRecognitionNotes afterRecognitionNotes)
      {
         // The encoded value never has bits 0x8 or 0x80000, so those bits are cleared from the
         // native word before comparing. Example: native 0x20088 against CheckDictionary with
         // ConvertAllTextToUpper becomes 0x20080 and matches.
         uint newValue = Convert(recognitionOptions, afterRecognitionNotes);

         // We only compare condition because we filter the input
         chk_control &= unchecked(~(0x00000008u));
         chk_control &= unchecked(~(0x00080000u));

         return newValue == chk_control ? true : false;
      }

      /// <summary>
      /// Compares the native section name with a managed one by exact ordinal match. An empty
      /// native buffer and a null or empty managed name count as equal. An empty buffer against a
      /// non-empty name gives false, and so does a non-empty buffer against null.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      static bool Compare(sbyte* chk_sect, string userDictionarySectionName)
      {
         string sectionName = null;
         if (*chk_sect == 0 && string.IsNullOrEmpty(userDictionarySectionName))
            return true;

         IntPtr ptr = new IntPtr(chk_sect);
         sectionName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);

         return string.Compare(sectionName, userDictionarySectionName, StringComparison.Ordinal) == 0 ? true : false ;
      }

      /// <summary>
      /// Points the zone's Extra1 at the native word-check callback only when quick spell checking
      /// is enabled; otherwise Extra1 keeps whatever value it had.
      /// </summary>
      public static void SetCheckWordCallback(OcrEngine engine, tagZONE* z)
      {
         OcrSpellCheckManager spellCheckManager = engine.SpellCheckManager as OcrSpellCheckManager;
         if (spellCheckManager.IsEnabledQuick)
            z->Extra1 = Module1.CheckWordCallbackPtr;
      }
   }
}
