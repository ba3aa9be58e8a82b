// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/SqlAbfrage.cs (left out of 030's build), completed here.
#pragma warning disable CS1591

using System.Runtime.InteropServices;

namespace dalvoTo
{
  /// <summary>
  /// Members are declared out of numeric order, for example alle is 5. The component reads the
  /// numbers, so keep each value fixed when adding members.
  /// </summary>
  [Guid("2A0BFC61-5D59-4F15-9E4F-76BFD8DBAA50")]
  public enum SqlAbfrage
  {
    /// Alles plus ID
    alle = 5,
    /// nur ortsabhängig
    abName = 1,
    /// identische ID
    ID_istgleich = 2,
    /// nur ortsabh + unvollständige Eingabe
    EinNameMit = 3,
    /// Pat aus StammDatei wird direkt genommen
    StammName = 4,
    /// <summary>
    /// Zero is also the default of an unset SqlAbfrage field.
    /// </summary>
    keine = 0,
    StammGebdat = 6,
    StammId = 7,
    StammPLZ = 8,
    GeraetID = 9,
    RaumID = 10,
    mMethodenID = 11,
    RaumGeraetId = 12,
    PersonenId = 13,
    MethGeraId = 14,
    MethPersId = 15,
    Datum = 16,
    PlanID = 17,
    PlanundMethode = 18,
    ArtAusnahme = 19,
    PlanMakroJoin = 20,
    FreieTGarbagePersonen = 21,
    FreieTGarbageRaum = 22,
    AlleMethPersID = 23,
    GeraMethId = 24,
    MakroJoinId = 25,
    PlanAlleDatumRange = 26,
    PersonenAlleDatumRange = 27,
    RaeumeAlleDatumRange = 28,
    PlzGleich = 29,
    PlzAbName = 30,
    PatientenId = 31,
    PlanMethodenDatumUhrzeitPers = 32,
    /// Personen, die {ab DatumDieBestehenMüssen} existieren müssen
    AbDatum = 33,
    ExterneId = 34,
    /// Zählt Pläne in MethodenPerson, die genau auf die gegebenen Werte passen
    CountPlanMeth = 35,
    Delete = 36,
    FreieNeuID = 37,
    DatumRange = 38,
    MakroIdDatumRange = 39,
    DeleteMakroDatumRange = 40,
    MethAssiId = 41,
    PatientMethodeVonBis = 42,
    /// ab einem Datum gültig
    KombiMasterAbDatum = 43,
    /// <summary>
    /// Values 58 to 100 are unused. The next block starts at 101.
    /// </summary>
    Basis = 44,
    Rechner = 45,
    User = 46,
    VerbundeneRechner = 47,
    FreieTGarbageAssi = 48,
    PatIdUrsache = 49,
    PatientenGebNameVorEqGr = 50,
    DatumNurManuell = 51,
    Geloeschte = 52,
    Statistik = 53,
    Recall = 54,
    PlanIdVergabeDatum = 55,
    PatientNameVorNameLike = 56,
    PatientenIdAlleTermine = 57,
    /// <summary>
    /// Values 101 to 103 equal the same-named members of ArtTabelle.
    /// </summary>
    Feiertag = 101,
    Ferien = 102,
    AndereAusnahmen = 103,
  }
}
