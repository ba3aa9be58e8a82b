/*
 * Keeps an in-memory cache of appointment days, keyed by a numeric date value, and answers XML
 * queries from it. Range and single-day queries load missing days on demand through LadeTag before
 * reading. Lookups by appointment ID or patient search only the days already cached.
 * LadeTageAsyncron fills the cache on a pool thread through LT, so that thread and the query
 * methods use the same mDates dictionary. The four Lade...SQL helpers copy one SqlDataReader row
 * into a record object, using GibReaderInhaltZuFeldName so that NULL columns arrive as typed zero
 * values; each logs a failure and reports it by returning false.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Linq;

using de.syriRia.Diagnostics;
using de.syriRia.Settings;

using syvaVikKernelV310S;

using dalvoTo;

#endregion usings

namespace de.syriRia.Terminplaner
{
    public partial class clDates
    {
        private ConnectionStringBuilder mProviderString;

        /// <summary>
        /// Days already loaded, keyed by their numeric date value. A date can appear only once, so
        /// Add with a date that is already cached throws ArgumentException.
        /// </summary>
        private Dictionary<long, clDate> mDates = new Dictionary<long, clDate>();

        /// <summary>
        /// Its signature matches LT, so LT can be started on a pool thread with BeginInvoke.
        /// </summary>
        private delegate void LadeTageDelegate(int vonDatum, int bisDatum, bool neu);

        public clDates(ConnectionStringBuilder providerString)
        {
            mProviderString = providerString;
        }

        /// <summary>
        /// Loads the days from vonDatum to bisDatum inclusive. With neu false it makes one LadeTag
        /// call per day; with neu true it makes a single LadeTagesDatennew call for the whole
        /// range. Any exception is logged and swallowed, so a caller waiting on the IAsyncResult
        /// from LadeTageAsyncron sees no failure.
        /// </summary>
        private void LT(int vonDatum, int bisDatum, bool neu)
        {
            try
            {
                if (!neu)
                {
                    // Steps through numeric date values one at a time, so 10 to 12 loads days 10,
                    // 11 and 12; if vonDatum is greater than bisDatum, nothing is loaded.
                    for (int tag = vonDatum; tag <= bisDatum; tag++)
                        {
                        clDate mTagesdatenA = LadeTag(tag);

                        if ((mTagesdatenA != null) && (mTagesdatenA.BelegteTermine != null) && (mTagesdatenA.BelegteTermine.Count > 0))
                        {
                            int _BelegteTermineCount = mTagesdatenA.BelegteTermine.Count;
                        }
                    }
                }
                else //new
                {
                    LadeTagesDatennew(vonDatum, bisDatum);
                }
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);
            }
        }

        /// <summary>
        /// Concatenates the XML lines of every day from vonDatum to bisDatum inclusive, in
        /// ascending order, and loads each day that is not yet cached first. A range of 5 to 7
        /// therefore yields the lines of day 5, then 6, then 7.
        /// </summary>
        private List<string> GetDatesXML(int vonDatum, int bisDatum)
        {
            Verboser.WriteLineInfo(string.Format("GetDatesXML, von {0} bis {1}", vonDatum, bisDatum));
            List<string> result = new List<string>();
            for (int i = vonDatum; i <= bisDatum; i++)
            {
                if (!mDates.Keys.Contains(i))
                {
                    LadeTag(i);
                }

                // Checked again because LadeTag may leave no entry for this day. Indexing mDates
                // directly would then throw KeyNotFoundException; skipping means such a day adds
                // no lines.
                if (mDates.ContainsKey(i))
                {
                    result.AddRange(mDates[i].XML);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the XML of the first cached day that holds the appointment, or an empty list if
        /// no loaded day has it. Nothing is loaded here, so the day must already be cached; the
        /// ID_istgleich query in GetXML loads it beforehand when it can.
        /// </summary>
        private List<string> GetTerminXML(int termindID)
        {
            List<string> result = new List<string>();

            foreach (clDate date in mDates.Values)
            {
                if (date.BelegteTermine.ContainsKey(termindID))
                {
                    // ToList builds a new list, so changes the caller makes to the result do not
                    // touch the stored appointment's lines.
                    result = date.BelegteTermine[termindID].XML.ToList();
                    break;
                }
            }

            return result;
        }

        #region öffentliche Methoden

        /// <summary>
        /// Starts LT on a thread-pool thread and returns at once, with no callback or state object.
        /// The caller waits on or polls the returned IAsyncResult to know when loading has
        /// finished.
        /// </summary>
        public IAsyncResult LadeTageAsyncron(int vonDatum, int bisDatum, bool neu)
        {
            return new LadeTageDelegate(LT).BeginInvoke(vonDatum, bisDatum, neu, null, null);
        }

        /// <summary>
        /// Only reports whether the day is cached; it never loads it.
        /// </summary>
        public bool ContainsDate(int date)
        {
            return mDates.ContainsKey(date);
        }

        /// <summary>
        /// Removes the appointment from every cached day that holds it, not just the first. Returns
        /// true even when no day holds it, and false only when an exception was logged.
        /// </summary>
        public bool DeleteTermin(int terminID)
        {
            bool blnSucc = true;

            try
            {
                foreach (clDate date in mDates.Values)
                {
                    if (date.BelegteTermine.ContainsKey(terminID))
                    {
                        date.DeleteTermin(terminID);
                    }
                }
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);
                blnSucc = false;
            }

            return blnSucc;
        }

        /// <summary>
        /// Returns the first non-null result of clDate.GetTermin over the cached days, or null when
        /// no loaded day has the ID. Days that are not cached are not searched.
        /// </summary>
        public clTermin GetTermin(int terminID)
        {
            clTermin result = null;

            foreach (clDate date in mDates.Values)
            {
                result = date.GetTermin(terminID);
                if (result != null)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Stores date under datum, or a new empty clDate when date is null, and returns the stored
        /// instance so the caller can fill it. If datum is already cached, Dictionary.Add throws
        /// ArgumentException and nothing is replaced.
        /// </summary>
        public clDate Add(Int64 datum, clDate date)
        {
            clDate res = date ?? new clDate();
            mDates.Add(datum, res);
            return res;
        }

        /// <summary>
        /// Looks at cached days only and returns null for a day that is not loaded, without loading
        /// it.
        /// </summary>
        public clDate GetDate(Int64 datum)
        {
            clDate result = null;
            if (mDates.ContainsKey(datum))
            {
                result = mDates[datum];
            }

            return result;
        }

        /// <summary>
        /// ruft alle Termine des angegebenen Patienten zurück
        /// </summary>
        public List<string> GetTermineFuerPatient(int patientid)
        {
            // Searches only cached days and concatenates the XML lines of each appointment whose
            // PatientID matches. An exception stops the search, and the lines gathered so far are
            // returned.
            List<string> result = new List<string>();

            try
            {
                foreach (clDate date in mDates.Values)
                {
                    foreach (clTermin termin in date.BelegteTermine.Values)
                    {
                        if (termin.PatientID == patientid)
                        {
                            result.AddRange(termin.XML);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);
            }

            return result;
        }

        /// <summary>
        /// Dispatches on the query kind. Each case reads the values it needs from parameters
        /// through ToString and Int32.Parse, then delegates to a helper. A missing parameter, a
        /// non-numeric value or any other exception is logged, and the list built so far is
        /// returned, which is empty in every case except the CreateResult one. Query kinds not
        /// listed also return an empty list.
        /// </summary>
        public List<string> GetXML(SqlAbfrage abfrage, object[] parameters)
        {
            List<string> result = new List<string>();
            int von = 0;
            int bis = 0;
            int kurztext = 0;

            try
            {
                #region case in

                switch (abfrage)
                {
                    case SqlAbfrage.PlanAlleDatumRange:

                    case SqlAbfrage.PersonenAlleDatumRange:

                    case SqlAbfrage.RaeumeAlleDatumRange:
                        // Range queries: parameters[0] and parameters[1] are the first and last
                        // day of the range.
                        von = Int32.Parse(parameters[0].ToString());
                        bis = Int32.Parse(parameters[1].ToString());
                        result = GetDatesXML(von, bis);
                        break;

                    case SqlAbfrage.RaumID:

                    case SqlAbfrage.PersonenId:

                    case SqlAbfrage.PlanID:
                        // Like the range queries, but the range is in parameters[1] and
                        // parameters[2]. parameters[0] must still parse as an integer, or the
                        // query fails and returns empty.
                        kurztext = Int32.Parse(parameters[0].ToString());
                        von = Int32.Parse(parameters[1].ToString());
                        bis = Int32.Parse(parameters[2].ToString());
                        result = GetDatesXML(von, bis);
                        break;

                    case SqlAbfrage.Datum:
                        // Single day: both bounds come from parameters[0], so exactly one day is
                        // loaded and returned.
                        von = Int32.Parse(parameters[0].ToString());
                        bis = Int32.Parse(parameters[0].ToString());
                        result = GetDatesXML(von, bis);
                        break;

                    case SqlAbfrage.PatientenIdAlleTermine:
                        kurztext = Int32.Parse(parameters[0].ToString());
                        von = Int32.Parse(parameters[1].ToString());
                        bis = Int32.Parse(parameters[2].ToString());

                        // Clamps the requested range to today's date value through today plus 90.
                        // For example, with today as T, von = T - 5 and bis = T + 200 become T and
                        // T + 90; if von is already above T + 90, the range is empty.
                        int aktDatum = DB_BEN_Utility.GetDBDate(DB_BEN_Utility.TagesDatumFormat.h);
                        von = Math.Max(von, aktDatum);
                        bis = Math.Min(bis, aktDatum + 90);

                        result = GetPatientenIdAlleTermineXML(von, bis, kurztext);
                        break;

                    case SqlAbfrage.PatientenId:
                        kurztext = Int32.Parse(parameters[0].ToString());
                        von     = Int32.Parse(parameters[1].ToString());
                        // Without a third parameter the range ends at von + 600, so von 1000 gives
                        // bis 1600.
                        if (parameters.Count() > 2)
                        {
                            bis = Int32.Parse(parameters[2].ToString());
                        }
                        else
                        {
                            bis = von + 600;
                        }
                        result  = GetPatientenIdAlleTermineXML(von, bis, kurztext);
                        break;

                    case SqlAbfrage.ID_istgleich:
                        // An optional second parameter gives the appointment's day. When it parses
                        // to a non-zero value that is not cached, that day is loaded first,
                        // because GetTerminXML searches only cached days.
                        if (parameters.Length > 1)
                        {
                            int terminDatum = 0;
                            // parameters[1] is cast to string directly, so a value of another type
                            // throws and the query returns empty. A non-numeric string only skips
                            // the preload.
                            if (Int32.TryParse((string)parameters[1], out terminDatum))
                            {
                                if ((terminDatum != 0) && !ContainsDate(terminDatum))
                                {
                                    LadeTag(terminDatum);
                                }
                            }
                        } 
                        result = GetTerminXML(Int32.Parse(parameters[0].ToString()));
                        break;

                    case SqlAbfrage.Recall:
                        // parameters[0] and parameters[1] give the range handed to
                        // GetRecallTermineXML.
                        von = Int32.Parse(parameters[0].ToString());
                        bis = Int32.Parse(parameters[1].ToString());
                        result = GetRecallTermineXML(von, bis);
                        break;

                    case SqlAbfrage.KombiMasterAbDatum:
                    case SqlAbfrage.Geloeschte:
                    case SqlAbfrage.Statistik:
                        // result is not reassigned here, so the list returned is the same instance
                        // that CreateResult receives.
                        CreateResult(result, abfrage, parameters);
                        break;
                }

                #endregion case in
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);
            }

            return result;
        }

        #endregion öffentliche Methoden

        #region private Methoden

        /// <summary>
        /// LadeBehandlerinCol zum Laden Behandler zu passendem Termin
        /// </summary>
        private bool LadeBehandlerinCol(clBelTerminePersonal mBehandler, ref colBelTerminePersonal mBehandlercol)
        {
            bool blnSucc = false;

            // Each field is copied into a local first because colBelTerminePersonal.Add takes
            // every argument by ref, and a ref argument must be a variable, not a method result.
            Int32 lfdNummer = mBehandler.get_lfdNummer();

            Int32 BTID = mBehandler.get_BTID();
            Int32 Datum = mBehandler.get_Datum();
            Int32 PersonVon = mBehandler.get_PersonVon();
            Int32 PersonBis = mBehandler.get_PersonBis();
            string Art = mBehandler.get_Art();
            short Behandler = mBehandler.get_Behandler();
            Int32 PersonId = mBehandler.get_PersonId();

            mBehandlercol.Add(ref lfdNummer, ref BTID, ref Datum, ref PersonVon, ref PersonBis, ref Art, ref Behandler, ref PersonId);

            return blnSucc;
        }

        /// <summary>
        /// LadeEinenBehandlerSQL lädt einen (1) Behandler
        /// </summary>
        private bool LadeEinenBehandlerSQL(SqlDataReader reader, out clBelTerminePersonal mBehandler)
        {
            // mBehandler is created before the try, so the caller always gets an object; it is
            // only partly filled when a read fails, and the return value says whether every field
            // was read. Each cast unboxes, so the column must hold exactly that type: Behandler as
            // Int16 and the others as Int32.
            mBehandler = new clBelTerminePersonal();
            bool blnSucc = false;
            try
            {
                mBehandler.set_Art(GibReaderInhaltZuFeldName("Art", reader).ToString());
                mBehandler.set_Behandler((short)GibReaderInhaltZuFeldName("Behandler", reader));
                mBehandler.set_BTID((Int32)GibReaderInhaltZuFeldName("BTID", reader));
                mBehandler.set_Datum((Int32)GibReaderInhaltZuFeldName("Datum", reader));
                mBehandler.set_lfdNummer((Int32)GibReaderInhaltZuFeldName("lfdNummer", reader));
                mBehandler.set_PersonBis((Int32)GibReaderInhaltZuFeldName("PersonBis", reader));
                mBehandler.set_PersonId((Int32)GibReaderInhaltZuFeldName("PersonId", reader));
                mBehandler.set_PersonVon((Int32)GibReaderInhaltZuFeldName("PersonVon", reader));

                blnSucc = true;
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);
            }
            return blnSucc;
        }

        /// <summary>
        /// GibReaderInhaltZuFeldName für Reader zu passend zu Query
        /// </summary>
        private object GibReaderInhaltZuFeldName(string Feldname, SqlDataReader reader)
        {
            // Returns the named column's value from the reader's current row, so the reader must
            // already be positioned on a row.
            object xxreadin = null;

            xxreadin = new object();
            int ix = 0;

            // GetOrdinal throws IndexOutOfRangeException for a column name the result set lacks;
            // the calling loader catches it and returns false.
            ix = reader.GetOrdinal(Feldname);

            Type xxx1Typ = reader.GetFieldType(ix);
            xxreadin = reader[ix];
            // NULL is replaced by a typed zero so that callers can unbox it with a direct cast: 0
            // for Int32, (short)0 for Int16, false, an empty string, or (byte)0. A NULL in a
            // column of any other type comes back as DBNull.Value, and casting that fails.
            if (xxreadin == null || xxreadin == DBNull.Value)
            {
                // Switches on the CLR type name the reader reports for the column, for example
                // Int32 for an int column and Int16 for a smallint.
                switch (xxx1Typ.Name.ToString())
                {
                    case "Int32": { xxreadin = 0; break; }
                    case "Int16": { xxreadin = (short)0; break; }
                    case "Boolean": { xxreadin = false; break; }
                    case "String": { xxreadin = ""; break; }
                    case "Byte": { xxreadin = (Byte)0; break; }
                }
            }
            return xxreadin;
        }

        /// <summary>
        /// LadeBelegtenTerminSQL lädt einzelne Filiale zu Tag den belegten Termin
        /// </summary>
        private bool LadeBelegtenTerminSQL(SqlDataReader reader, ref colBelegteTermine mcolBelegte, int mbelegteTerminId)
        {
            // The entry is added under "T" plus the ID, so ID 42 gives key "T42". Because this
            // happens before the try, the entry stays in mcolBelegte even when a later read fails
            // and false is returned.
            clBelegteTermine aclBelegteTermine = mcolBelegte.AddNew("T" + mbelegteTerminId.ToString());

            bool blnSucc = false;
            try
            {
                aclBelegteTermine.BelegteTermineID = mbelegteTerminId;
                aclBelegteTermine.set_PatientenId((Int32)GibReaderInhaltZuFeldName("PatientenId", reader));
                aclBelegteTermine.set_Datum((Int32)GibReaderInhaltZuFeldName("Datum", reader));
                aclBelegteTermine.set_MakroJoinId((Int32)GibReaderInhaltZuFeldName("MakroJoinId", reader));

                aclBelegteTermine.set_Abbruch((bool)GibReaderInhaltZuFeldName("Abbruch", reader));
                aclBelegteTermine.set_Ankunft((short)GibReaderInhaltZuFeldName("Ankunft", reader));
                // The Assi, Arzt and AssistenzID fields are not read from the row; they are always
                // set to 0.
                aclBelegteTermine.set_Assi1Von(0);
                aclBelegteTermine.set_Assi1Bis(0);
                aclBelegteTermine.set_Assi2Bis(0);
                aclBelegteTermine.set_Assi2Von(0);
                aclBelegteTermine.set_ArztBis(0);
                aclBelegteTermine.set_ArztVon(0);
                aclBelegteTermine.set_AssistenzID(0);
                // FreieTerminId becomes 0 when ArtVergabe is "M" and 1 for any other value,
                // including the empty string a NULL yields. The Ankunft check below runs
                // afterwards and overrides either value with -1 when Ankunft is -1.
                if (GibReaderInhaltZuFeldName("ArtVergabe", reader).ToString() == "M")
                {
                    aclBelegteTermine.set_FreieTerminId(0);
                }
                else
                {
                    aclBelegteTermine.set_FreieTerminId(1);
                }
                if (aclBelegteTermine.get_Ankunft() == -1)
                {
                    aclBelegteTermine.set_FreieTerminId(-1);
                }
                // PatBis and PatVon are unboxed as Int32 and then narrowed to short; unless
                // overflow checking is enabled, a value above 32767 wraps rather than failing.
                aclBelegteTermine.set_PatBis((short)(Int32)GibReaderInhaltZuFeldName("PatBis", reader));
                aclBelegteTermine.set_PatVon((short)(Int32)GibReaderInhaltZuFeldName("PatVon", reader));
                // GesamtBis and GesamtVon are unboxed straight to short, so these columns must be
                // smallint, or the cast throws and false is returned.
                aclBelegteTermine.set_GesamtBis((short)GibReaderInhaltZuFeldName("GesamtBis", reader));
                aclBelegteTermine.set_GesamtVon((short)GibReaderInhaltZuFeldName("GesamtVon", reader));
                aclBelegteTermine.set_RaumID((Int32)GibReaderInhaltZuFeldName("RaumID", reader));
                aclBelegteTermine.set_GeraeteID((Int32)GibReaderInhaltZuFeldName("GeraeteID", reader));
                aclBelegteTermine.set_PersonID((Int32)GibReaderInhaltZuFeldName("PersonId", reader));
                aclBelegteTermine.set_MethodeID((Int32)GibReaderInhaltZuFeldName("MethodeID", reader));
                aclBelegteTermine.set_PatName(GibReaderInhaltZuFeldName("PatName", reader).ToString());
                aclBelegteTermine.set_PlanID((Int32)GibReaderInhaltZuFeldName("PlanId", reader));
                aclBelegteTermine.set_KombMasterId(GibReaderInhaltZuFeldName("MethodeMaster", reader).ToString());
                aclBelegteTermine.set_Notiz(GibReaderInhaltZuFeldName("Notiz", reader).ToString());

                blnSucc = true;
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);
            }
            return blnSucc;
        }

        /// <summary>
        /// LadePatientSQL zu vorhandenem Termin
        /// </summary>
        private bool LadePatientSQL(SqlDataReader reader, out clPatient mPatient)
        {
            // As with the other loaders, mPatient exists even when a read fails. A NULL in a
            // listed column becomes the typed default, so a NULL string column yields an empty
            // string and a NULL bit column false.
            mPatient = new clPatient();
            bool blnSucc = false;
            try
            {
                mPatient.PatId = ((Int32)GibReaderInhaltZuFeldName("PatId", reader));
                mPatient.PatName = GibReaderInhaltZuFeldName("PatName", reader).ToString();
                mPatient.Vorname = GibReaderInhaltZuFeldName("Vorname", reader).ToString();
                mPatient.GeburtsdatumZahl = ((Int32)GibReaderInhaltZuFeldName("GeburtsdatumZahl", reader));
                mPatient.Geschlecht = GibReaderInhaltZuFeldName("Geschlecht", reader).ToString();
                mPatient.Titel = GibReaderInhaltZuFeldName("Titel", reader).ToString();
                mPatient.NamensZusatz = GibReaderInhaltZuFeldName("NamensZusatz", reader).ToString();
                mPatient.Strasse = GibReaderInhaltZuFeldName("Strasse", reader).ToString();
                mPatient.OrtsPointer = ((Int32)GibReaderInhaltZuFeldName("OrtsPointer", reader));
                mPatient.Telefon = GibReaderInhaltZuFeldName("Telefon", reader).ToString();
                mPatient.IdExtern = ((Int32)GibReaderInhaltZuFeldName("IdExtern", reader));
                mPatient.email = GibReaderInhaltZuFeldName("email", reader).ToString();
                mPatient.Handy = GibReaderInhaltZuFeldName("Handy", reader).ToString();
                mPatient.Privat = ((bool)GibReaderInhaltZuFeldName("Privat", reader));
                mPatient.set_KurzText(GibReaderInhaltZuFeldName("KurzText", reader).ToString());
                mPatient.set_WochenTag(GibReaderInhaltZuFeldName("WochenTag", reader).ToString());
                mPatient.set_VorNachMittagGanz(GibReaderInhaltZuFeldName("VorNachMittagGanz", reader).ToString());
                // OffsetinTagen is unboxed as short, so its column must be smallint.
                mPatient.set_OffsetinTagen((short)(GibReaderInhaltZuFeldName("OffsetinTagen", reader)));
                mPatient.set_FirmenPointer(((Int32)GibReaderInhaltZuFeldName("FirmenPointer", reader)));
                mPatient.set_TelefonFirma(GibReaderInhaltZuFeldName("TelefonFirma", reader).ToString());
                mPatient.set_Fax(GibReaderInhaltZuFeldName("Fax", reader).ToString());
                mPatient.set_BevorzugterBehandler(((Int32)GibReaderInhaltZuFeldName("BevorzugterBehandler", reader)));
                mPatient.set_NeuerPatient((bool)GibReaderInhaltZuFeldName("NeuerPatient", reader));
                mPatient.set_Frei1((bool)GibReaderInhaltZuFeldName("Frei1", reader));
                mPatient.set_Frei2((bool)GibReaderInhaltZuFeldName("Frei2", reader));
                mPatient.set_KeineSMSVersenden((bool)GibReaderInhaltZuFeldName("KeineSMSVersenden", reader));
                mPatient.set_TelefonNotiz(GibReaderInhaltZuFeldName("TelefonNotiz", reader).ToString());

                blnSucc = true;
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);
            }
            return blnSucc;
        }

        /// <summary>
        /// LadeBelegtNewMasterTerminSQL zur Anzeige Termin und Master Daten
        /// </summary>
        private bool LadeBelegtNewMasterTerminSQL(SqlDataReader reader, out clBelTermineMaster mclBelegterfuerTag)
        {
            // Copies one row into a new clBelTermineMaster. The object exists even when a read
            // fails, and false is then returned.
            mclBelegterfuerTag = new clBelTermineMaster();
            bool blnSucc = false;
            try
            {
                mclBelegterfuerTag.set_Abbruch((bool)GibReaderInhaltZuFeldName("Abbruch", reader));
                mclBelegterfuerTag.set_Ankunft((short)GibReaderInhaltZuFeldName("Ankunft", reader));
                mclBelegterfuerTag.set_ArtVergabe(GibReaderInhaltZuFeldName("ArtVergabe", reader).ToString());
                // Columns read with (short)(Int32), such as BeginnBehandlung, EndePraxis, PatBis
                // and PatVon, are int and narrowed. Those read with (short) alone must be
                // smallint, and PatArt must be tinyint for the byte cast.
                mclBelegterfuerTag.set_BeginnBehandlung((short)(Int32)GibReaderInhaltZuFeldName("BeginnBehandlung", reader));
                mclBelegterfuerTag.set_BelegteTermineID((Int32)GibReaderInhaltZuFeldName("BelegteTermineID", reader));
                mclBelegterfuerTag.set_Datum((Int32)GibReaderInhaltZuFeldName("Datum", reader));
                mclBelegterfuerTag.set_DatumTerminAnlage((Int32)GibReaderInhaltZuFeldName("DatumTerminAnlage", reader));
                mclBelegterfuerTag.set_EndeBehandlung((short)GibReaderInhaltZuFeldName("EndeBehandlung", reader));
                mclBelegterfuerTag.set_EndePraxis((short)(Int32)GibReaderInhaltZuFeldName("EndePraxis", reader));
                // The column is named in lowercase here; SqlDataReader.GetOrdinal tries an exact
                // match first and then a case-insensitive one.
                mclBelegterfuerTag.set_Flag((Int32)GibReaderInhaltZuFeldName("flag", reader));
                mclBelegterfuerTag.set_geloescht((bool)GibReaderInhaltZuFeldName("geloescht", reader));
                mclBelegterfuerTag.set_GeraeteID((Int32)GibReaderInhaltZuFeldName("GeraeteID", reader));
                mclBelegterfuerTag.set_GesamtBis((short)GibReaderInhaltZuFeldName("GesamtBis", reader));
                mclBelegterfuerTag.set_GesamtVon((short)GibReaderInhaltZuFeldName("GesamtVon", reader));
                mclBelegterfuerTag.set_MakroJoinId((Int32)GibReaderInhaltZuFeldName("MakroJoinId", reader));
                mclBelegterfuerTag.set_MethodeArt(GibReaderInhaltZuFeldName("MethodeArt", reader).ToString());
                mclBelegterfuerTag.set_MethodeID((Int32)GibReaderInhaltZuFeldName("MethodeID", reader));
                mclBelegterfuerTag.set_MethodeLfd((short)GibReaderInhaltZuFeldName("MethodeLfd", reader));
                mclBelegterfuerTag.set_MethodeMaster((Int32)GibReaderInhaltZuFeldName("MethodeMaster", reader));
                mclBelegterfuerTag.set_Notiz(GibReaderInhaltZuFeldName("Notiz", reader).ToString());
                mclBelegterfuerTag.set_PatArt((byte)GibReaderInhaltZuFeldName("PatArt", reader));
                mclBelegterfuerTag.set_PatBis((short)(Int32)GibReaderInhaltZuFeldName("PatBis", reader));
                mclBelegterfuerTag.set_PatientenId((Int32)GibReaderInhaltZuFeldName("PatientenId", reader));
                mclBelegterfuerTag.set_PatName(GibReaderInhaltZuFeldName("PatName", reader).ToString());
                mclBelegterfuerTag.set_PatNotiz((bool)GibReaderInhaltZuFeldName("PatNotiz", reader));
                mclBelegterfuerTag.set_PatVon((short)(Int32)GibReaderInhaltZuFeldName("PatVon", reader));
                mclBelegterfuerTag.set_PlanId((Int32)GibReaderInhaltZuFeldName("PlanId", reader));
                mclBelegterfuerTag.set_RaumId((Int32)GibReaderInhaltZuFeldName("RaumID", reader));
                mclBelegterfuerTag.set_RecallAusgefuehrt((bool)GibReaderInhaltZuFeldName("RecallAusgefuehrt", reader));
                mclBelegterfuerTag.set_SonderZeichen((short)GibReaderInhaltZuFeldName("SonderZeichen", reader));
                mclBelegterfuerTag.set_StationTerminAnlage(GibReaderInhaltZuFeldName("StationTerminAnlage", reader).ToString());
                mclBelegterfuerTag.set_UserTerminAnlage(GibReaderInhaltZuFeldName("UserTerminAnlage", reader).ToString());
                mclBelegterfuerTag.set_SMSVersendet((Int32)GibReaderInhaltZuFeldName("SMSVersendet", reader));
                mclBelegterfuerTag.set_EMailVersendet((Int32)GibReaderInhaltZuFeldName("EMailVersendet", reader));
                mclBelegterfuerTag.set_Aufgerufen((short)GibReaderInhaltZuFeldName("Aufgerufen", reader));
                mclBelegterfuerTag.set_AufrufModus((short)GibReaderInhaltZuFeldName("AufrufModus", reader));
                // A NULL in a string column arrives as an empty string, so this direct string cast
                // succeeds.
                mclBelegterfuerTag.set_NotizETerminal((string)GibReaderInhaltZuFeldName("NotizETerminal", reader));

                blnSucc = true;
            }
            catch (Exception e)
            {
                Verboser.WriteLineError(e);
            }
            return blnSucc;
        }
        #endregion private Methoden

    }
}
