/*
 * Turns kernel records from the ixdaLor and syvaVikKernelV310S types into implementations of the
 * settings-model interfaces, copying the source values in each constructor. Several constructors
 * build nested wrappers. A booked appointment pulls in its personnel list, master record and
 * patient, and the patient pulls in its place and optional treating person. Methods, persons and
 * rooms each pull in their execution record. Of the four collection classes with an empty
 * constructor, each leaves its list or dictionary null for the caller to fill, and only the
 * personnel collection's kernel constructor fills its list itself. WartebereicheMapper loads
 * waiting rooms and room links over HTTP in Init and afterwards answers from that cached map
 * whether a room belongs to a waiting area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using de.syriRia.Settings;
using SettingsModelClasses = de.syriRia.Settings.ModelClasses;
using de.syriRia.Settings.Wartezimmer_Models;


namespace de.syriria.VB.WartezimmerClasses
{
    /// <summary>
    /// Copies one execution record from ixdaLor.clAusfuehrung into the settings model. The
    /// source is read without a null check, so a null argument throws NullReferenceException.
    /// Values are copied as they are, with no range or date checks.
    /// </summary>
    class clVbAusfuehrungModel : SettingsModelClasses.IclAusfuehrungModel
    {
        public clVbAusfuehrungModel(ixdaLor.clAusfuehrung ausfuehrung)
        {
            ArtTabelle = ausfuehrung.ArtTabelle;
            AusfuehrungId = ausfuehrung.AusfuehrungId;
            BlockIndex = ausfuehrung.BlockIndex;
            Datum = ausfuehrung.Datum;
            Dauer = ausfuehrung.Dauer;
            Dienstag = ausfuehrung.Dienstag;
            Donnerstag = ausfuehrung.Donnerstag;
            Freitag = ausfuehrung.Freitag;
            Mittwoch = ausfuehrung.Mittwoch;
            Montag = ausfuehrung.Montag;
            PlanName = ausfuehrung.PlanName;
            Samstag = ausfuehrung.Samstag;
            Sonntag = ausfuehrung.Sonntag;
            TabellenName = ausfuehrung.TabellenName;
            ZeilenId = ausfuehrung.ZeilenId;
        }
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
    /// <summary>
    /// Wraps one booked appointment. Most values are copied directly, but the personnel list,
    /// master record and patient become nested wrappers. NachrichtETerminal and PersonID are then
    /// derived from those wrappers instead of from belTermin, which fixes the order in which the
    /// constructor must assign its properties.
    /// </summary>
    public class clVbBelegteTermineModel : SettingsModelClasses.IclBelegteTermineModel
    {
        public clVbBelegteTermineModel(ixdaLor.clBelegteTermine belTermin)
        {
            Abbruch = belTermin.Abbruch;
            AnfangBehandlung = belTermin.AnfangBehandlung;
            Ankunft = belTermin.Ankunft;
            ArztBis = belTermin.ArztBis;
            ArztVon = belTermin.ArztVon;
            Assi1Bis = belTermin.Assi1Bis;
            Assi1Von = belTermin.Assi1Von;
            Assi2Bis = belTermin.Assi2Bis;
            Assi2Von = belTermin.Assi2Von;
            AssistenzID = belTermin.AssistenzID;
            BelegteTermineID = belTermin.BelegteTermineID;
            // Must be assigned before GetPersonenId runs further down, because that method walks
            // this.BelNewPersonal.BelNewPersonal; moving the PersonID assignment above this line
            // would throw NullReferenceException.
            BelNewPersonal = new colVbBelTerminePersonalModel(belTermin.BelNewPersonal);
            // Built before NachrichtETerminal is set, since that value is read back from this
            // wrapper rather than from belTermin.
            BelNewTerminMaster = new clVbBelTermineMasterModel(belTermin.BelNewTerminMaster);
            Datum = belTermin.Datum;
            EndeBehandlung = belTermin.EndeBehandlung;
            FreieTerminId = belTermin.FreieTerminId;
            GeraeteID = belTermin.GeraeteID;
            GesamtBis = belTermin.GesamtBis;
            GesamtVon = belTermin.GesamtVon;
            KombMasterId = belTermin.KombMasterId;
            MakroJoinId = belTermin.MakroJoinId;
            MethodeID = belTermin.MethodeID;
            // Comes from the master record's NotizETerminal, not from a field of belTermin itself;
            // a null master on the source already fails earlier, inside the
            // clVbBelTermineMasterModel constructor.
            NachrichtETerminal = BelNewTerminMaster.NotizETerminal;
            Notiz = belTermin.Notiz;
            PatBis = belTermin.PatBis;
            // No null check here: a null belTermin.Patient makes the clVbPatientModel constructor
            // throw NullReferenceException on its first read.
            Patient = new clVbPatientModel(belTermin.Patient);
            PatientenId = belTermin.PatientenId;
            PatName = belTermin.PatName;
            PatVon = belTermin.PatVon;
            // Derived rather than copied; GetPersonenId decides which personnel entry supplies the
            // id.
            PersonID = GetPersonenId();
            PlanID = belTermin.PlanId;
            RaumID = belTermin.RaumID;
            TabellenName = belTermin.TabellenName;
        }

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

        public SettingsModelClasses.IcolBelTerminePersonalModel BelNewPersonal { get; set; }

        public SettingsModelClasses.IclBelTermineMasterModel BelNewTerminMaster { get; set; }

        public int Datum { get; set; }

        public short EndeBehandlung { get; set; }

        public int FreieTerminId { get; set; }

        public int GeraeteID { get; set; }

        public short GesamtBis { get; set; }

        public short GesamtVon { get; set; }

        public string KombMasterId { get; set; }

        public int MakroJoinId { get; set; }

        public int MethodeID { get; set; }

        public string NachrichtETerminal { get; set; }

        public string Notiz { get; set; }

        public short PatBis { get; set; }

        public SettingsModelClasses.IclPatientModel Patient { get; set; }

        public int PatientenId { get; set; }

        public string PatName { get; set; }

        public short PatVon { get; set; }

        public int PersonID { get; set; }

        public int PlanID { get; set; }

        public int RaumID { get; set; }

        public string TabellenName { get; set; }

        /// <summary>
        /// Picks one person id from the personnel list, in list order. Only entries with Behandler
        /// == 1 count. Each of them overwrites the result, and the loop stops at the first one
        /// whose Art is "B". So a "B" entry wins, otherwise the last matching entry, otherwise 0.
        /// Example: entries (1,"A",5), (1,"B",7), (1,"A",9) give 5, then 7, then break, so 7.
        /// Entries (1,"A",5), (0,"B",6), (1,"C",9) give 9. An empty list gives 0.
        /// </summary>
        private int GetPersonenId()
        {
            int personenId = 0;
            // When called from the constructor, this list has just been built by the
            // colVbBelTerminePersonalModel kernel overload, so it is never null here.
            foreach( SettingsModelClasses.IclBelTerminePersonalModel pers in this.BelNewPersonal.BelNewPersonal)
            {
                // Behandler is a short, so this is a numeric test; 0, 2 or any other value skips
                // the entry entirely, even when its Art is "B".
                if( pers.Behandler == 1)
                {
                    personenId = pers.PersonId;
                    // String == compares ordinally and case-sensitively, so "b" or " B" does not
                    // end the search.
                    if ( pers.Art == "B" ) break;
                }
            }
            return personenId;
        }
    }
    /// <summary>
    /// Flat copy of a kernel master record with no nested wrappers and no null check on the
    /// argument; clVbBelegteTermineModel reads its NotizETerminal right after building it.
    /// </summary>
    public class clVbBelTermineMasterModel : SettingsModelClasses.IclBelTermineMasterModel
    {
        public clVbBelTermineMasterModel(syvaVikKernelV310S.clBelTermineMaster belTermineMaster)
        {
            Abbruch = belTermineMaster.Abbruch;
            Ankunft = belTermineMaster.Ankunft;
            ArtVergabe = belTermineMaster.ArtVergabe;
            Aufgerufen = belTermineMaster.Aufgerufen;
            AufrufModus = belTermineMaster.AufrufModus;
            BeginnBehandlung = belTermineMaster.BeginnBehandlung;
            BelegteTermineID = belTermineMaster.BelegteTermineID;
            CheckInModus = belTermineMaster.CheckInModus;
            Datum = belTermineMaster.Datum;
            DatumTerminAnlage = belTermineMaster.DatumTerminAnlage;
            EMailVersendet = belTermineMaster.EMailVersendet;
            EndeBehandlung = belTermineMaster.EndeBehandlung;
            EndePraxis = belTermineMaster.EndePraxis;
            Flag = belTermineMaster.Flag;
            geloescht = belTermineMaster.geloescht;
            GeraeteID = belTermineMaster.GeraeteID;
            GesamtBis = belTermineMaster.GesamtBis;
            GesamtVon = belTermineMaster.GesamtVon;
            MakroJoinId = belTermineMaster.MakroJoinId;
            MethodeArt = belTermineMaster.MethodeArt;
            MethodeID = belTermineMaster.MethodeID;
            MethodeLfd = belTermineMaster.MethodeLfd;
            MethodeMaster = belTermineMaster.MethodeMaster;
            Notiz = belTermineMaster.Notiz;
            NotizETerminal = belTermineMaster.NotizETerminal;
            PatArt = belTermineMaster.PatArt;
            PatBis = belTermineMaster.PatBis;
            PatientenId = belTermineMaster.PatientenId;
            PatName = belTermineMaster.PatName;
            PatNotiz = belTermineMaster.PatNotiz;
            PatVon = belTermineMaster.PatVon;
            PlanId = belTermineMaster.PlanId;
            RaumId = belTermineMaster.RaumId;
            RecallAusgefuehrt = belTermineMaster.RecallAusgefuehrt;
            SMSVersendet = belTermineMaster.SMSVersendet;
            SonderZeichen = belTermineMaster.SonderZeichen;
            StationTerminAnlage = belTermineMaster.StationTerminAnlage;
            TabellenName = belTermineMaster.TabellenName;
            UserTerminAnlage = belTermineMaster.UserTerminAnlage;
        }

        public bool Abbruch { get; set; }

        public short Ankunft { get; set; }

        public string ArtVergabe { get; set; }

        public int Aufgerufen { get; set; }

        public int AufrufModus { get; set; }

        public int BeginnBehandlung { get; set; }

        public int BelegteTermineID { get; set; }

        public int CheckInModus { get; set; }

        public int Datum { get; set; }

        public int DatumTerminAnlage { get; set; }

        public int EMailVersendet { get; set; }

        public short EndeBehandlung { get; set; }

        public int EndePraxis { get; set; }

        public int Flag { get; set; }

        public Boolean geloescht { get; set; }

        public int GeraeteID { get; set; }

        public short GesamtBis { get; set; }

        public short GesamtVon { get; set; }

        public int MakroJoinId { get; set; }

        public string MethodeArt { get; set; }

        public int MethodeID { get; set; }

        public short MethodeLfd { get; set; }

        public int MethodeMaster { get; set; }

        public string Notiz { get; set; }

        public string NotizETerminal { get; set; }

        public short PatArt { get; set; }

        public int PatBis { get; set; }

        public int PatientenId { get; set; }

        public string PatName { get; set; }

        public bool PatNotiz { get; set; }

        public int PatVon { get; set; }

        public int PlanId { get; set; }

        public int RaumId { get; set; }

        public bool RecallAusgefuehrt { get; set; }

        public int SMSVersendet { get; set; }

        public short SonderZeichen { get; set; }

        public string StationTerminAnlage { get; set; }

        public string TabellenName { get; set; }

        public string UserTerminAnlage { get; set; }
    }
    /// <summary>
    /// One personnel row of an appointment; Behandler and Art are the two values that GetPersonenId
    /// in clVbBelegteTermineModel tests to choose PersonID.
    /// </summary>
    public class clVbBelTerminePersonalModel : SettingsModelClasses.IclBelTerminePersonalModel
    {
        public clVbBelTerminePersonalModel( syvaVikKernelV310S.clBelTerminePersonal belTerminePersonal )
        {
            Art = belTerminePersonal.Art;
            Behandler = belTerminePersonal.Behandler;
            BTID = belTerminePersonal.BTID;
            Datum = belTerminePersonal.Datum;
            lfdNummer = belTerminePersonal.lfdNummer;
            PersonBis = belTerminePersonal.PersonBis;
            PersonId = belTerminePersonal.PersonId;
            PersonVon = belTerminePersonal.PersonVon;
            TabellenName = belTerminePersonal.TabellenName;
        }
        public string Art { get; set; }

        public short Behandler { get; set; }

        public int BTID { get; set; }

        public int Datum { get; set; }

        public int lfdNummer { get; set; }

        public int PersonBis { get; set; }

        public int PersonId { get; set; }

        public int PersonVon { get; set; }

        public string TabellenName { get; set; }
    }
    /// <summary>
    /// Wraps a treatment method. The Ausfuehrung wrapper is built without a null check, so a method
    /// whose Ausfuehrung is null makes this constructor throw.
    /// </summary>
    public class clVbMethodeModel : SettingsModelClasses.IclMethodeModel
    {
        public clVbMethodeModel(ixdaLor.clMethode methode)
        {
            AbstandTage = methode.AbstandTage;
            Anzahl = methode.Anzahl;
            AnzproQuartal = methode.AnzproQuartal;
            ArtMethode = methode.ArtMethode;
            ArztDauer = methode.ArztDauer;
            ArztNachbehandlung = methode.ArztNachbehandlung;
            ArztVorbereitung = methode.ArztVorbereitung;
            AssiDauer = methode.AssiDauer;
            AssiNachbehandlung = methode.AssiNachbehandlung;
            AssiVorbereitung = methode.AssiVorbereitung;
            Ausfuehrung = new clVbAusfuehrungModel(methode.Ausfuehrung);
            AusfuehrungPointer = methode.AusfuehrungPointer;
            Dauer = methode.Dauer;
            Farbe = methode.Farbe;
            geloescht = methode.geloescht;
            GesamtDauer = methode.GesamtDauer;
            giltab = methode.giltab;
            giltbis = methode.giltbis;
            HausBesuch = methode.HausBesuch;
            KombiAbstand = methode.KombiAbstand;
            KombiMaster = methode.KombiMaster;
            KombiRang = methode.KombiRang;
            Kuerzel = methode.Kuerzel;
            MaxAbstand = methode.MaxAbstand;
            MethodenId = methode.MethodenId;
            MinAbstand = methode.MinAbstand;
            Nachbehandlung = methode.Nachbehandlung;
            // The as operator gives null rather than throwing when the source value is not a
            // string.
            Name = methode.Name as string;
            Notiz = methode.Notiz;
            PatDauer = methode.PatDauer;
            PatNachbehandlung = methode.PatNachbehandlung;
            PatVorbereitung = methode.PatVorbereitung;
            PraxAnzQuartal = methode.PraxAnzQuartal;
            PraxAnzTag = methode.PraxAnzTag;
            SerienAbstandFix = methode.SerienAbstandFix;
            SerienTermin = methode.SerienTermin;
            TabellenName = methode.TabellenName;
            Vorbereitung = methode.Vorbereitung;
            wievielte = methode.wievielte;
        }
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

        public SettingsModelClasses.IclAusfuehrungModel Ausfuehrung { get; set; }

        public int AusfuehrungPointer { get; set; }

        public short Dauer { get; set; }

        public int Farbe { get; set; }

        public Boolean geloescht { get; set; }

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

        public string Name { get; set; }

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
    }
    /// <summary>
    /// Flat copy of a place record; every patient or person wrapper calls this constructor anew, so
    /// two wrappers of the same place are separate objects.
    /// </summary>
    public class clVbOrtModel : SettingsModelClasses.IclOrtModel
    {
        public clVbOrtModel(ixdaLor.clOrt ort)
        {
            Land = ort.Land;
            OrtId = ort.OrtId;
            OrtName = ort.OrtName;
            Postleitzahl = ort.Postleitzahl;
            Staat = ort.Staat;
            TabellenName = ort.TabellenName;
            Vorwahl = ort.Vorwahl;
        }
        public string Land { get; set; }

        public int OrtId { get; set; }

        public string OrtName { get; set; }

        public string Postleitzahl { get; set; }

        public string Staat { get; set; }

        public string TabellenName { get; set; }

        public string Vorwahl { get; set; }
    }
    /// <summary>
    /// Wraps a patient. Behandler is optional and stays null when the source has none, while Ort is
    /// always wrapped and so must be present on the source.
    /// </summary>
    public class clVbPatientModel : SettingsModelClasses.IclPatientModel
    {
        public clVbPatientModel(ixdaLor.clPatient patient)
        {
            // Without this guard a patient with no treating person would throw inside
            // clVbPersonModel; with it, anything reading Behandler must handle null.
            if (patient.Behandler != null) Behandler  = new clVbPersonModel(patient.Behandler);
            BevorzugterBehandler = patient.BevorzugterBehandler;
            email = patient.email;
            Fax = patient.Fax;
            FirmenPointer = patient.FirmenPointer;
            Frei1 = patient.Frei1;
            Frei2 = patient.Frei2;
            GeburtsdatumZahl = patient.GeburtsdatumZahl;
            Geschlecht = patient.Geschlecht;
            Handy = patient.Handy;
            IdExtern = patient.IdExtern;
            KeineSMSVersenden = patient.KeineSMSVersenden;
            KurzText = patient.KurzText;
            NamensZusatz = patient.NamensZusatz;
            NeuerPatient = patient.NeuerPatient;
            Notiz = patient.Notiz;
            OffsetinTagen = patient.OffsetinTagen;
            // Unlike Behandler, there is no guard: a null patient.Ort throws
            // NullReferenceException in the clVbOrtModel constructor.
            Ort = new clVbOrtModel(patient.Ort);
            OrtsPointer = patient.OrtsPointer;
            PatId = patient.PatId;
            PatName = patient.PatName;
            Privat = patient.Privat;
            Risiko = patient.Risiko;
            Strasse = patient.Strasse;
            TabellenName = patient.TabellenName;
            Telefon = patient.Telefon;
            TelefonFirma = patient.TelefonFirma;
            TelefonNotiz = patient.TelefonNotiz;
            Titel = patient.Titel;
            VIP = patient.VIP;
            VorNachMittagGanz = patient.VorNachMittagGanz;
            Vorname = patient.Vorname;
            WochenTag = patient.WochenTag;
        }
        public SettingsModelClasses.IclPersonModel Behandler { get; set; }

        public int BevorzugterBehandler { get; set; }

        public string email { get; set; }

        public string Fax { get; set; }

        public int FirmenPointer { get; set; }

        public bool Frei1 { get; set; }

        public bool Frei2 { get; set; }

        public int GeburtsdatumZahl { get; set; }

        public string Geschlecht { get; set; }

        public string Handy { get; set; }

        public int IdExtern { get; set; }

        public bool KeineSMSVersenden { get; set; }

        public string KurzText { get; set; }

        public string NamensZusatz { get; set; }

        public bool NeuerPatient { get; set; }

        public string Notiz { get; set; }

        public short OffsetinTagen { get; set; }

        public SettingsModelClasses.IclOrtModel Ort { get; set; }

        public int OrtsPointer { get; set; }

        public int PatId { get; set; }

        public string PatName { get; set; }

        public bool Privat { get; set; }

        public bool Risiko { get; set; }

        public string Strasse { get; set; }

        public string TabellenName { get; set; }

        public string Telefon { get; set; }

        public string TelefonFirma { get; set; }

        public string TelefonNotiz { get; set; }

        public string Titel { get; set; }

        public bool VIP { get; set; }

        public string VorNachMittagGanz { get; set; }

        public string Vorname { get; set; }

        public string WochenTag { get; set; }
    }
    /// <summary>
    /// Wraps a person; both nested wrappers, Ausfuehrung and WohnOrt, are created unconditionally,
    /// so either being null on the source makes the constructor throw.
    /// </summary>
    public class clVbPersonModel : SettingsModelClasses.IclPersonModel
    {
        public clVbPersonModel(ixdaLor.clPerson person)
        {
            AnlageMVZPatient = person.AnlageMVZPatient;
            AnlagePraxisPatient = person.AnlagePraxisPatient;
            Ausfuehrung = new clVbAusfuehrungModel( person.Ausfuehrung );
            AusfuehrungPointer = person.AusfuehrungPointer;
            Berichtswesen = person.Berichtswesen;
            Beruf = person.Beruf;
            email = person.email;
            GeburtsDatum = person.GeburtsDatum;
            geloescht = person.geloescht;
            giltab = person.giltab;
            giltbis = person.giltbis;
            Handy = person.Handy;
            Kennwort = person.Kennwort;
            KurzText = person.KurzText;
            LastLogin = person.LastLogin;
            LastLogout = person.LastLogout;
            LoginName = person.LoginName;
            MVZIdent = person.MVZIdent;
            MVZSuperUser = person.MVZSuperUser;
            NameIstFirma = person.NameIstFirma;
            NurVerWaltung = person.NurVerWaltung;
            OrtId = person.OrtId;
            PersonalAusnahmen = person.PersonalAusnahmen;
            PersonenId = person.PersonenId;
            PersonenName = person.PersonenName;
            Restore = person.Restore;
            StartPraxis = person.StartPraxis;
            Statistik = person.Statistik;
            Strasse = person.Strasse;
            SuperUser = person.SuperUser;
            TabellenName = person.TabellenName;
            Telefon = person.Telefon;
            TerminVergabe = person.TerminVergabe;
            Titel = person.Titel;
            Vorname = person.Vorname;
            Wizard = person.Wizard;
            WohnOrt = new clVbOrtModel(person.WohnOrt);
        }

        public bool AnlageMVZPatient { get; set; }

        public bool AnlagePraxisPatient { get; set; }

        public SettingsModelClasses.IclAusfuehrungModel Ausfuehrung { get; set; }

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

        public SettingsModelClasses.IclOrtModel WohnOrt { get; set; }
    }
    public class clVbRaumModel : SettingsModelClasses.IclRaumModel
    {
        /// <summary>
        /// Wraps a room; as with methods and persons, its Ausfuehrung is wrapped without a null
        /// check.
        /// </summary>
        public clVbRaumModel( ixdaLor.clRaum raum )
        {
            Ausfuehrung = new clVbAusfuehrungModel( raum.Ausfuehrung );
            AusfuehrungPointer = raum.AusfuehrungPointer;
            geloescht = raum.geloescht;
            giltab = raum.giltab;
            giltbis = raum.giltbis;
            Kurzbezeichnung = raum.Kurzbezeichnung;
            // Same as-cast as for method names: a non-string source value becomes null.
            Name = raum.Name as string;
            RaumID = raum.RaumID;
            Reserve = raum.Reserve;
            TabellenName = raum.TabellenName;
        }
        public SettingsModelClasses.IclAusfuehrungModel Ausfuehrung { get; set; }

        public int AusfuehrungPointer { get; set; }

        public Boolean geloescht { get; set; }

        public int giltab { get; set; }

        public int giltbis { get; set; }

        public string Kurzbezeichnung { get; set; }

        public string Name { get; set; }

        public int RaumID { get; set; }

        public string Reserve { get; set; }

        public string TabellenName { get; set; }
    }
    /// <summary>
    /// The parameterless constructor leaves BelegteTermine null, so whoever fills this collection
    /// must assign a list before adding to it.
    /// </summary>
    public class colVbBelegteTermineModel : SettingsModelClasses.IcolBelegteTermineModel
    {
        public colVbBelegteTermineModel()
        {
        }
        public List<SettingsModelClasses.IclBelegteTermineModel> BelegteTermine { get; set; }
    }
    public class colVbBelTerminePersonalModel : SettingsModelClasses.IcolBelTerminePersonalModel
    {
        /// <summary>
        /// Leaves BelNewPersonal null; only the kernel overload below creates the list.
        /// </summary>
        public colVbBelTerminePersonalModel()
        {
        }
        /// <summary>
        /// Copies every entry of the kernel's personnel collection (a VB collection, indexed from 1).
        /// </summary>
        public colVbBelTerminePersonalModel(syvaVikKernelV310S._colBelTerminePersonal belNewPersonal)
        {
            BelNewPersonal = new List<SettingsModelClasses.IclBelTerminePersonalModel>();
            // Runs from 1 through Count inclusive; with Count 3 it fetches items 1, 2 and 3, and
            // with Count 0 it leaves an empty but non-null list.
            for (int i = 1; i <= belNewPersonal.Count; i++)
            {
                // get_Item takes its key by ref as object, so the int is boxed into a local for
                // each call.
                object index = i;
                BelNewPersonal.Add(new clVbBelTerminePersonalModel(belNewPersonal.get_Item(ref index)));
            }
        }
        /// <summary>
        /// Kept in the source collection's order, which is the order GetPersonenId scans when
        /// choosing PersonID.
        /// </summary>
        public List<SettingsModelClasses.IclBelTerminePersonalModel> BelNewPersonal { get; set; }
    }
    /// <summary>
    /// Methods keyed by string; the dictionary is null until the caller assigns one.
    /// </summary>
    public class colVbMethodenStammModel : SettingsModelClasses.IcolMethodenStammModel
    {
        public colVbMethodenStammModel()
        {
        }
        public Dictionary<string, SettingsModelClasses.IclMethodeModel> Methoden { get; set; }
    }
    /// <summary>
    /// Persons keyed by string, null until assigned, like the other master-data collections.
    /// </summary>
    public class colVbPersonenStammModel : SettingsModelClasses.IcolPersonenStammModel
    {
        public colVbPersonenStammModel()
        {
        }
        public Dictionary<string, SettingsModelClasses.IclPersonModel> Personen { get; set; }
    }

    /// <summary>
    /// Rooms keyed by string, null until assigned.
    /// </summary>
    public class colVbRaeumeStammModel : SettingsModelClasses.IcolRaeumeStammModel
    {
        public colVbRaeumeStammModel()
        {
        }
        public Dictionary<string, SettingsModelClasses.IclRaumModel> Raeume { get; set; }
    }

    /// <summary>
    /// Caches the waiting rooms and, for each waiting room, the ids of the rooms linked to it.
    /// Until Init has run, GibWartezimmerListe returns null and membership checks find no waiting
    /// area except WBID_ALLE.
    /// </summary>
    public class WartebereicheMapper
	{
		/// <summary>
		/// Maps Wartezimmer.id to the raumId values of its links. Init adds to it without clearing,
		/// so a second Init on the same instance throws ArgumentException at the first repeated id.
		/// </summary>
		private  Dictionary<int, List<int>> mRaumWartebereiche = new Dictionary<int, List<int>>();
        /// <summary>
        /// Null until Init; after that, GibWartezimmerListe hands out this same object.
        /// </summary>
        private SettingsModelClasses.IcolWartezimmerModel mWartezimmerListe;

        public void Init(WebServiceSettings webSettings)
        {
            // Both reads finish before any field changes, so if either throws, the mapper keeps
            // its previous state.
            List<Wartezimmer> wartezimmerListe = HttpClientCalls.ReadAllWartezimmer( webSettings);
            List<RaumWartezimmer> raumWartezimmerListe = HttpClientCalls.ReadAllRaumwartezimmer( webSettings);

            mWartezimmerListe = new SettingsModelClasses.colWartezimmerModel();
            // The Wartezimmer objects from the web read go into this list as they are, without a
            // wrapper.
            mWartezimmerListe.WartezimmerListe = new List<SettingsModelClasses.IWartezimmer>();
            foreach (Wartezimmer wartezimmer in wartezimmerListe)
            {
                mWartezimmerListe.WartezimmerListe.Add( wartezimmer );
                // Dictionary.Add throws ArgumentException on a repeated id, so waiting-room ids
                // must be unique. Every waiting room gets an empty list up front, so one without
                // links still has a key.
                mRaumWartebereiche.Add(wartezimmer.id, new List<int>());
            }
            // The indexer throws KeyNotFoundException when a link names a wartezimmerId absent
            // from the waiting-room list, ending Init part-way with both fields already changed.
            // Duplicate links add the raumId twice, which Contains tolerates. Example: waiting
            // rooms 1 and 2 with links (1,10), (1,11), (2,10) give {1: [10, 11], 2: [10]}.
            foreach (RaumWartezimmer raumwartebereich in raumWartezimmerListe)
                mRaumWartebereiche[raumwartebereich.wartezimmerId].Add(raumwartebereich.raumId);
        }
        
        /// <summary>
        /// Returns the field itself, not a copy, so changes the caller makes to its list show up in
        /// the mapper.
        /// </summary>
        public SettingsModelClasses.IcolWartezimmerModel GibWartezimmerListe()
        {
            return mWartezimmerListe;
        }

        /// <summary>
        /// Sentinel waiting-area id that RaumGehörtZuWartebereich treats as covering every room.
        /// </summary>
        public const int WBID_ALLE = -1;

        /// <summary>
        /// Answers membership from the map built in Init. WBID_ALLE is true for any room, a known
        /// waiting area checks its room list, and an unknown id gives false. With the map {1: [10,
        /// 11], 2: [10]}: (10, 2) is true, (11, 2) false, (11, -1) true, (10, 5) false.
        /// </summary>
        private bool RaumGehörtZuWartebereich(int raumId, int wartebereichId)
        {
            bool gehörtZuWartebereich = false;

            // Tested first, so -1 matches even before Init and regardless of any waiting room that
            // might carry id -1.
            if (wartebereichId == WBID_ALLE)
                gehörtZuWartebereich = true;
            else if (mRaumWartebereiche.ContainsKey(wartebereichId))
                gehörtZuWartebereich = mRaumWartebereiche[wartebereichId].Contains(raumId);

            return gehörtZuWartebereich;
        }
    }
}
