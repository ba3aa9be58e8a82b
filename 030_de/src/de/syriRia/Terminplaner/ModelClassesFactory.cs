/*
 * Converts objects of the dalvoTo and syvaVikKernelV310S types into Settings.ModelClasses models
 * by copying their properties one to one. Nested objects go through the sibling Create methods, so
 * an appointment pulls in its master, its personal entries and its patient, and methods, persons
 * and rooms pull in their Ausfuehrung. CreateBelegteTermineListeFromXml rebuilds appointments from
 * received XML strings and hands each one to CreateBelegteTermineModel. CreatePersonModel is the
 * only method here that accepts null; the others throw on a null argument.
 */
using System;

namespace de.syriRia.Terminplaner
{
    public static partial class ModelClassesFactory
    {
        /// <summary>
        /// Copies every field of the core's appointment master into a new model; the three modes
        /// are widened to int, so the model holds plain numbers rather than the core's types. A null
        /// master is not checked and fails on the first property read.
        /// </summary>
        public static Settings.ModelClasses.clBelTermineMasterModel CreateBelTermineMasterModel(syvaVikKernelV310S.clBelTermineMaster belTerminMaster)
        {
            return new Settings.ModelClasses.clBelTermineMasterModel()
            {
                BelegteTermineID = belTerminMaster.BelegteTermineID,
                Datum = belTerminMaster.Datum,
                GesamtVon = belTerminMaster.GesamtVon,
                GesamtBis = belTerminMaster.GesamtBis,
                MethodeArt = belTerminMaster.MethodeArt,
                MethodeLfd = belTerminMaster.MethodeLfd,
                MethodeMaster = belTerminMaster.MethodeMaster,
                MethodeID = belTerminMaster.MethodeID,
                Flag = belTerminMaster.Flag,
                GeraeteID = belTerminMaster.GeraeteID,
                RaumId = belTerminMaster.RaumId,
                PlanId = belTerminMaster.PlanId,
                MakroJoinId = belTerminMaster.MakroJoinId,
                ArtVergabe = belTerminMaster.ArtVergabe,
                PatientenId = belTerminMaster.PatientenId,
                PatVon = belTerminMaster.PatVon,
                PatBis = belTerminMaster.PatBis,
                PatName = belTerminMaster.PatName,
                Notiz = belTerminMaster.Notiz,
                Ankunft = belTerminMaster.Ankunft,
                EndeBehandlung = belTerminMaster.EndeBehandlung,
                Abbruch = belTerminMaster.Abbruch,
                geloescht = belTerminMaster.geloescht,
                DatumTerminAnlage = belTerminMaster.DatumTerminAnlage,
                StationTerminAnlage = belTerminMaster.StationTerminAnlage,
                UserTerminAnlage = belTerminMaster.UserTerminAnlage,
                PatNotiz = belTerminMaster.PatNotiz,
                PatArt = belTerminMaster.PatArt,
                BeginnBehandlung = belTerminMaster.BeginnBehandlung,
                EndePraxis = belTerminMaster.EndePraxis,
                RecallAusgefuehrt = belTerminMaster.RecallAusgefuehrt,
                SonderZeichen = belTerminMaster.SonderZeichen,
                TabellenName = belTerminMaster.TabellenName,
                SMSVersendet = belTerminMaster.SMSVersendet,
                EMailVersendet = belTerminMaster.EMailVersendet,
                Aufgerufen = belTerminMaster.Aufgerufen,
                CheckInModus = belTerminMaster.CheckInModus,
                AufrufModus = belTerminMaster.AufrufModus,
                NotizETerminal = belTerminMaster.NotizETerminal,
            };
        }

        /// <summary>
        /// Copies the nine properties of one personal entry into a new model; nothing is nested, so
        /// no other Create method is involved, and a null entry fails on the first property read.
        /// </summary>
        public static Settings.ModelClasses.clBelTerminePersonalModel CreateBelTerminePersonalModel(syvaVikKernelV310S.clBelTerminePersonal belTerminPersonal)
        {
            return new Settings.ModelClasses.clBelTerminePersonalModel()
            {
                lfdNummer = belTerminPersonal.lfdNummer,
                BTID = belTerminPersonal.BTID,
                Datum = belTerminPersonal.Datum,
                PersonVon = belTerminPersonal.PersonVon,
                PersonBis = belTerminPersonal.PersonBis,
                Art = belTerminPersonal.Art,
                Behandler = belTerminPersonal.Behandler,
                PersonId = belTerminPersonal.PersonId,
                TabellenName = belTerminPersonal.TabellenName,
            };
        }

        /// <summary>
        /// Builds the full appointment model: the personal collection goes through
        /// Create_colBelTerminePersonalModel, the master through CreateBelTermineMasterModel and
        /// the patient through CreatePatientModel, while the remaining scalar properties are copied
        /// unchanged. BelNewTerminMaster and Patient must both be non-null, because neither of
        /// those converters checks for null.
        /// </summary>
        public static Settings.ModelClasses.clBelegteTermineModel CreateBelegteTermineModel(dalvoTo.clBelegteTermine belegteTermin)
        {
            // NachrichtETerminal is filled from the master's NotizETerminal rather than from the
            // appointment itself, so the model carries the same text in NachrichtETerminal and in
            // BelNewTerminMaster.NotizETerminal.
            var result = new Settings.ModelClasses.clBelegteTermineModel()
            {
                AnfangBehandlung = belegteTermin.AnfangBehandlung,
                Ankunft = belegteTermin.Ankunft,
                EndeBehandlung = belegteTermin.EndeBehandlung,
                Abbruch = belegteTermin.Abbruch,
                BelNewPersonal = Create_colBelTerminePersonalModel(belegteTermin.BelNewPersonal),
                BelNewTerminMaster = CreateBelTermineMasterModel(belegteTermin.BelNewTerminMaster),
                Patient = CreatePatientModel(belegteTermin.Patient),
                NachrichtETerminal = belegteTermin.BelNewTerminMaster.NotizETerminal,

                Notiz = belegteTermin.Notiz,
                KombMasterId = belegteTermin.KombMasterId,
                PlanID = belegteTermin.PlanID,
                FreieTerminId = belegteTermin.FreieTerminId,
                MakroJoinId = belegteTermin.MakroJoinId,
                Assi2Von = belegteTermin.Assi2Von,
                Assi2Bis = belegteTermin.Assi2Bis,
                BelegteTermineID = belegteTermin.BelegteTermineID,
                MethodeID = belegteTermin.MethodeID,
                PersonID = belegteTermin.PersonID,
                GeraeteID = belegteTermin.GeraeteID,
                AssistenzID = belegteTermin.AssistenzID,
                PatName = belegteTermin.PatName,
                RaumID = belegteTermin.RaumID,
                GesamtVon = belegteTermin.GesamtVon,
                GesamtBis = belegteTermin.GesamtBis,
                ArztVon = belegteTermin.ArztVon,
                ArztBis = belegteTermin.ArztBis,
                Assi1Von = belegteTermin.Assi1Von,
                Assi1Bis = belegteTermin.Assi1Bis,
                Datum = belegteTermin.Datum,
                PatientenId = belegteTermin.PatientenId,
                PatVon = belegteTermin.PatVon,
                PatBis = belegteTermin.PatBis,
                TabellenName = belegteTermin.TabellenName,
            };

            return result;
        }

        /// <summary>
        /// Flat copy of an Ausfuehrung with its seven weekday values, Datum, Dauer and BlockIndex;
        /// it is the shared converter behind CreateMethodeModel, CreatePersonModel and
        /// CreateRaumModel, so a null Ausfuehrung in any of those throws here.
        /// </summary>
        public static Settings.ModelClasses.clAusfuehrungModel CreateAusfuehrungModel(dalvoTo.clAusfuehrung ausfuehrung)
        {
            return new Settings.ModelClasses.clAusfuehrungModel()
            {
                AusfuehrungId = ausfuehrung.AusfuehrungId,
                ZeilenId = ausfuehrung.ZeilenId,
                ArtTabelle = ausfuehrung.ArtTabelle,
                TabellenName = ausfuehrung.TabellenName,
                PlanName = ausfuehrung.PlanName,
                Montag = ausfuehrung.Montag,
                Dienstag = ausfuehrung.Dienstag,
                Mittwoch = ausfuehrung.Mittwoch,
                Donnerstag = ausfuehrung.Donnerstag,
                Freitag = ausfuehrung.Freitag,
                Samstag = ausfuehrung.Samstag,
                Sonntag = ausfuehrung.Sonntag,
                Datum = ausfuehrung.Datum,
                Dauer = ausfuehrung.Dauer,
                BlockIndex = ausfuehrung.BlockIndex
            };
        }

        /// <summary>
        /// Flat copy of an Ort; CreatePersonModel uses it for WohnOrt and CreatePatientModel for
        /// Ort, and because it does not check for null, both of those need the Ort to be set.
        /// </summary>
        public static Settings.ModelClasses.clOrtModel CreateOrtModel(dalvoTo.clOrt ort)
        {
            return new Settings.ModelClasses.clOrtModel()
            {
                Staat = ort.Staat,
                Land = ort.Land,
                Vorwahl = ort.Vorwahl,
                Postleitzahl = ort.Postleitzahl,
                OrtName = ort.OrtName,
                OrtId = ort.OrtId,
                TabellenName = ort.TabellenName,
            };
        }

        /// <summary>
        /// Copies every property one to one; only Ausfuehrung is converted, through
        /// CreateAusfuehrungModel, while AusfuehrungPointer is copied as a plain value beside it,
        /// so the model keeps both the pointer and the converted object.
        /// </summary>
        public static Settings.ModelClasses.clMethodeModel CreateMethodeModel(dalvoTo.clMethode methode)
        {
            var result = new Settings.ModelClasses.clMethodeModel()
            {
                MethodenId = methode.MethodenId,
                Name = methode.Name,
                Farbe = methode.Farbe,
                SerienAbstandFix = methode.SerienAbstandFix,
                geloescht = methode.geloescht,
                MinAbstand = methode.MinAbstand,
                MaxAbstand = methode.MaxAbstand,

                PraxAnzTag = methode.PraxAnzTag,
                KombiMaster = methode.KombiMaster,
                Notiz = methode.Notiz,
                KombiRang = methode.KombiRang,
                KombiAbstand = methode.KombiAbstand,
                Anzahl = methode.Anzahl,

                AbstandTage = methode.AbstandTage,
                giltab = methode.giltab,
                AnzproQuartal = methode.AnzproQuartal,
                AssiNachbehandlung = methode.AssiNachbehandlung,
                HausBesuch = methode.HausBesuch,
                SerienTermin = methode.SerienTermin,
                ArztNachbehandlung = methode.ArztNachbehandlung,
                PatNachbehandlung = methode.PatNachbehandlung,
                AssiDauer = methode.AssiDauer,
                ArztDauer = methode.ArztDauer,
                PatDauer = methode.PatDauer,

                AssiVorbereitung = methode.AssiVorbereitung,
                ArztVorbereitung = methode.ArztVorbereitung,
                PatVorbereitung = methode.PatVorbereitung,

                giltbis = methode.giltbis,
                wievielte = methode.wievielte,
                PraxAnzQuartal = methode.PraxAnzQuartal,

                AusfuehrungPointer = methode.AusfuehrungPointer,
                Ausfuehrung = CreateAusfuehrungModel(methode.Ausfuehrung),

                Nachbehandlung = methode.Nachbehandlung,
                GesamtDauer = methode.GesamtDauer,
                Dauer = methode.Dauer,
                Vorbereitung = methode.Vorbereitung,

                ArtMethode = methode.ArtMethode,
                Kuerzel = methode.Kuerzel,
                TabellenName = methode.TabellenName,
            };

            return result;
        }

        /// <summary>
        /// Unlike the other converters, this returns null for a null person instead of throwing,
        /// and CreatePatientModel relies on that for a patient without a Behandler. The nested
        /// Ausfuehrung and WohnOrt are not guarded, so a non-null person with either one missing
        /// still throws.
        /// </summary>
        public static Settings.ModelClasses.clPersonModel CreatePersonModel(dalvoTo.clPerson person)
        {
            // Stays null when person is null, and that null is what the method returns.
            Settings.ModelClasses.clPersonModel result = null;
            if (person != null)
            {
                // Properties are assigned one by one after construction rather than in an
                // initializer, which has the same effect.
                result = new Settings.ModelClasses.clPersonModel();
                result.LoginName = person.LoginName;
                result.Kennwort = person.Kennwort;
                result.SuperUser = person.SuperUser;
                result.Statistik = person.Statistik;
                result.Wizard = person.Wizard;
                result.PersonalAusnahmen = person.PersonalAusnahmen;
                result.TerminVergabe = person.TerminVergabe;
                result.Berichtswesen = person.Berichtswesen;
                result.Restore = person.Restore;
                result.MVZSuperUser = person.MVZSuperUser;

                result.LastLogin = person.LastLogin;
                result.LastLogout = person.LastLogout;

                result.NurVerWaltung = person.NurVerWaltung;
                result.StartPraxis = person.StartPraxis;
                result.AnlagePraxisPatient = person.AnlagePraxisPatient;
                result.AnlageMVZPatient = person.AnlageMVZPatient;
                result.MVZIdent = person.MVZIdent;
                result.NameIstFirma = person.NameIstFirma;
                result.geloescht = person.geloescht;

                result.GeburtsDatum = person.GeburtsDatum;
                result.giltbis = person.giltbis;
                result.giltab = person.giltab;

                // CreateAusfuehrungModel here and CreateOrtModel below read their argument
                // directly, so these two lines are where a person with missing sub-objects fails.
                result.Ausfuehrung = CreateAusfuehrungModel(person.Ausfuehrung);
                result.Handy = person.Handy;
                result.email = person.email;
                result.TabellenName = person.TabellenName;
                result.Telefon = person.Telefon;
                result.Strasse = person.Strasse;
                result.Beruf = person.Beruf;
                result.Titel = person.Titel;
                result.Vorname = person.Vorname;
                result.AusfuehrungPointer = person.AusfuehrungPointer;
                result.PersonenId = person.PersonenId;
                result.PersonenName = person.PersonenName;
                result.OrtId = person.OrtId;
                result.WohnOrt = CreateOrtModel(person.WohnOrt);
                result.KurzText = person.KurzText;
            }

            return result;
        }

        /// <summary>
        /// Flat copy of a room plus its Ausfuehrung converted through CreateAusfuehrungModel, which
        /// therefore must be set.
        /// </summary>
        public static Settings.ModelClasses.clRaumModel CreateRaumModel(dalvoTo.clRaum raum)
        {
            var result = new Settings.ModelClasses.clRaumModel()
            {
                Reserve = raum.Reserve,
                geloescht = raum.geloescht,
                giltbis = raum.giltbis,
                giltab = raum.giltab,
                Name = raum.Name,
                RaumID = raum.RaumID,
                Kurzbezeichnung = raum.Kurzbezeichnung,
                AusfuehrungPointer = raum.AusfuehrungPointer,
                Ausfuehrung = CreateAusfuehrungModel(raum.Ausfuehrung),
                TabellenName = raum.TabellenName,
            };

            return result;
        }

        /// <summary>
        /// Reads part of the patient through get_ accessor methods and the rest through properties,
        /// as the source type exposes them. Behandler may be null, since CreatePersonModel passes
        /// null through, but Ort may not, and a null patient throws at once.
        /// </summary>
        public static Settings.ModelClasses.clPatientModel CreatePatientModel(dalvoTo.clPatient patient)
        {
            Settings.ModelClasses.clPatientModel result = new Settings.ModelClasses.clPatientModel()
            {
                WochenTag = patient.get_WochenTag(),
                VorNachMittagGanz = patient.get_VorNachMittagGanz(),
                TelefonFirma = patient.get_TelefonFirma(),
                Fax = patient.get_Fax(),
                OffsetinTagen = patient.get_OffsetinTagen(),
                FirmenPointer = patient.get_FirmenPointer(),
                BevorzugterBehandler = patient.get_BevorzugterBehandler(),
                Notiz = patient.get_Notiz(),
                VIP = patient.get_VIP(),
                Risiko = patient.get_Risiko(),
                NeuerPatient = patient.get_NeuerPatient(),
                Privat = patient.Privat,
                Ort = CreateOrtModel(patient.Ort),
                Behandler = CreatePersonModel(patient.Behandler),
                Handy = patient.Handy,
                TabellenName = patient.TabellenName,
                email = patient.email,
                IdExtern = patient.IdExtern,
                Telefon = patient.Telefon,
                OrtsPointer = patient.OrtsPointer,
                Strasse = patient.Strasse,
                NamensZusatz = patient.NamensZusatz,
                Titel = patient.Titel,
                Geschlecht = patient.Geschlecht,
                GeburtsdatumZahl = patient.GeburtsdatumZahl,
                Vorname = patient.Vorname,
                PatName = patient.PatName,
                PatId = patient.PatId,
                Frei1 = patient.get_Frei1(),
                Frei2 = patient.get_Frei2(),
                KeineSMSVersenden = patient.get_KeineSMSVersenden(),
                TelefonNotiz = patient.get_TelefonNotiz(),
                KurzText = patient.get_KurzText(),
            };

            return result;
        }

        /// <summary>
        /// Each appointment occupies a fixed sequence in the list: the appointment, its master, a
        /// decimal count n, n personal records and finally the patient. For example, an appointment
        /// with two personal entries starting at index 0 uses indices 0 to 5 (count "2" at 2,
        /// personal entries at 3 and 4, patient at 5), and the next one starts at 6. An empty list
        /// yields an empty result; a truncated list throws ArgumentOutOfRangeException and a
        /// non-numeric count throws FormatException.
        /// </summary>
        public static System.Collections.Generic.List<Settings.ModelClasses.clBelegteTermineModel> CreateBelegteTermineListeFromXml(System.Collections.Generic.List<string> tmpData, dalvoTo.claaTerminvergabe masterDatabase)
        {
            var result = new System.Collections.Generic.List<Settings.ModelClasses.clBelegteTermineModel>();

            for (int i = 0; i < tmpData.Count; i++)
            {
                //Hier holen wir uns den belegten Termin aus der empfangenen XML Datei:
                string readData = tmpData[i];
                // The target is created first and passed by ref as object, the parameter type
                // WandleXMLStringInObject takes; the cast afterwards recovers the typed
                // appointment and throws if an object of another type comes back.
                object belTermin = new dalvoTo.clBelegteTermine();

                masterDatabase.WandleXMLStringInObject(ref readData, ref belTermin);
                dalvoTo.clBelegteTermine belTerminie = (dalvoTo.clBelegteTermine)belTermin;

                // The index is advanced inside the body to reach the master record; together with
                // the loop's own increment, i always moves past the whole sequence of one
                // appointment.
                i++;
                //Hier holen wir uns den Termin-Master aus der empfangenen XML Datei:
                readData = tmpData[i];
                object belTermonMaster = new syvaVikKernelV310S.clBelTermineMaster();

                masterDatabase.WandleXMLStringInObject(ref readData, ref belTermonMaster);
                syvaVikKernelV310S.clBelTermineMaster belTermonMasterie = (syvaVikKernelV310S.clBelTermineMaster)belTermonMaster;

                //Hier weisen wir das BelTermineMaster dem Termin zu
                belTerminie.set_BelNewTerminMaster(ref belTermonMasterie);

                // Anzahl der Personal-Einträge des Termines in der Liste
                i++;
                // The count record says how many personal records follow; zero is allowed and
                // leaves the collection empty.
                int belTerminPersonenCount = Int32.Parse(tmpData[i]);
                syvaVikKernelV310S.colBelTerminePersonal belTerminPersonalCollection = new syvaVikKernelV310S.colBelTerminePersonal();

                // x walks the n records right after the count, at i+1 to i+n, without moving i
                // itself.
                for (int x = (i + 1); x < (i + 1) + belTerminPersonenCount; x++)
                {
                    readData = tmpData[x];

                    //Die Personal-Daten des Termines:
                    string key = null;
                    // Each record is parsed into the object that ADDNew returns from the
                    // collection, called with a null key.
                    object belTermionPersVorhandenie = belTerminPersonalCollection.ADDNew(ref key);

                    masterDatabase.WandleXMLStringInObject(ref readData, ref belTermionPersVorhandenie);
                }

                //Wir weisen die Liste (CheckIn Personal) dem Termin zu
                belTerminie.set_BelNewPersonal(ref belTerminPersonalCollection);

                // Moves i over the n personal records, so that the next increment lands on the
                // patient record; with n = 2 and the count at index 2, i becomes 4 and then 5.
                i += belTerminPersonenCount;

                i++;
                //Hier (Patient) holen wir uns die Patientendaten aus der empfangenen XML Datei:
                readData = tmpData[i];
                object neuerPatient = new dalvoTo.clPatient();

                masterDatabase.WandleXMLStringInObject(ref readData, ref neuerPatient);
                dalvoTo.clPatient neuerPatientie = (dalvoTo.clPatient)neuerPatient;

                belTerminie.set_Patient(ref neuerPatientie);

                // By now the master, the personal collection and the patient have all been set
                // from the XML, which CreateBelegteTermineModel needs.
                result.Add(CreateBelegteTermineModel(belTerminie));
            }

            return result;
        }
    }
}
