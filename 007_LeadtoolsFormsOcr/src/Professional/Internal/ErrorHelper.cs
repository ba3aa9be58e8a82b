/*
 * Turns a numeric status code from the OCR engine into a readable English message through one
 * large switch, so callers can show or log something better than a bare number. The codes come in
 * groups by subsystem: file handling, memory and code pages, engine and modules, image files,
 * image processing, pages and zones, recognition modules, spelling, converters, RCD documents and
 * settings. Most entries are negative and report failures. Zero and a scattered set of positive
 * values report success, warnings or end-of-list conditions. The class holds no state, so calls
 * need no setup or ordering.
 */
using System;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
  /// <summary>
  /// Static holder for the lookup; it has no fields, so concurrent calls share nothing and each
  /// result depends only on its argument.
  /// </summary>
  internal static class ErrorHelper
  {
    /// <summary>
    /// Returns the message for the given code by exact match, and any value without a case gets the
    /// fallback text from the default branch. It never returns null and does not throw, so callers
    /// can put the result straight into an exception or a log line. The parameter is a long, but
    /// every listed value fits in 32 bits, so a code cast from an int matches the same case.
    /// </summary>
    public static string GetString(long code)
    {
      // C# requires every case label in a switch to be a distinct constant, so adding a code that
      // is already listed fails to compile. The int literals below widen to long for the
      // comparison.
      switch (code)
      {
        // Zero is the one code whose text says the operation succeeded. Several positive codes
        // further down are also not failures, so a caller cannot treat every non-zero value as an
        // error.
        case 0: return "Successful operation: no error.";

        // File-handling group: 29 consecutive values that rise by one from -2147172095 to
        // -2147172067. For example, passing -2147172092 falls through to the fourth case and
        // returns "File not found."
        case -2147172095: return "File operation internal error.";
        case -2147172094: return "File handling syntax error.";
        case -2147172093: return "File open error.";
        case -2147172092: return "File not found.";
        case -2147172091: return "File read error.";
        case -2147172090: return "File write error.";
        case -2147172089: return "File access denied.";
        case -2147172088: return "File removal error.";
        case -2147172087: return "File creation error.";
        case -2147172086: return "File seek error.";
        case -2147172085: return "Out of memory during file I/O.";
        case -2147172084: return "Disk full.";
        case -2147172083: return "File I/O error.";
        case -2147172082: return "Sharing violation.";
        case -2147172081: return "File already exists";
        case -2147172080: return "Invalid flag specified in a function call";
        case -2147172079: return "Invalid parameter specified in a function call";
        case -2147172078: return "File locking error";
        case -2147172077: return "Directory is not empty";
        case -2147172076: return "Invalid handle specified in a function call";
        case -2147172075: return "File size limit error.";
        case -2147172074: return "Mutex is not available";
        case -2147172073: return "Mutex cannot be created";
        case -2147172072: return "Mutex cannot be released";
        case -2147172071: return "File system initialization error.";
        case -2147172070: return "File Manager's module quit error";
        case -2147172069: return "Function call not implemented yet";
        case -2147172068: return "Invalid pointer specified in a function call";
        case -2147172067: return "The specified flag combination is not supported";

        // Memory and code page codes; here positive values sit among negative ones, and their
        // texts describe status, not failure. 312067 marks the end of the code page list, and
        // 312073 reports more than one matching language, where its neighbour -2147171574 reports
        // none.
        case 311582: return "Internal use only";
        case -2147171839: return "Not enough memory for this memory operation.";
        case -2147171838: return "Invalid pointer to a memory object.";
        case -2147171583: return "Illegal internal code as a parameter.";
        case -2147171582: return "Set parameter is not acceptable (e.g. size mismatch.)";
        case 312067: return "End of list of available Code Pages.";
        case -2147171580: return "Error while loading the Code Page Definition file (RECOGN.SET).";
        case -2147171579: return "Length of exported code exceeds buffer size.";
        case -2147171578: return "Character conversion is not available for the given character.";
        case -2147171577: return "Conflict: The selected Code Page does not support some characters in the selected languages: there is no exact code in the Code Page for them.";
        case -2147171576: return "Character Set and Code Pages module initialization error.";
        case 312073: return "There are more than one matching languages.";
        case -2147171574: return "There are no matching languages.";
        // Engine lifecycle, licensing and module-loading codes. Callers that must tell an abort
        // (-2147171323) from a termination that keeps recognized text (-2147171322) need to
        // compare the code itself, because only the message text carries the difference.
        case -2147171327: return "Inconsistent Engine configuration.";
        case -2147171326: return "Engine initialization error: or no appropriate license.";
        case -2147171325: return "Engine termination error.";
        case 312324: return "Module initialization warning.";
        case -2147171323: return "Application has aborted the current process.";
        case -2147171322: return "Application has terminated the current recognition process. Recognized text is kept.";
        case -2147171321: return "Module not present.";
        case -2147171320: return "OS could not load a module.";
        case -2147171319: return "Missing entry in a module.";
        case -2147171318: return "Invalid module.";
        case -2147171317: return "Module initialization error.";
        case -2147171316: return "The requested function is unavailable: or there is no appropriate license.";
        case -2147171315: return "General error in the Engine.";
        case -2147171314: return "General Protection Fault in the Engine.";
        case -2147171313: return "Unsupported operating system.";
        case -2147171312: return "Syntax error in the specified Engine Settings file.";
        case -2147171311: return "Invalid setting.";
        case -2147171310: return "Hardlock not found or hardlock service has not been started.";
        case -2147171309: return "Invalid license or Engine Licence file not found.";
        case -2147171308: return "Invalid parameters.";
        case -2147171307: return "Engine is busy.";
        case -2147171306: return "Evaluation date of the Engine has expired.";
        case -2147171305: return "Recognition process TimeOut.";
        case -2147171304: return "Format error in the actual file.";
        // The message is returned exactly as written, including its trailing space. This also
        // holds for the entries at -2147170795, 312851 and 312852.
        case -2147171303: return "Current session is invalid. ";
        case -2147171302: return "Non-implemented feature.";

        // Image file input/output group. The positive codes 312851, 312852, 312854 and 312855
        // carry problem or notice texts, while the negative codes around them are errors.
        case -2147170815: return "Image file read error.";
        case -2147170814: return "Image file write error.";
        case -2147170813: return "Image file I/O module initialization error";
        case -2147170812: return "Image file open error.";
        case -2147170811: return "Image file close error.";
        case -2147170810: return "Image file create error.";
        case -2147170809: return "Out of memory during image file I/O.";
        case -2147170808: return "Not supported image file format or image file type.";
        case -2147170807: return "Required TIFF basic tag is missing.";
        case -2147170806: return "Error in image compression.";
        case -2147170805: return "Unknown image format.";
        case -2147170804: return "Non-existent page number.";
        case -2147170803: return "File format error.";
        case -2147170802: return "Color PCX file is not supported.";
        case -2147170801: return "Temporary file handling error.";
        case -2147170800: return "Appending not allowed.";
        case -2147170799: return "Writing into a non-empty file without IMF append mode specified.";
        case -2147170798: return "Microsoft Fax viewer missing or not installed.";
        case 312851: return "Password protected file ";
        case 312852: return "The file belonging to this handle does not exist any longer ";
        case -2147170795: return "In case of PDF saving the append flag must be true ";
        case 312854: return "Image file read problem.";
        case 312855: return "Problem in image compression.";

        // Image processing group. The same "Internal use only" text is used for -2147170559 and
        // -2147170551 and for codes in other groups, so that text alone does not identify which
        // code was raised.
        case -2147170559: return "Internal use only";
        case -2147170558: return "Not enough memory during image processing.";
        case -2147170557: return "Invalid rectangle dimensions.";
        case -2147170556: return "Non-supported resolution.";
        case -2147170555: return "Image not found.";
        case -2147170554: return "Cannot process compressed image.";
        case -2147170553: return "Invalid bitmap address.";
        case -2147170552: return "Unsupported BitsPerPixel value.";
        case -2147170551: return "Internal use only";
        case -2147170550: return "Invalid image handle.";
        case -2147170549: return "Buffer overflow during processing the image.";
        case -2147170548: return "Image operation denied.";
        case 313101: return "No more lines in defined image area.";
        case -2147170546: return "Non-supported image size.";
        case -2147170545: return "Operation not supported on this image.";
        case -2147170544: return "Invalid zone operation.";
        // 313105 returns the same text as -2147170556. Messages are not unique, so a code cannot
        // be recovered from its text.
        case 313105: return "Non-supported resolution.";
        case 313106: return "One or more anchor zones were not found.";
        case -2147170541: return "Neither of the anchor zones were found.";

        // Page, engine manager and zone-list codes. They fall into two number ranges, one for
        // pages and one for the engine manager and zones, which shows that each group does not own
        // just one contiguous block.
        case -2147170303: return "Page not found.";
        case -2147170302: return "Page handle not found.";
        case -2147170047: return "Engine manager module error.";
        case 313602: return "No recognized text available: either because the zone is empty or the required recognition module has not been initialized properly.";
        case 313603: return "No selected recognition module.";
        case -2147170044: return "No zone in the zone list.";
        case 313605: return "Internal use only";
        case -2147170042: return "Invalid zone index.";
        case -2147170041: return "Internal use only";
        case -2147170040: return "Internal use only";
        case -2147170039: return "Invalid zone coordinates.";
        case -2147170038: return "Invalid zone shape (not rectangular).";
        case 313611: return "Color image was downsampled.";
        // 313612 repeats the text of -2147170039, and only the sign and value separate the two.
        case 313612: return "Invalid zone coordinates.";
        case 313613: return "Zone can not have a field name defined.";

        // Recognition module codes, where the numbering has gaps. For example, nothing is listed
        // between -2147169783 and -2147169279, so a value such as -2147169782 gets the default
        // "Unknown error."
        case -2147169791: return "MOR recognition module initialization error.";
        case -2147169790: return "DOS error during recognition.";
        case -2147169789: return "Knowledge base file for MOR recognition module not found (RECOGN.BCT).";
        case -2147169788: return "Knowledge base file for MOR recognition module corrupted (RECOGN.BCT).";
        case -2147169787: return "Incorrect knowledge base file version (RECOGN.BCT).";
        case -2147169786: return "Image size too large.";
        case -2147169785: return "File corrupted.";
        case -2147169784: return "Internal error in the MOR recognition module.";
        case -2147169783: return "General Protection Fault in the MOR recognition module.";
        case -2147169279: return "Dot-matrix recognition error.";
        case -2147169023: return "Checkmark recognition error.";
        case -2147168767: return "Knowledge base file for HNR module corrupted.";
        case 314882: return "Parameter is out of valid range.";

        // ICR module codes come first, then the spelling module codes starting at -2147168255.
        case -2147168511: return "ICR module internal error.";
        case -2147168510: return "Knowledge base file for ICR module not found (*.REC).";
        case -2147168509: return "Character Set is empty for the ICR module.";
        case -2147168508: return "The specified Character Set not fully supported by the ICR recognition module.";
        case -2147168507: return "ICR specfile not found.";
        case -2147168255: return "Not enough memory for the SPL module.";
        case -2147168254: return "Uninitialized spell object.";
        case -2147168253: return "Spell file open error.";
        case -2147168252: return "Spell file read error.";
        case -2147168251: return "User dictionary write error.";
        case -2147168250: return "Invalid file format (TEV.SZO).";
        case -2147168249: return "Module initialization error (e.g. ICDLLWIN.DLL).";
        case -2147168248: return "User dictionary close error.";
        case -2147168247: return "Illegal language setting.";
        case -2147168246: return "Internal spell function call with a wrong handle.";
        // 315403 signals that a listing of suggestions or items has run out, so code that loops
        // over suggestions would check for it as a normal stop, not a failure. 315410 and 315651
        // are other positive, non-fatal cases in this area.
        case 315403: return "No more suggestions/items available.";
        case -2147168244: return "Internal checking error.";
        case -2147168243: return "Item already exists in the User dictionary.";
        case -2147168242: return "Item does not exist in the User dictionary.";
        case -2147168241: return "Item is incorrect (NULL pointer: empty word: or illegal regular expression pattern).";
        case -2147168240: return "Section does not exist in the User dictionary.";
        case -2147168239: return "Regular expression syntax error.";
        case 315410: return "Section already exists in User dictionary.";
        // Initialization, parameter, converter and engine codes. Here 315651 says the converter
        // list has been exhausted.
        case -2147167999: return "Initialization error.";
        case -2147167998: return "Parameter error.";
        case 315651: return "No more converters available.";
        case -2147167996: return "Internal error in the Engine.";

        // RCD codes: the positive values 317953 to 317957 carry warning texts, and the errors
        // start at -2147165690 and then rise by one.
        case 317953: return "General RCD Warning.";
        case 317954: return "Lecso Object not found.";
        case 317955: return "Lecso Object not opened.";
        case 317956: return "Missing data.";
        case 317957: return "Data substitution.";
        case -2147165690: return "General RCD Error.";
        case -2147165689: return "No such Object ID.";
        case -2147165688: return "Wrong Object ID. ";
        case -2147165687: return "Wrong object type ";
        case -2147165686: return "Gerneral file operation error.";
        case -2147165685: return "File cannot be opened.";
        case -2147165684: return "File cannot be closed.";
        case -2147165683: return "File seeking error";
        case -2147165682: return "File reading error.";
        case -2147165681: return "File writing error.";
        case -2147165680: return "Wrong file format.";
        case -2147165679: return "Invalid internal parameter.";
        case -2147165678: return "Invalid internal range.";
        case -2147165677: return "Invalid function call.";
        case -2147165676: return "Conversion error.";
        case -2147165675: return "Wrong Lecso version.";
        case -2147165674: return "Image operation error.";
        case -2147165673: return "DTK function error.";
        case -2147165672: return "Lecso opened as read only.";
        case -2147165671: return "Invalid output mode.";
        case -2147165670: return "Invalid appset.";
        case -2147165669: return "Prerendering error.";
        case -2147165668: return "Access error.";
        case -2147165667: return "Feature not implemented.";
        case -2147165666: return "Text converter filter error.";
        case -2147165665: return "The function was aborted.";
        case -2147165664: return "No document in LecsoStorage.";
        case -2147165663: return "Lecso command error.";
        case -2147165662: return "Too many Excel sheets.";
        case -2147165661: return "Internal use only";
        case -2147165660: return "Internal use only";

        // The RCD fatal group starts at -2147165439 and runs upward by one through -2147165431.
        case -2147165439: return "General RCD Fatal error.";
        case -2147165438: return "RCD memory problem.";
        case -2147165437: return "Internal RCD error.";
        case -2147165436: return "Wrong file format or wrong reading or writing methods.";
        case -2147165435: return "Wrong index stream.";
        case -2147165434: return "Error in RecApi.";
        case -2147165433: return "Some attribute was not set.";
        case -2147165432: return "PDF modification restricted.";
        case -2147165431: return "Missing file (usually a DLL).";

        // These entries are out of numeric order compared with the groups above them. A switch
        // matches by value, not by position, so the order of cases has no effect on the result.
        case -2147167487: return "Matrix matching recognition module initialization error.";
        case -2147166975: return "M/TEXT recognition module initialization error.";
        case -2147166719: return "Fireworx recognition module initialization error.";
        case -2147166207: return "MNG recognition module initialization error.";
        // Settings manager group: mostly negative errors for nodes, setting types and settings
        // file content.
        case -2147165951: return "StsMan invalid node handle error.";
        case -2147165950: return "No settings in node.";
        case -2147165949: return "Improper setting type.";
        case -2147165948: return "Operation not allowed for setting or node.";
        case -2147165947: return "Invalid parameter.";
        case -2147165946: return "Settings file content invalid.";
        case -2147165945: return "Node not found.";
        // 317704 is a positive warning for a loaded settings file, set between negative codes of
        // the same group.
        case 317704: return "The loaded settings file may contain default values.";
        case -2147165943: return "The reference of a symbolic link subtree is invalid or the referenced setting does not exist yet.";
        // Any code not listed above, including values beyond the 32-bit range that the long
        // parameter allows, gets this fixed text.
        default: return "Unknown error.";
      }
    }
  }
}
