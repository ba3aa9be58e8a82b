/*
 * Holds a table of GUID strings, one per named type library, as compile-time constants that other
 * code in this assembly reads through the type name.
 */
namespace RalteRex
{
   /// <summary>
   /// Being internal, these names are visible only inside this assembly.
   /// </summary>
   internal class TypeLibraryGuids
   {
      /// <summary>
      /// Each value shares the same trailing groups and differs only in its first group, which
      /// rises in hex; a new entry should take a first group that no other entry uses. Since these
      /// are const strings, code that uses them embeds the value when compiled, and they can be
      /// used as attribute arguments.
      /// </summary>
      public const string LorraVanGuid = "01653000-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXBarcodeInteropGuid = "01653001-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string PelbeTixGuid = "01653002-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string FendeVioGuid = "01653003-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXDicomAnnotationInteropGuid = "01653004-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXDicomInteropGuid = "01653005-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXDocumentInteropGuid = "01653006-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXImageOptimizationInteropGuid = "01653007-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string AlvoRiaGuid = "01653008-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXImageProcessingCoreInteropGuid = "01653009-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXImageProcessingEffectsInteropGuid = "0165300A-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXImageProcessingSpecialEffectsInteropGuid = "0165300B-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string RalteRexGuid = "0165300C-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXMrcInteropGuid = "0165300D-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string RensaRelGuid = "0165300E-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string FensaNiaGuid = "0165300F-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXSpecialEffectsInteropGuid = "01653010-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXTwainInteropGuid = "01653011-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXWinFormsCommonDialogsColorInteropGuid = "01653013-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VelviBexGuid = "01653014-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string SytaRioGuid = "01653015-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string VALNODEXMedicalViewerInteropGuid = "01653016-B1BA-11CE-ABC6-F5B2E79D9E3F";
      public const string SelnoFenGuid = "01653017-B1BA-11CE-ABC6-F5B2E79D9E3F";

      /// <summary>
      /// Has no body; every member is a constant, so an instance holds nothing.
      /// </summary>
      public TypeLibraryGuids()
      {
      }
   }
}
