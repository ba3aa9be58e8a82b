// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/ArtTabelle.cs (left out of 030's build), completed here.
#pragma warning disable CS1591

using System.Runtime.InteropServices;

namespace dalvoTo
{
  /// <summary>
  /// These values cross COM as integers, so each number must match the component's enum. The
  /// </summary>
  [Guid("D4A98524-6BE6-4947-83A8-80DBD689F013")]
  public enum ArtTabelle
  {
    Person = 1,
    Methode = 2,
    Raum = 3,
    PlanMethode = 4,
    Geraete = 5,
    Praxis = 6,
    MethodenPerson = 7,
    methodenGeraet = 8,
    RaumGeraet = 9,
    MakroJoin = 10, // 0x0000000A
    Plan = 11, // 0x0000000B
    Ausfuhrung = 12, // 0x0000000C
    Ort = 13, // 0x0000000D
    Patient = 14, // 0x0000000E
    PlanAlleMethoden = 15, // 0x0000000F
    FreieTermine = 16, // 0x00000010
    BelegteTermine = 17, // 0x00000011
    Umzulegende = 18, // 0x00000012
    FreieNeu = 19, // 0x00000013
    FreieGesperrt = 20, // 0x00000014
    Praxisneu = 21, // 0x00000015
    MethodenAssi = 22, // 0x00000016
    MakroJoin2 = 23, // 0x00000017
    KombiMethoden = 24, // 0x00000018
    BundesLand = 25, // 0x00000019
    PatLock = 26, // 0x0000001A
    SystemInfo = 27, // 0x0000001B
    /// <summary>
    /// There is no member with value 28; numbering jumps from 27 to 29.
    /// </summary>
    MakroJoinNeu = 29, // 0x0000001D
    BelegteTermineNeu = 30, // 0x0000001E
    SchichtMethode = 31, // 0x0000001F
    SchichtPersonMethode = 32, // 0x00000020
    SchichtKombi = 33, // 0x00000021
    SchichtDialyse = 34, // 0x00000022
    SchichtDialysePerson = 35, // 0x00000023
    SchichtPersonIndividuell = 36, // 0x00000024
    /// <summary>
    /// Values 37 to 39 are not assigned.
    /// </summary>
    SchichtSchema = 40, // 0x00000028
    LaufZettel = 41, // 0x00000029
    UnterPunkt = 42, // 0x0000002A
    /// <summary>
    /// Values 101 to 103 are the same numbers and names as in SqlAbfrage.
    /// </summary>
    Feiertag = 101, // 0x00000065
    Ferien = 102, // 0x00000066
    AndereAusnahmen = 103, // 0x00000067
    /// <summary>
    /// Used as a catch-all; it sits far above every other value.
    /// </summary>
    unknown = 9999, // 0x0000270F
  }
}
