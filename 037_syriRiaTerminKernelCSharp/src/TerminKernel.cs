/*
 * Finds free appointment slots and books them in per-day occupancy rows held by a shared
 * LadenStammdaten. Each row's Belegung is a string of '1' and '0' characters indexed by position.
 * GibAnzahlTermine reads a method's timings and walks the practitioner rows (Rang 1201). For each
 * one it aligns a room window and a practitioner window through GibRaumundHauptbehandlerStartpos,
 * checks preparation and aftercare persons, and collects each slot in a sorted list.
 * BelegeTerminInBelegungneu books a join group by calling SperreBelegungszeile on every row that
 * shares its person, room or device. Utility converts date and time values through the garviLin
 * DBFORMAT wrapper.
 */
using garviLin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;



namespace syriRia.TerminKernelCSharp
{
    public enum BelegungsTyp
    {
        MakroJoin, Raum, Geraet
    }

    public delegate string GibMVZConnectionStringHandler();
    public delegate void VerboseErrorHandler(Exception exc);


    /// <summary>
    /// Plain carrier of a progress number and a text for event handlers.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private int mProgressValue;
        public int ProgressValue 
        { get { return mProgressValue; } 
          set { mProgressValue = value; } 
        }
        private string mText;
        public string Text 
        { get { return mText; } 
          set { mText = value; } 
        }
    }

    /// <summary>
    /// Keeps no state of its own beyond LadeStamm; results go back through out parameters and
    /// return codes, with -1 or false when an exception is caught.
    /// </summary>
    public class TerminVergabe
    {
        /// <summary>
        /// Shared master data; every method reads and writes dirBelegungNeu and dirMethoden through
        /// it, so changes made by one call are seen by the next.
        /// </summary>
        private LadenStammdaten LadeStamm { get; set; }

        private DBFORMAT mdlib;

        /// <param name="ladeStamm"></param>
        public TerminVergabe(LadenStammdaten ladeStamm)
        {
            // The reference is stored without a null check; a null argument makes each later call
            // fail inside its try and report an error.
            LadeStamm = ladeStamm;
        }

        


        /// <summary>
        /// Overwrites laenge characters from the 1-based Position in row lfdNummer with '0' and
        /// keeps the string length. Example: "1111111111", Position 3, laenge 4 gives "11" + "0000"
        /// + "1111" = "1100001111". Returns 0, or -1 with the exception text in fehler when the key
        /// is missing, Position is 0, or Position + laenge - 1 exceeds the length, since Substring
        /// then throws.
        /// </summary>
        public int SperreBelegungszeile(int lfdNummer, int Position, int laenge, out string fehler)
        {
            int rueckGabe = 0;
            fehler = "";
            try
            {
                List<string> SpringerListe;

                string mAendereStr = new string('0', laenge);
                string mVorhandenePos = LadeStamm.dirBelegungNeu.Items[lfdNummer].Belegung;

                string mneuPos = mVorhandenePos.Substring(0, (Position - 1)) + mAendereStr + mVorhandenePos.Substring((Position + laenge - 1));
                string mCmpStr = new string('1', laenge);
                // The new string is stored before the free count is recomputed, so the count uses
                // the updated row; if the recount throws, the row stays changed and -1 is
                // returned.
                LadeStamm.dirBelegungNeu.Items[lfdNummer].Belegung = mneuPos.ToString();
                // AnzahlMethodenFrei is refreshed from the new string, and the error text of this
                // call replaces fehler.
                int anzahlFrei = LadeStamm.GibUhrZeitenundAnzahl(mneuPos, laenge, laenge, 0, 0, out SpringerListe, out fehler);
                LadeStamm.dirBelegungNeu.Items[lfdNummer].AnzahlMethodenFrei = anzahlFrei;
            }
            catch (Exception ex)
            {
                rueckGabe = -1;
                fehler = ex.ToString();

            }

            return rueckGabe;
        }
        /// <summary>
        /// Books join group AktuelleMakroJoinId on Datum from TerminBeginn. It returns the result
        /// and fehler of the last SperreBelegungszeile call only, so an earlier -1 can be replaced
        /// by a later 0. It returns -1 if the lookup itself throws.
        /// </summary>
        public int BelegeTerminInBelegungneu(int Datum, int TerminBeginn, int AktuelleMakroJoinId, out string fehler)
        {
            int Springer = 0;
            fehler = "";
            int Personenid = 0;
            int Raumid = 0;
            int MethodenDauer = 0;
            int GeraetId = 0;
            int MethodenId = 0;
            int AnzahlBelegteZeilen = 0;

            try
            {
                // Only the first matching row is read, because of the break; the enumeration order
                // of Items decides which row that is. If no row matches, every id and the duration
                // stay 0.
                foreach (var item in LadeStamm.dirBelegungNeu.Items
                             .Where(s => s.Value.MakroJoinId == AktuelleMakroJoinId && s.Value.Datum == Datum))
                {
                    Personenid = item.Value.PersonID;
                    Raumid = item.Value.RaumId;
                    MethodenDauer = item.Value.AktuelleDauerderMethode;
                    GeraetId = item.Value.GeraetID;
                    MethodenId = item.Value.MethodeId;
                    break;
                }

                // Alle Zeilen mit der gleichen PersonId, Raumid oder GeraeteId belegen 
                foreach (var z in LadeStamm.dirBelegungNeu.Items
                    .Where(s => (s.Value.PersonID == Personenid
                    || s.Value.RaumId == Raumid || (s.Value.GeraetID == GeraetId && GeraetId > 0))
                    && s.Value.Datum == Datum))
                {
                    if (z.Value.MakroJoinId == AktuelleMakroJoinId)
                    {
                        AnzahlBelegteZeilen++;
                    }
                    // Rows of the group itself are locked as well, since they share its person or
                    // room.
                    Springer = SperreBelegungszeile(z.Value.LfdNummer, TerminBeginn, MethodenDauer, out fehler);
                }

            }
            catch (Exception ex)
            {
                Springer = -1;
                fehler = ex.ToString();
            }
            return Springer;
        }

        private void Test(IEnumerable< KeyValuePair<int, BelegungNeuItem>> cc)
        {
            foreach (KeyValuePair<int, BelegungNeuItem> c in cc){}
                
               
            
        }


        /// <summary>
        /// Looks for the first practitioner start at or after OffsetUhrzeit with DauerBehandlung
        /// free, paired with a room window of GesamtDauer that begins DauerVorbereitung earlier.
        /// Example: practitioner at 45 with preparation 10 searches the room from 35. Returns true
        /// with both starts, and false when a search inside the loop gives -1 or any exception is
        /// caught; the out values are not meaningful then.
        /// </summary>
        public bool GibRaumundHauptbehandlerStartpos(string RaumBittKette, string HauptBehandlerBitKette, int DauerBehandlung,
            int GesamtDauer, int DauerVorbereitung, int OffsetUhrzeit, out int BehandlerStartpos, out int RaumStartpos)
        {

            bool gefunden = true;
            BehandlerStartpos = 0;
            RaumStartpos = 0;
            try
            {
                
                BehandlerStartpos = LadeStamm.SucheInBitKette(HauptBehandlerBitKette, DauerBehandlung, OffsetUhrzeit);
                if (BehandlerStartpos != -1)
                {
                    RaumStartpos = LadeStamm.SucheInBitKette(RaumBittKette, GesamtDauer, BehandlerStartpos - DauerVorbereitung);
                    // If the room slot found does not end its preparation exactly at the
                    // practitioner's start, the practitioner is searched again from that room slot
                    // plus preparation. Example: room at 35 and preparation 10 gives a new search
                    // from 45. The realignment repeats until both line up, and fails as soon as
                    // either search returns no position.
                    while (RaumStartpos + DauerVorbereitung != BehandlerStartpos)
                    {
                        BehandlerStartpos = LadeStamm.SucheInBitKette(HauptBehandlerBitKette, DauerBehandlung, RaumStartpos + DauerVorbereitung);
                        RaumStartpos = LadeStamm.SucheInBitKette(RaumBittKette, GesamtDauer, BehandlerStartpos - DauerVorbereitung);
                        if ((RaumStartpos != -1) && (BehandlerStartpos != -1))
                        {
                            continue;
                        }
                        else
                        {
                            gefunden = false;
                            break;
                        }

                    }
                }
                else
                {
                    gefunden = false;
                }

            }
            catch (Exception ex)
            {

                gefunden = false;
            }
            return gefunden;
        }


        /// <summary>
        /// Gibt die möglichen Termine für Methode MethodeId am Datum Datum
        /// zurück in folgender Form:
        ///   1. Feld: Zeit
        ///   2. Feld: makrojoinid
        ///   3. Feld: personid
        ///   4. Feld: raumid
        ///   5. Feld: vorbehandlermakrojoinid
        ///   6. Feld: vorbehandlerpersonid
        ///   7. Feld: joinpartnerprozmakroid
        ///   8. Feld: joinpartnerpersonid
        /// </summary>
        /// <param name="Datum">Datum (4-stellig m.W.)</param>
        /// <param name="MethodeId">Interne Nummer der Methode.</param>
        /// <param name="UhrzeitenRueckGabe">Ausgabeparameter.</param>
        /// <param name="fehler">Ausgabeparameter, hier im Wesentlichen Parameter-Fehler.</param>
        /// <returns>ANzahl von Terminen, -1 bei Fehler.</returns>
        public int GibAnzahlTermine(int Datum, int MethodeId, out  SortedList<string, string> UhrzeitenRueckGabe, out string fehler)
        {

            // AnzTermine counts slots for the current practitioner only; AnzMoeglichStart sums
            // them over all practitioners and is the return value.
            int AnzTermine = 0;                                                                 // Anzahl gefundener Termine
            int AnzMoeglichStart = 0;
            fehler = "";
            
            mdlib = new garviLin.DBFORMAT();                                                 // Wrapper-Objekt für (C++-)DLLs                                                 
            // New list on every call. Keys sort as strings, so the zero-padded time comes first,
            // then the join id.
            UhrzeitenRueckGabe = new SortedList<string, string>();

            int gefundenePos = 0;                                                               // Ergebnis einer Suche in einer Bitkette
            string vorhandenerKoBehandler = "";

            try
            {
                // Variablen setzen ------------------------------------------------------------------
                int DauerVorBehandlung = LadeStamm.dirMethoden.Items[MethodeId].Vorbereitung;       // Zeit in Minuten
                // A MethodeId missing from dirMethoden throws here, and the method returns -1.
                int DauerNachBehandlung = LadeStamm.dirMethoden.Items[MethodeId].Nachbehandlung;    // Zeit in Minuten 
                int DauerBehandlung = LadeStamm.dirMethoden.Items[MethodeId].Dauer;                 // Zeit in Minuten
                int GesamtDauer = LadeStamm.dirMethoden.Items[MethodeId].Gesamtdauer;               // Zeit in Minuten
                int AnzVorBehandlung = LadeStamm.dirMethoden.Items[MethodeId].AnzahlVorbereitung;   // Anzahl Vorbereitungsplätze 
                int AnzBehandlung = LadeStamm.dirMethoden.Items[MethodeId].AnzahlBehandlung;        // Anzahl Behandlungsplätze
                int AnzNachBehandlung = LadeStamm.dirMethoden.Items[MethodeId].AnzahlNachbehandlung; // Anzahl Nachbehandlungsplätze 
                // -----------------------------------------------------------------------------------

                bool TerminOk = false;
                int StartBehandler = 0;
                int StartRaum = 0;
                int offsetUhrzeit = 0;
                int MindestUhrzeit = 0;
                int StartVorbehandlung = 0;
                int AktuelleMakroJoinId = 0;
                int AktuelleBehandlerPersonId = 0;
                int JoinPartnerMakroJoinId = 0;

                int JoinBehandlerPersonID = 0;

                int KonkurrierendeBehandlerMakroJoinId = 0;

                int KonkurrierendeBehandlerPersonID = 0;

                int mBenDatum = Utility.GibBenDBFormat("H", DatenArt.Datum); // Datum, im uns aktuell interessierenden Ben-Format

                // Only when the date returned for "H" equals Datum is a start offset taken from
                // the "J" time value. It is rounded up to a multiple of 5, so 422 becomes 425;
                // otherwise searches start at 0.
                if (mBenDatum == Datum)  
                {
                    offsetUhrzeit = Utility.GibBenDBFormat("J", DatenArt.Uhrzeit);           // Offset hier wohl in Minuten
                    while (offsetUhrzeit % 5 != 0)
                    {
                        offsetUhrzeit++;
                    }
                    
                }
                                

                // These LINQ queries are deferred, so each enumeration reruns them against the
                // current Items.
                var alleZeilenderAktuellenMethode = LadeStamm.dirBelegungNeu.Items
                             .Where(s => s.Value.Datum == Datum && s.Value.MethodeId == MethodeId)
                             .OrderBy(s => s.Value.Rang);

                // Each row with Rang exactly 1201 is one practitioner and drives its own slot
                // search below.
                var alleBehandler = alleZeilenderAktuellenMethode.Where(u => u.Value.Rang == 1201);        // Per Rang: Informationen zu den Behandlern
                // Shared across practitioners and cleared before each preparation and each
                // aftercare check; it holds later positions from which the slot search is retried.
                var alleKoBehandlerAlsHauptBehandlerZeilen = new List<int>();                              // Konkurierende Behandlerzeilen innerhalb des Hauptbehandlerbelegungssets
                
                // Alle Behandler einer Methoden suchen; Belegung beider Bitketten der Behandler müssen für die Vorbereitungszeit und
                // Nachbehandlungszeit frei sein 
                foreach (var mItem in alleBehandler)
                {
                    AnzTermine = 0;
                    TerminOk = false;

                    var alleFreienZeilenDesRaumes = new List<string>();

                    // The query also requires MethodeId 0, so the room's own free row is selected
                    // rather than a method row.
                    var LeererRaumAlsHauptBehandlerZeilenStartpositionen = LadeStamm.dirBelegungNeu.Items
                                .Where(s => s.Value.Datum == Datum && s.Value.RaumId == mItem.Value.RaumId && s.Value.MethodeId == 0);

                    // Nur gleicher Raum, 1201, Vorbereitungsplätze, Behnandlungsplätze, Nachbehandlungsplätze.
                    var alleZeilenDesRaumes = alleZeilenderAktuellenMethode
                                .Where(s => s.Value.Rang > 1100 && s.Value.Rang < 1200
                                    && s.Value.RaumId == mItem.Value.RaumId && s.Value.Datum == Datum).OrderBy(s => s.Value.Rang).ThenBy(s => s.Value.PersonID);

                    // Rows with Rang 1301 to 1398 in the same room are the aftercare candidates;
                    // only those with Rang 1301 are tried.
                    var alleKoPersonenAlsHauptBehandlerZeilenInVorbereitungsetbelegUng = alleZeilenderAktuellenMethode
                                .Where(s => s.Value.Rang > 1300 && s.Value.Rang < 1399
                                    && s.Value.RaumId == mItem.Value.RaumId && s.Value.Datum == Datum)
                                     .OrderBy(s => s.Value.Rang).ThenBy(s => s.Value.PersonID);

                    var alleKoPersonenAlsvorbereitungszeilen = alleZeilenderAktuellenMethode
                                .Where(s => s.Value.Rang > 1201 && s.Value.Rang < 1300
                                    && s.Value.RaumId == mItem.Value.RaumId && s.Value.Datum == Datum).OrderBy(s => s.Value.Rang);


                    string mHauptBehandlerBitKette = new string('1', GesamtDauer);  // Binärkette frei 
                    string mBehandlerBitKette = new string('1', DauerBehandlung);   // Binärkette frei

                    // First throws when the room has no row with MethodeId 0 on that date, and
                    // that ends the whole method with -1.
                    string vorhandenerFreierRaum = LeererRaumAlsHauptBehandlerZeilenStartpositionen.First().Value.Belegung;
                    string vorhandenerFreierBehandler = LadeStamm.dirBelegungNeu.Items[mItem.Value.LfdNummer].Belegung;

                    // The join ids and MindestUhrzeit restart for each practitioner, so each
                    // search begins at the day offset again.
                    AktuelleMakroJoinId = mItem.Value.MakroJoinId;
                    AktuelleBehandlerPersonId = mItem.Value.PersonID;
                    MindestUhrzeit = offsetUhrzeit;

                    //Ist die Methode mit den Dauer ( Vorbereitung + Behandlung) noch im geöffneten Bereich ??
                    TerminOk = GibRaumundHauptbehandlerStartpos(vorhandenerFreierRaum, vorhandenerFreierBehandler, DauerBehandlung, GesamtDauer,
                                                                DauerVorBehandlung, MindestUhrzeit, out StartBehandler, out StartRaum);

                    // Each pass either records the slot at StartRaum and searches past it, or
                    // retries from the sorted candidate positions. The loop ends once
                    // GibRaumundHauptbehandlerStartpos finds nothing.
                    while (TerminOk)
                    {

                        // Prüfung auf Nachbehandler ( Bitkettenposition 1 = Belegt, 0 = Frei )
                        for (int i = 2; i < AnzBehandlung; i++)
                        {
                            TerminOk = false;
                        }
                        if (TerminOk)
                        {
                            // With no preparation places, the slot is accepted without checking
                            // preparation or aftercare persons, because the aftercare check is
                            // nested inside this branch.
                            if (AnzVorBehandlung > 0)
                            {
                                TerminOk = false;

                                //Behandler mit anderer Methode gleich eventuell mit Vorbehandlung suchen
                                StartVorbehandlung = StartRaum;

                                alleKoBehandlerAlsHauptBehandlerZeilen.Clear();

                                // Rows are visited in Rang, then PersonID order. The first Rang
                                // 1101 row whose preparation window starts exactly at StartRaum
                                // wins.
                                foreach (var item in alleZeilenDesRaumes)
                                {
                                    //Alle Personen die als Vorbehandler in Frage kommen ( Entweder mit 0 anderer Methode oder mit Join
                                    if (item.Value.Rang == 1101)
                                    {
                                        vorhandenerKoBehandler = LadeStamm.dirBelegungNeu.Items[item.Value.LfdNummer].Belegung;

                                        //Startpositionder Vorbehandlung( nur Personen mit Join und 0 Methode )
                                        gefundenePos = LadeStamm.SucheInBitKette(vorhandenerKoBehandler, DauerVorBehandlung, StartVorbehandlung);
                                        if (gefundenePos == StartVorbehandlung)
                                        {
                                            KonkurrierendeBehandlerMakroJoinId = item.Value.MakroJoinId;
                                            KonkurrierendeBehandlerPersonID = item.Value.PersonID;
                                            TerminOk = true;
                                            break;
                                        }
                                        else
                                        {
                                            if (gefundenePos != -1)
                                            {
                                                // A later free position is turned into a
                                                // practitioner start by adding the preparation time.
                                                // Example: free at 50 with preparation 10 queues a
                                                // retry from 60.
                                                alleKoBehandlerAlsHauptBehandlerZeilen.Add(gefundenePos + DauerVorBehandlung);
                                            }
                                        }
                                    }
                                }

                                if (TerminOk)
                                {

                                    // Aftercare is checked only after a preparation person was
                                    // found.
                                    if (AnzNachBehandlung > 0)
                                    {
                                        TerminOk = false;

                                        //Alle Behandler gemäss ihrer Sortierung durchsuchen um den ersten freien zu bekommen


                                        gefundenePos = StartRaum;
                                        // Aftercare begins when treatment ends. Example: StartRaum
                                        // 35, preparation 10 and treatment 20 give 65.
                                        int StartNachbehandlung = gefundenePos + DauerVorBehandlung + DauerBehandlung;
                                        // Clearing drops the preparation candidates, so a failed
                                        // aftercare check retries only from aftercare-derived
                                        // positions.
                                        alleKoBehandlerAlsHauptBehandlerZeilen.Clear();
                                        foreach (var item in alleKoPersonenAlsHauptBehandlerZeilenInVorbereitungsetbelegUng)
                                        {

                                            //Alle Personen von Informationsreihenfolge durchsuchen
                                            if (item.Value.Rang == 1301)
                                            {
                                                vorhandenerKoBehandler = LadeStamm.dirBelegungNeu.Items[item.Value.LfdNummer].Belegung;

                                                gefundenePos = LadeStamm.SucheInBitKette(vorhandenerKoBehandler, DauerNachBehandlung, StartNachbehandlung);
                                                // Only an exact start counts; a later free position
                                                // only feeds the retry list.
                                                if (gefundenePos == StartNachbehandlung)
                                                {

                                                    TerminOk = true;
                                                    JoinPartnerMakroJoinId = item.Value.MakroJoinId;
                                                    JoinBehandlerPersonID = item.Value.PersonID;
                                                    break;
                                                }
                                                else
                                                {
                                                    if (gefundenePos != -1)
                                                    {
                                                        // Turns the aftercare person's later free position
                                                        // back into a candidate practitioner start: that
                                                        // position minus the treatment time.
                                                        alleKoBehandlerAlsHauptBehandlerZeilen.Add(gefundenePos - DauerBehandlung);
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        if (TerminOk)
                        {
                            gefundenePos = StartRaum;
                            // The room start plus one is converted as Uhrzeit and left-padded with
                            // '0' to five characters, so keys compare in time order.
                            var DezimalStartUhrzeit = Utility.GibDBBenFormat((gefundenePos + 1), DatenArt.Uhrzeit).ToString().PadLeft(5, '0');
                            // SortedList.Add throws ArgumentException on a duplicate key; the
                            // catch turns that into -1. The value follows the field order given in
                            // the summary.
                            UhrzeitenRueckGabe.Add(DezimalStartUhrzeit + AktuelleMakroJoinId.ToString(), DezimalStartUhrzeit + ";" + AktuelleMakroJoinId.ToString() + ";" + AktuelleBehandlerPersonId.ToString() + ";" +
                                mItem.Value.RaumId.ToString() + ";" + KonkurrierendeBehandlerMakroJoinId.ToString() + ";" + KonkurrierendeBehandlerPersonID.ToString() + ";" + JoinPartnerMakroJoinId.ToString() + ";" + JoinBehandlerPersonID.ToString());
                            AnzTermine++;

                            // Example: StartRaum 35, GesamtDauer 40 and preparation 10 give 85, so
                            // the next search starts 10 positions after the window ends at 75.
                            MindestUhrzeit = StartRaum + GesamtDauer + DauerVorBehandlung; // gesamte Terminuhrzeit + Wartezeit bevor der nächste Patient 
                            TerminOk = GibRaumundHauptbehandlerStartpos(vorhandenerFreierRaum, vorhandenerFreierBehandler, DauerBehandlung, GesamtDauer,
                                                                        DauerVorBehandlung, MindestUhrzeit, out StartBehandler, out StartRaum);

                        }
                        else
                        {
                            // Candidates are tried in ascending order, and the first that yields
                            // aligned positions becomes the new slot. An empty list, or one in
                            // which every candidate fails, leaves TerminOk false and ends this
                            // practitioner.
                            alleKoBehandlerAlsHauptBehandlerZeilen.Sort();
                            for (int i = 0; i < alleKoBehandlerAlsHauptBehandlerZeilen.Count; i++)
                            {
                                MindestUhrzeit = alleKoBehandlerAlsHauptBehandlerZeilen[i];
                                TerminOk = GibRaumundHauptbehandlerStartpos(vorhandenerFreierRaum, vorhandenerFreierBehandler, DauerBehandlung, GesamtDauer,
                                                                DauerVorBehandlung, MindestUhrzeit, out StartBehandler, out StartRaum);
                                if (TerminOk)
                                {
                                    break;
                                }

                            }
                        }

                    }

                    // Slots of each practitioner are added to the total before the next
                    // practitioner starts from zero.
                    AnzMoeglichStart += AnzTermine;

                }

            }
            catch (Exception ex)
            {
                // The partial count is replaced by -1, but entries already added to
                // UhrzeitenRueckGabe remain.
                AnzMoeglichStart = -1;
                fehler = ex.ToString();
            }
            return AnzMoeglichStart;
        }
    }
}



namespace syriRia.TerminKernelCSharp
{
    public enum DatenArt
    {
        Datum, Uhrzeit
    }

    /// <summary>
    /// Static conversion helpers; each call creates its own DBFORMAT wrapper.
    /// </summary>
    public static class Utility
    {

        /// <summary>
        /// Gibt den Ben-Wert zu einer dbDatenArt zurück.
        /// </summary>
        /// <returns>Ben-WErt.</returns>
        public static int GibBenDBFormat(string s, DatenArt art)
        {
            // The wrapper result is parsed through its text. When the text is not an integer,
            // TryParse sets mFormat to 0, so the initial -1 is never returned.
            int mFormat = -1;
            garviLin.DBFORMAT mdlib = new garviLin.DBFORMAT();
            Int32.TryParse(mdlib.Ben_DB_Format(s, GibDBDatenart(art)).ToString(), out mFormat);
            return mFormat;
        }
        public static string GibDBBenFormat(int d, DatenArt art)
        {

            // Passes d with the mapped data type and returns the wrapper result as text;
            // GibAnzahlTermine pads it for its keys.
            garviLin.DBFORMAT mdlib = new garviLin.DBFORMAT();
            return mdlib.DB_BEN_Format(d, GibDBDatenart(art)).ToString();

        }

        /// <summary>
        /// Gibt das entsprechende dbDateinArt-Element von MDLIB zu einem Datenart-Wert von LadenStammdaten zurück.
        /// </summary>
        /// <param name="art"></param>
        /// <returns></returns>
        private static garviLin.dbDatenArt GibDBDatenart(DatenArt art)
        {
            // Any DatenArt value other than the two listed keeps this default of mdldatum.
            garviLin.dbDatenArt mdlDatenArt = garviLin.dbDatenArt.mdldatum;
            switch (art)
            {
                case DatenArt.Datum:
                    mdlDatenArt = garviLin.dbDatenArt.mdldatum;
                    break;
                case DatenArt.Uhrzeit:
                    mdlDatenArt = garviLin.dbDatenArt.mdlUhrzeit;
                    break;
            }
            return mdlDatenArt;
        }

    }
}
