// Stand-in for the front end's VB6 COM library ixdaLor: its data classes clAusfuehrung, clBelegteTermine, clMethode, clRaum
// and clPerson, with the members their callers use (002 WartezimmerClasses); plain data holders that keep what is set.
using System;
using System.Runtime.InteropServices;

namespace ixdaLor
{
    [ComImport]
    [Guid("5feeb0b0-cc65-4ae9-8076-d810b709dd56")]
    public interface _clAusfuehrung
    {
        short ArtTabelle { get; set; }
        int AusfuehrungId { get; set; }
        int BlockIndex { get; set; }
        int Datum { get; set; }
        int Dauer { get; set; }
        string Dienstag { get; set; }
        string Donnerstag { get; set; }
        string Freitag { get; set; }
        string Mittwoch { get; set; }
        string Montag { get; set; }
        string PlanName { get; set; }
        string Samstag { get; set; }
        string Sonntag { get; set; }
        string TabellenName { get; set; }
        int ZeilenId { get; set; }
    }

    [ComImport]
    [Guid("b15d6b65-9ed2-4f72-b7fc-c2eabfd60aed")]
    [CoClass(typeof(clAusfuehrungClass))]
    public interface clAusfuehrung : _clAusfuehrung
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.clAusfuehrung")]
    public class clAusfuehrungClass : clAusfuehrung
    {
        public short ArtTabelle { get; set; }
        public int AusfuehrungId { get; set; }
        public int BlockIndex { get; set; }
        public int Datum { get; set; }
        public int Dauer { get; set; }
        public string Dienstag { get; set; }
        public string Donnerstag { get; set; }
        public string Freitag { get; set; }
        public string Mittwoch { get; set; }
        public string Montag { get; set; }
        public string PlanName { get; set; }
        public string Samstag { get; set; }
        public string Sonntag { get; set; }
        public string TabellenName { get; set; }
        public int ZeilenId { get; set; }
    }

    [ComImport]
    [Guid("ac38091d-85f0-40e0-9dd2-82bf0f5f3c90")]
    public interface _clBelegteTermine
    {
        bool Abbruch { get; set; }
        short AnfangBehandlung { get; set; }
        short Ankunft { get; set; }
        short ArztBis { get; set; }
        short ArztVon { get; set; }
        short Assi1Bis { get; set; }
        int Assi1Von { get; set; }
        short Assi2Bis { get; set; }
        int Assi2Von { get; set; }
        int AssistenzID { get; set; }
        int BelegteTermineID { get; set; }
        int Datum { get; set; }
        short EndeBehandlung { get; set; }
        int FreieTerminId { get; set; }
        int GeraeteID { get; set; }
        short GesamtBis { get; set; }
        short GesamtVon { get; set; }
        string KombMasterId { get; set; }
        int MakroJoinId { get; set; }
        int MethodeID { get; set; }
        string Notiz { get; set; }
        short PatBis { get; set; }
        int PatientenId { get; set; }
        string PatName { get; set; }
        short PatVon { get; set; }
        int PlanId { get; set; }
        int RaumID { get; set; }
        string TabellenName { get; set; }
        syvaVikKernelV310S._colBelTerminePersonal BelNewPersonal { get; set; }
        syvaVikKernelV310S.clBelTermineMaster BelNewTerminMaster { get; set; }
        clPatient Patient { get; set; }
    }

    [ComImport]
    [Guid("3ed6c0a5-f36b-4466-8a0d-85ac026acb68")]
    [CoClass(typeof(clBelegteTermineClass))]
    public interface clBelegteTermine : _clBelegteTermine
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.clBelegteTermine")]
    public class clBelegteTermineClass : clBelegteTermine
    {
        public bool Abbruch { get; set; }
        public short AnfangBehandlung { get; set; }
        public short Ankunft { get; set; }
        public short ArztBis { get; set; }
        public short ArztVon { get; set; }
        public short Assi1Bis { get; set; }
        public int Assi1Von { get; set; }
        public short Assi2Bis { get; set; }
        public int Assi2Von { get; set; }
        public int AssistenzID { get; set; }
        public int BelegteTermineID { get; set; }
        public int Datum { get; set; }
        public short EndeBehandlung { get; set; }
        public int FreieTerminId { get; set; }
        public int GeraeteID { get; set; }
        public short GesamtBis { get; set; }
        public short GesamtVon { get; set; }
        public string KombMasterId { get; set; }
        public int MakroJoinId { get; set; }
        public int MethodeID { get; set; }
        public string Notiz { get; set; }
        public short PatBis { get; set; }
        public int PatientenId { get; set; }
        public string PatName { get; set; }
        public short PatVon { get; set; }
        public int PlanId { get; set; }
        public int RaumID { get; set; }
        public string TabellenName { get; set; }
        public syvaVikKernelV310S._colBelTerminePersonal BelNewPersonal { get; set; }
        public syvaVikKernelV310S.clBelTermineMaster BelNewTerminMaster { get; set; }
        public clPatient Patient { get; set; }
    }

    [ComImport]
    [Guid("e10b6e1b-17e9-4d08-9164-0b698cdee350")]
    public interface _clMethode
    {
        short AbstandTage { get; set; }
        short Anzahl { get; set; }
        short AnzproQuartal { get; set; }
        string ArtMethode { get; set; }
        bool ArztDauer { get; set; }
        bool ArztNachbehandlung { get; set; }
        short ArztVorbereitung { get; set; }
        bool AssiDauer { get; set; }
        short AssiNachbehandlung { get; set; }
        short AssiVorbereitung { get; set; }
        int AusfuehrungPointer { get; set; }
        short Dauer { get; set; }
        int Farbe { get; set; }
        bool geloescht { get; set; }
        short GesamtDauer { get; set; }
        int giltab { get; set; }
        int giltbis { get; set; }
        bool HausBesuch { get; set; }
        short KombiAbstand { get; set; }
        bool KombiMaster { get; set; }
        short KombiRang { get; set; }
        string Kuerzel { get; set; }
        int MaxAbstand { get; set; }
        int MethodenId { get; set; }
        int MinAbstand { get; set; }
        short Nachbehandlung { get; set; }
        object Name { get; set; }
        string Notiz { get; set; }
        bool PatDauer { get; set; }
        bool PatNachbehandlung { get; set; }
        bool PatVorbereitung { get; set; }
        int PraxAnzQuartal { get; set; }
        int PraxAnzTag { get; set; }
        bool SerienAbstandFix { get; set; }
        bool SerienTermin { get; set; }
        string TabellenName { get; set; }
        short Vorbereitung { get; set; }
        int wievielte { get; set; }
        clAusfuehrung Ausfuehrung { get; set; }
    }

    [ComImport]
    [Guid("d6dc2f01-5447-4a00-8036-6ba0edf59b39")]
    [CoClass(typeof(clMethodeClass))]
    public interface clMethode : _clMethode
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.clMethode")]
    public class clMethodeClass : clMethode
    {
        public short AbstandTage { get; set; }
        public short Anzahl { get; set; }
        public short AnzproQuartal { get; set; }
        public string ArtMethode { get; set; }
        public bool ArztDauer { get; set; }
        public bool ArztNachbehandlung { get; set; }
        public short ArztVorbereitung { get; set; }
        public bool AssiDauer { get; set; }
        public short AssiNachbehandlung { get; set; }
        public short AssiVorbereitung { get; set; }
        public int AusfuehrungPointer { get; set; }
        public short Dauer { get; set; }
        public int Farbe { get; set; }
        public bool geloescht { get; set; }
        public short GesamtDauer { get; set; }
        public int giltab { get; set; }
        public int giltbis { get; set; }
        public bool HausBesuch { get; set; }
        public short KombiAbstand { get; set; }
        public bool KombiMaster { get; set; }
        public short KombiRang { get; set; }
        public string Kuerzel { get; set; }
        public int MaxAbstand { get; set; }
        public int MethodenId { get; set; }
        public int MinAbstand { get; set; }
        public short Nachbehandlung { get; set; }
        public object Name { get; set; }
        public string Notiz { get; set; }
        public bool PatDauer { get; set; }
        public bool PatNachbehandlung { get; set; }
        public bool PatVorbereitung { get; set; }
        public int PraxAnzQuartal { get; set; }
        public int PraxAnzTag { get; set; }
        public bool SerienAbstandFix { get; set; }
        public bool SerienTermin { get; set; }
        public string TabellenName { get; set; }
        public short Vorbereitung { get; set; }
        public int wievielte { get; set; }
        public clAusfuehrung Ausfuehrung { get; set; }
    }

    [ComImport]
    [Guid("d677bba4-7f7c-4832-aa8b-11a515fb634d")]
    public interface _clRaum
    {
        int AusfuehrungPointer { get; set; }
        bool geloescht { get; set; }
        int giltab { get; set; }
        int giltbis { get; set; }
        string Kurzbezeichnung { get; set; }
        object Name { get; set; }
        int RaumID { get; set; }
        string Reserve { get; set; }
        string TabellenName { get; set; }
        clAusfuehrung Ausfuehrung { get; set; }
    }

    [ComImport]
    [Guid("4c93fcad-c398-4fe6-86af-b016aa286b6d")]
    [CoClass(typeof(clRaumClass))]
    public interface clRaum : _clRaum
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.clRaum")]
    public class clRaumClass : clRaum
    {
        public int AusfuehrungPointer { get; set; }
        public bool geloescht { get; set; }
        public int giltab { get; set; }
        public int giltbis { get; set; }
        public string Kurzbezeichnung { get; set; }
        public object Name { get; set; }
        public int RaumID { get; set; }
        public string Reserve { get; set; }
        public string TabellenName { get; set; }
        public clAusfuehrung Ausfuehrung { get; set; }
    }

    [ComImport]
    [Guid("7cea6252-c458-41d5-88ec-31e5e27414c4")]
    public interface _clPerson
    {
        bool AnlageMVZPatient { get; set; }
        bool AnlagePraxisPatient { get; set; }
        int AusfuehrungPointer { get; set; }
        bool Berichtswesen { get; set; }
        string Beruf { get; set; }
        string email { get; set; }
        int GeburtsDatum { get; set; }
        bool geloescht { get; set; }
        int giltab { get; set; }
        int giltbis { get; set; }
        string Handy { get; set; }
        string Kennwort { get; set; }
        string KurzText { get; set; }
        DateTime LastLogin { get; set; }
        DateTime LastLogout { get; set; }
        string LoginName { get; set; }
        string MVZIdent { get; set; }
        bool MVZSuperUser { get; set; }
        bool NameIstFirma { get; set; }
        bool NurVerWaltung { get; set; }
        int OrtId { get; set; }
        bool PersonalAusnahmen { get; set; }
        int PersonenId { get; set; }
        string PersonenName { get; set; }
        bool Restore { get; set; }
        int StartPraxis { get; set; }
        bool Statistik { get; set; }
        string Strasse { get; set; }
        bool SuperUser { get; set; }
        string TabellenName { get; set; }
        string Telefon { get; set; }
        int TerminVergabe { get; set; }
        string Titel { get; set; }
        string Vorname { get; set; }
        bool Wizard { get; set; }
        clAusfuehrung Ausfuehrung { get; set; }
        clOrt WohnOrt { get; set; }
    }

    [ComImport]
    [Guid("a4dced00-29a7-47f1-b1c8-caffaf08bea0")]
    [CoClass(typeof(clPersonClass))]
    public interface clPerson : _clPerson
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.clPerson")]
    public class clPersonClass : clPerson
    {
        public bool AnlageMVZPatient { get; set; }
        public bool AnlagePraxisPatient { get; set; }
        public int AusfuehrungPointer { get; set; }
        public bool Berichtswesen { get; set; }
        public string Beruf { get; set; }
        public string email { get; set; }
        public int GeburtsDatum { get; set; }
        public bool geloescht { get; set; }
        public int giltab { get; set; }
        public int giltbis { get; set; }
        public string Handy { get; set; }
        public string Kennwort { get; set; }
        public string KurzText { get; set; }
        public DateTime LastLogin { get; set; }
        public DateTime LastLogout { get; set; }
        public string LoginName { get; set; }
        public string MVZIdent { get; set; }
        public bool MVZSuperUser { get; set; }
        public bool NameIstFirma { get; set; }
        public bool NurVerWaltung { get; set; }
        public int OrtId { get; set; }
        public bool PersonalAusnahmen { get; set; }
        public int PersonenId { get; set; }
        public string PersonenName { get; set; }
        public bool Restore { get; set; }
        public int StartPraxis { get; set; }
        public bool Statistik { get; set; }
        public string Strasse { get; set; }
        public bool SuperUser { get; set; }
        public string TabellenName { get; set; }
        public string Telefon { get; set; }
        public int TerminVergabe { get; set; }
        public string Titel { get; set; }
        public string Vorname { get; set; }
        public bool Wizard { get; set; }
        public clAusfuehrung Ausfuehrung { get; set; }
        public clOrt WohnOrt { get; set; }
    }
}
