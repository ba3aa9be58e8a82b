 /*
  * Indexes booked MO ranges by doctor id and then by date, and splits TerMed events into booked
  * and open sections. MOTerminbereicheFürTerMedNachDoktoren.InsertItem creates the per-doctor and
  * per-date levels on demand and hands each range to the day list, which merges touching ranges.
  * For one day, TerMedEventListeMitZugehörigenMOZeitabschnitten.Fill walks each event against that
  * day's ranges in key order. It clips the overlapping ranges to the event and fills the gaps with
  * Open sections, so a kept event is covered from its start to its end. Merged ranges change in
  * place through their ZeitabschnittMO.
  */
 using System;
using System.Collections.Generic;
using System.Windows;
using de.syriRia.Settings.SMS;

namespace de.syriRia.Settings.TerMed.MOTerminBereiche
{
    //// ###########
    //// Hier wird für jeden Doktor eine Ordnungsstruktur angelegt:
    //// Für jeden Doktor ein Schlüssel; darin ist wiederum für jedes Datum eine Liste aller betroffenen Medocare-Termine angelegt.
    public class MOTerminbereicheFürTerMedNachDoktoren : SortedDictionary<int, MoTerminbereicheFürTerMedNachDatum>
    {
        public void InsertItem(int doctorsId, MOTerminbereichFürTerMed date)
        {
            if (! base.ContainsKey(doctorsId))
            {
                /// Wenn es für diesen Doktor noch keinen Eintrag gibt, dann erzeuge ihn.
                base.Add(doctorsId, new MoTerminbereicheFürTerMedNachDatum());
            }

            /// Zu diesem Doktor gibt es bereits einen Eintrag. Füge oder aktualisiere ihn.
            base[doctorsId].InsertItem(date);
        }
    }

    public class MoTerminbereicheFürTerMedNachDatum : SortedDictionary<int, MOTerminbereichListeFürTerMed>
    {

        /// <summary>
        /// Keyed by the range's Datum int, so ranges of different days never merge.
        /// </summary>
        public void InsertItem(MOTerminbereichFürTerMed date)
        {
            if (!base.ContainsKey(date.Datum))
            {
                /// Wenn es für dieses Datum noch keinen Eintrag gibt, dann erzeuge ihn.
                base.Add(date.Datum, new MOTerminbereichListeFürTerMed());
            }

            /// Zu diesem Datum gibt es bereits einen Eintrag. Füge oder aktualisiere ihn.
            base[date.Datum].InsertItem(date);
        }
    }

    /// <summary>
    /// One merged booked range plus the highest booking id folded into it. Its time properties read
    /// through ZeitabschnittMO, so a merge that rewrites that object changes what this range
    /// reports.
    /// </summary>
    public class MOTerminbereichFürTerMed
    {
        public ZeitabschnittMO ZeitabschnittMO { get;  set; }
        public int Datum
        {
            get
            { return ZeitabschnittMO.Datum; }
        }

        public int GesamtVon
        {
            get { return ZeitabschnittMO.GesamtVon; }
        }

        public int GesamtBis
        {
            get { return ZeitabschnittMO.GesamtBis; }
        }

        public int MaxBetroffeneBelTermineId { get; private set; }

        public MOTerminbereichFürTerMed(int belegteTermineId, int datum, int gesamtVon, int gesamtBis)
        {
            ZeitabschnittMO = new ZeitabschnittMO(datum, gesamtVon, gesamtBis);
            MaxBetroffeneBelTermineId = belegteTermineId;
        }

        /// <summary>
        /// Keeps the maximum: ids 7 then 5 leave 7, while ids 5 then 9 give 9.
        /// </summary>
        public void SetMaxIdIf(int newBelegteTermineId)
        {
            if (newBelegteTermineId > MaxBetroffeneBelTermineId)
            {
                MaxBetroffeneBelTermineId = newBelegteTermineId;
            }
        }
    }

    public class Zeitabschnitt
    {
        public DateTime Von { get; private set; }
        public DateTime Bis { get; private set; }

        public Zeitabschnitt(ZeitabschnittMO zeitabschnittMO) : 
            this(zeitabschnittMO.Datum, zeitabschnittMO.GesamtVon, zeitabschnittMO.GesamtBis)
        {
        }
        /// <summary>
        /// Bis is built from GesamtBis + 1, turning the inclusive last value into an exclusive end,
        /// the same conversion Fill uses for m_ende.
        /// </summary>
        public Zeitabschnitt(int moDatum, int moZeitVon, int moZeitBis)
        {
            this.Von = DB_BEN_Utility.GetDateTimeMitUhrzeit(moDatum, moZeitVon);
            this.Bis = DB_BEN_Utility.GetDateTimeMitUhrzeit(moDatum, moZeitBis + 1);
        }

        /// <summary>
        /// Takes ready DateTime bounds as given; Fill uses this constructor for clipped sections
        /// and gap sections.
        /// </summary>
        public Zeitabschnitt(DateTime vonDatumUndUhrzeit, DateTime bisDatumUndUhrzeit)
        {
            this.Von = vonDatumUndUhrzeit;
            this.Bis = bisDatumUndUhrzeit;
        }
    }

    /// <summary>
    /// Built for one day. Fill appends one entry for each event that overlaps at least one booked
    /// range; events with no overlap are left out.
    /// </summary>
    public class TerMedEventListeMitZugehörigenMOZeitabschnitten :  List<TerMedEventMitZugehörigenMOZeitabschnitten>
    {
        public DateTime DatumOhneUhrzeit { get; private set; }

        public TerMedEventListeMitZugehörigenMOZeitabschnitten(DateTime datumOhneUhrzeit)
        {
            DatumOhneUhrzeit = datumOhneUhrzeit;
        }

        /// <summary>
        /// Events are handled one at a time and independently; the same day list is read for each
        /// event and is not changed.
        /// </summary>
        public void Fill(List<TerMedCalendar> terMedEventsForDay,   MOTerminbereichListeFürTerMed termineAmTag)
        {
            foreach (TerMedCalendar terMedEvent in terMedEventsForDay)
            {
                GeordneteZeitabschnitteFürTerMed geordneteZeitAbschnitte = new GeordneteZeitabschnitteFürTerMed(terMedEvent.Uid);
                bool belegter_Zeitabschnitt_gefunden = false;
                // The cursor starts at the event's start (TimeZoneDate.Date holds the time too), so a
                // gap before the first booked range becomes an Open section.
                DateTime ende_des_letzten_belegten_Zeitabschnitts = terMedEvent.DtStart.Date;

                foreach (KeyValuePair<int, MOTerminbereichFürTerMed> keyvaluePair in termineAmTag)
                {

                    MOTerminbereichFürTerMed termin = keyvaluePair.Value;   /// Dies ist ein MO - Termin
                    DateTime m_anfang = DB_BEN_Utility.GetDateTimeMitUhrzeit(termin.Datum, termin.GesamtVon);
                    // The + 1 makes the end exclusive, matching the Zeitabschnitt constructor that
                    // takes MO values.
                    DateTime m_ende = DB_BEN_Utility.GetDateTimeMitUhrzeit(termin.Datum, termin.GesamtBis + 1);

                    // Strict comparisons: a range that ends exactly at the event start, or starts
                    // exactly at its end, is not counted.
                    if (DateTime.Compare(m_ende, terMedEvent.DtStart.Date) > 0 &&
                        DateTime.Compare(m_anfang, terMedEvent.DtEnd.Date) < 0)
                    {
                        DateTime m_beginn_im_terMed_termin = m_anfang;
                        DateTime m_ende_im_terMed_termin = m_ende;
                        // Clip the range to the event, e.g. a range of 07:30–08:15 against an
                        // event of 08:00–10:00 becomes 08:00–08:15, and no gap is added before it
                        // because the cursor is already 08:00.
                        if (DateTime.Compare(m_anfang, terMedEvent.DtStart.Date) <= 0)
                        {
                            m_beginn_im_terMed_termin = terMedEvent.DtStart.Date;
                        }

                        if (DateTime.Compare(m_ende, terMedEvent.DtEnd.Date) >= 0)
                        {
                            m_ende_im_terMed_termin = terMedEvent.DtEnd.Date;
                        }

                        Zeitabschnitt zeitabschnitt = new Zeitabschnitt(m_beginn_im_terMed_termin, m_ende_im_terMed_termin);

                        ZeitabschnittMitTerMedStatus abschnittMitLage = new ZeitabschnittMitTerMedStatus(zeitabschnitt, CalDavStatus.Booked, termin.MaxBetroffeneBelTermineId);

                        // Add the gap since the cursor as an Open section before the booked
                        // section itself.
                        FülleVorigeLückeMitFreiemBlockIf(geordneteZeitAbschnitte, ende_des_letzten_belegten_Zeitabschnitts, zeitabschnitt.Von, CalDavStatus.Open);
                        geordneteZeitAbschnitte.AddItem(abschnittMitLage);

                        // zeitabschnitt ist nun der aktuelle Zeitabschnitt
                        ende_des_letzten_belegten_Zeitabschnitts = zeitabschnitt.Bis;
                        belegter_Zeitabschnitt_gefunden = true;
                    }
                }
                // Worked example: an event of 08:00–10:00 and one range converting to 08:30–09:00
                // give Open 08:00–08:30, Booked 08:30–09:00 carrying the range's max id, and Open
                // 09:00–10:00 from the tail fill below.
                if (belegter_Zeitabschnitt_gefunden)
                {
                    FülleVorigeLückeMitFreiemBlockIf(geordneteZeitAbschnitte, ende_des_letzten_belegten_Zeitabschnitts, terMedEvent.DtEnd.Date, CalDavStatus.Open);
                    TerMedEventMitZugehörigenMOZeitabschnitten terMedEventMitZugehörigenMOZeitabschnitten = new TerMedEventMitZugehörigenMOZeitabschnitten(terMedEvent, geordneteZeitAbschnitte);
                    this.Add(terMedEventMitZugehörigenMOZeitabschnitten);

                }
            }
        }
        private static void FülleVorigeLückeMitFreiemBlockIf( GeordneteZeitabschnitteFürTerMed geordneteZeitAbschnitte, 
            DateTime endeVorigerBlock, 
            DateTime anfangNeuerBlock, 
            CalDavStatus zielStatusFürTerMed)
        {
            // Gab es im TerMed - Event eine Lücke zwischen dem vorigen MO-Block und dem aktuellen? 
            // -> Dann fülle die Lücke mit einem Block mit dem übergebenen TerMed-Status
            if ( DateTime.Compare(endeVorigerBlock, anfangNeuerBlock) < 0)
            {
                // Gap sections get id 0; equal or reversed bounds add nothing.
                Zeitabschnitt zeitabschnitt = new Zeitabschnitt(endeVorigerBlock, anfangNeuerBlock);
                ZeitabschnittMitTerMedStatus freienAbschnitt = new ZeitabschnittMitTerMedStatus(zeitabschnitt, zielStatusFürTerMed, 0);

                geordneteZeitAbschnitte.AddItem(freienAbschnitt);
            }
        }
    }

    public class TerMedEventMitZugehörigenMOZeitabschnitten
    {
        public TerMedCalendar TerMedEvent { get; private set; }
        public GeordneteZeitabschnitteFürTerMed MOZeitabschnitte { get; private set; }

        public TerMedEventMitZugehörigenMOZeitabschnitten(TerMedCalendar terMedEvent, GeordneteZeitabschnitteFürTerMed moZeitabschnitte)
        {
            TerMedEvent = terMedEvent;
            MOZeitabschnitte = moZeitabschnitte;
        }
    }

    /// <summary>
    /// Sections of one event, keyed by a number derived only from the start time of day, so the
    /// ordering ignores the date.
    /// </summary>
    public class GeordneteZeitabschnitteFürTerMed : SortedDictionary<int, ZeitabschnittMitTerMedStatus>
    {
        public String TerMedEventUid { get; private set; }

        public GeordneteZeitabschnitteFürTerMed(String terMedEventUid)
        {
            TerMedEventUid = terMedEventUid;
        }

        public void AddItem(ZeitabschnittMitTerMedStatus abschnittMitLage)
        {
            // The key comes from Von formatted with the current culture's short time pattern and
            // then converted by GetDBDate. SortedDictionary.Add throws ArgumentException if two
            // sections map to the same key.
            int dBDate = DB_BEN_Utility.GetDBDate(abschnittMitLage.Zeitabschnitt.Von.ToShortTimeString(), garviLin.dbDatenArt.mdlUhrzeit);
            Add(dBDate, abschnittMitLage);
        }
    }

    /// <summary>
    /// One section with its target status: Open gap sections carry 0 as id, booked ones carry the
    /// merged range's highest booking id.
    /// </summary>
    public class ZeitabschnittMitTerMedStatus
    {
        public Zeitabschnitt Zeitabschnitt { get; private set; }
        public CalDavStatus ZielStatus { get; private set; }
        public int MaxBetroffeneMOBelTermineId { get; private set;  }
        public ZeitabschnittMitTerMedStatus(Zeitabschnitt abschnitt, CalDavStatus zielStatus, int maxBetroffeneMOBelTermineId)
        {
            this.Zeitabschnitt = abschnitt;
            ZielStatus = zielStatus;
            MaxBetroffeneMOBelTermineId = maxBetroffeneMOBelTermineId;
        }
    }


    /// <summary>
    /// Bounds of a range that can be changed after creation: Datum is fixed at construction, while
    /// GesamtVon and GesamtBis are rewritten by merges in MOTerminbereichListeFürTerMed.InsertItem.
    /// </summary>
    public class ZeitabschnittMO
    {
        public int Datum { get; private set; }

        public int GesamtVon { get; set; } // Uhrzeit, die zu Beginn des Zeitabschnitts erreichbar ist.

        public int GesamtBis { get; set; }  // Letzte Uhrzeit, die zu Ende des Zeitabschnitts erreichbar ist.

        public ZeitabschnittMO(int datum, int gesamtVon, int gesamtBis)
        {
            Datum = datum;
            GesamtVon = gesamtVon;
            GesamtBis = gesamtBis;

        }
    }


}
