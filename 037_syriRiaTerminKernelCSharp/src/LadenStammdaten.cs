/*
 * Loads the scheduling master tables from SQL Server into keyed in-memory directories, derives the
 * emergency, home-visit and external-method sets from the makro joins, and builds, corrects and
 * saves the precomputed occupancy in BelegungNeu. All loaders share one connection (conn) and one
 * reader field (myReader): LadeEineStammdatei opens the reader, the loader copies each row into a
 * fresh Directory, and then it closes the reader. Loading order matters, because MethodenGeraet
 * and MakroJoin rows are resolved through directories that earlier loaders filled;
 * LadeAlleTabellen keeps that order. Availability is held as strings of slot codes in which '2'
 * means available. JoinBeide2 and JoinEiner2 combine these strings slot by slot, and
 * WandlefuenfMinuteninBitKette widens each code to five '1' or '0' characters for the search in
 * GibUhrZeitenundAnzahl. MethodenPraxis rows can also make a round trip through a flat attribute
 * string and are written back with UPDATE statements.
 */
using garviLin;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;

namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Holds every loaded directory, the shared connection and the shared reader as public fields.
    /// Callers read results from those fields after running the loaders. Each Lade loader replaces
    /// its directory with a new instance rather than clearing the old one.
    /// </summary>
    public class LadenStammdaten
    {
        ///<summary>
        /// Tritt ein, wenn eine neue Progresseinstellung vom Prozess vorliegt
        ///</summary>
        public event EventHandler<ProgressEventArgs> Progress = null;

        /// <summary>
        /// Raises Progress with the shared myProgress instance, so every handler gets the same
        /// object, overwritten on each call. Callers pass a running counter as prozent, not a
        /// percentage. myProgress must be assigned before the first call when a handler is
        /// attached; the generating and saving methods create it when they start.
        /// </summary>
        protected void OnProgress(int prozent, String text)
        {
            // With no subscriber nothing is touched, so a null myProgress causes no error in that
            // case.
            if (Progress != null)
            {
                myProgress.ProgressValue = prozent;
                myProgress.Text = text;
                Progress(this, myProgress);
            }
        }

        #region Variablen

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten Methoden
        ///</summary>
        public Directory<MethodenItem> dirMethoden = null;

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten Personen
        ///</summary>
        public Directory<PersonenItem> dirPersonen = null;

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten Räume
        ///</summary>
        public Directory<RaeumeItem> dirRaeume = null;

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten Systeminfo
        ///</summary>
        public Directory<SystemInfo> dirSystemInfo = null;

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten Makrojoins
        ///</summary>
        public Directory<MakroJoinItem> dirMakroJoin = null;

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten MethodenGeräte
        ///</summary>
        public Directory<MethGeraItem> dirMethodeGeraet = null;

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten MethodenPersonen
        ///</summary>
        public Directory<MethPersItem> dirMethodePerson = null;

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten RaumGeräte
        ///</summary>
        public Directory<RaumGeraItem> dirRaumGeraet = null;

        ///<summary>
        ///Diese Variable enthält das Verzeichnis für die Stammdaten PlanAlleMethoden, das sind die Methoden, die in der Grundmaske
        ///im Assistent erzeugt wurden
        ///</summary>
        public Directory<PlanAlleMethodenItem> dirPlanAlleMethoden = null;

        ///<summary>
        ///Entsprechen den Methoden aus PlanAlleMethoden, dieses Verzeichnis enthält alle die Methoden, die auch für Notfälle angeboten werden dürfen
        ///</summary>
        public Directory<NotfallItem> dirNotfallMethoden = null;

        ///<summary>
        ///Entsprechen den Methoden aus PlanAlleMethoden, dieses Verzeichnis enthält alle die Methoden, die auch für Hausbesuche angeboten werden dürfen
        ///</summary>
        public Directory<HausbesuchItem> dirHausbesuchMethoden = null;

        ///<summary>
        ///Entsprechen den Methoden aus PlanAlleMethoden, dieses Verzeichnis enthält alle die Methoden, die über andere Raume/Ärzte/Therpeuten Besucht werden können
        ///</summary>
        public Directory<ExteneMethodeItem> dirExterneMethoden = null;

        /// <summary>
        /// Berechnete Belegung über alle Methoden, Räume, Patienten
        /// </summary>
        public Directory<BelegungNeuItem> dirBelegungNeu = null;

        /// <summary>
        /// Verzeichnis der MVZ-Praxen
        /// </summary>
        public Directory<MVZPraxisItem> dirMVZPraxen = null;

        /// <summary>
        /// Verzeichnis der Zuordnungen Termine - MVZ
        /// </summary> 
        public Directory<MethodenPraxisItem> dirMethodenPraxis = null;

        ///<summary>
        ///Dies ist die SQL Verbindungsvariable
        /// 
        /// hier gibt es Interne kann zur Speicherung genutzt werden
        ///</summary>
        public SqlConnection conn = null;

        ///<summary>
        ///Dies ist die SQLCommand Variable
        ///</summary>
        public SqlCommand cmd = null;

        ///<summary>
        ///Dies ist der SQLDataReader diese sollte nach dem Lesen mit ClassReader() geschlossen werden
        ///</summary>
        public SqlDataReader myReader = null;

        /// <summary>
        /// Event arguments reused for every Progress notification. KorrigiereMakroJoins,
        /// GeneriereBelegungNeu, GeneriereBelegungRaeume and SpeichereBelegung each replace it with
        /// a new instance when they start.
        /// </summary>
        private ProgressEventArgs myProgress = null;

        /// <summary>
        /// Date and time formatter from garviLin, used to get today's date, weekday names and clock
        /// texts. GibUhrZeitenundAnzahl replaces it on each call, also while GeneriereBelegungNeu
        /// is looping; that loop then carries on with the new instance.
        /// </summary>
        private garviLin.DBFORMAT mdlib = null;

        /// <summary>
        /// Set by LadeSystemInfo and read by KorrigiereMakroJoins to decide whether emergency times
        /// are collected at all.
        /// </summary>
        private bool mNotfallNurRaumUndPerson = false;

        /// <summary>
        /// LegeNeuenMethodePraxisSatzan, SpeichereMethodenPraxis and LadeMVZPraxen use this to
        /// reopen conn when it is closed. OeffneSqlCon does not store its argument here, so callers
        /// must set it themselves.
        /// </summary>
        private string mactiveSQLConnString = null;

        #endregion Variablen

        /// <summary>
        /// Aktueller SQL-Connection-String, mit dem eine geschlossene Verbindung wieder geöffnet wird
        /// </summary>
        public string activeSQLConnString
        {
            get { return mactiveSQLConnString; }
            set { mactiveSQLConnString = value; }
        }

        /// <summary>
        /// Ist gesetzt, wenn Notfälle nur Raum und Person blockieren (SystemInfo Typ 12, Liz3 enthält #NF=PR#)
        /// </summary>
        public bool NotfallNurRaumUndPerson
        {
            get { return mNotfallNurRaumUndPerson; }
            set { mNotfallNurRaumUndPerson = value; }
        }

        /// <summary>
        ///       Diese Funktion lädt alle Tabellen und bereitet die Daten
        ///       für den Binär Import auf
        ///     </summary>
        /// <param name="fehler"></param>
        /// <param name="gibMVZConnString"></param>
        /// <param name="verboseError"></param>
        /// <returns></returns>
        public bool LadeAlleTabellen(out String fehler, GibMVZConnectionStringHandler gibMVZConnString, VerboseErrorHandler verboseError)
        {
            // hier auf Methode bezogene Infos
            fehler = "";
            // Stays false only if an exception reaches this method. The loaders catch their own
            // errors and report them through return values of -1, which are not checked here.
            bool ret = false;
            try
            {
                // Order matters. LadeMethodenGeraet indexes dirRaumGeraet, and LadeMakroJoins
                // resolves each row through dirMethodePerson, dirMethodeGeraet, dirRaumGeraet,
                // dirPersonen and dirMethoden, so all of those must be loaded first. Each call
                // overwrites fehler, so after the sequence it holds only the text of the last
                // loader.
                LadeMethoden(true , out fehler);
                LadePersonen(true, out fehler);
                LadeRaeume(true, out fehler);
                // SystemInfo is read without the Ausfuehrung join. This call also sets
                // NotfallNurRaumUndPerson for later calls to KorrigiereMakroJoins.
                LadeSystemInfo(false, out fehler);
                LadeRaumGeraete(true, out fehler);
                LadeMethodenGeraet(true, out fehler);
                LadeMethodenPerson(true, out fehler);
                LadeMakroJoins(true, out fehler);
                // Loads the stored occupancy as it is; GeneriereBelegungNeu can rebuild it from
                // the makro joins instead.
                LadeBelegungNeu(false, out fehler);
                LadePlanAlleMethoden(false, out fehler);
                // Needs an open conn or a set activeSQLConnString. After reading, it may ask
                // gibMVZConnString for the connection string of the termine0 practice.
                LadeMVZPraxen(false, out fehler, gibMVZConnString,verboseError);
                LadeMethodenPraxis(false, out fehler);
                ret = true;
            }
            catch (Exception err)
            {
                // Only exceptions from outside the loaders' own try blocks land here, for example
                // from CloseReader, which each loader calls after its try block.
                fehler = err.ToString();
            }

            // hier auf Methode bezogene Infos Ende
            CloseReader();
            return ret;
        }

        #region Laden von Stammdaten: Methoden

        /// <summary>
        /// Baut die SQL Connection auf
        /// </summary>
        /// <param name="sqlConString"></param>
        /// <returns></returns>
        public Boolean OeffneSqlCon(String sqlConString)
        {
            Boolean gefunden = false;
            try
            {
                // conn is replaced by a new connection. If Open fails, conn still refers to this
                // unopened object, and the method returns false instead of throwing.
                conn = new SqlConnection(sqlConString);
                conn.Open();
                gefunden = true;
            }
            catch
            {
                gefunden = false;
            }
            return gefunden;
        }

        /// <summary>
        /// Closes and disposes conn but keeps the reference, so later State checks find it Closed
        /// and reopen it through OeffneSqlCon. A null conn is skipped.
        /// </summary>
        public void CloseSqlCon()
        {
            if (conn != null)
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Diese Funktion muss nach dem Lesen eines Recordsets aufgerufen werden um Specherplatz wiederherzustellen
        /// </summary>
        public void CloseReader()
        {
            // Closes the reader that LadeEineStammdatei opened last. myReader must not be null, so
            // this throws if no reader has been opened yet. Every loader calls it after its try
            // block, so the next query on the shared connection can run.
            myReader.Close();
            myReader.Dispose();
        }

        /// <summary>
        /// Aße Stammdatentabellen können mit dieser Funktion geladen werden
        /// </summary>
        /// <param name="dateiName"></param>
        /// <param name="whereBedingung"></param>
        /// <param name="mitAusnahmen"></param>
        /// <returns></returns>
        public String LadeEineStammdatei(String dateiName, String whereBedingung, Boolean mitAusnahmen)
        {
            // Returns the exception text when the query fails and an empty string on success. The
            // open reader is handed over through myReader, not returned.
            String fehler = "";
            String sql = "";
            if (mitAusnahmen)
            {
                // With mitAusnahmen, every row of the table is left-joined to its Ausfuehrung row
                // through AusfuehrungPointer, so rows without a match still appear, with null join
                // columns.
                sql = "select d.*,aus.* from " + dateiName + " as d left Join Ausfuehrung as aus on d.AusfuehrungPointer=aus.AusfuehrungId";
            }
            else
            {
                sql = "select * from " + dateiName;
            }
            // whereBedingung is appended as it is after a single space, so it must include its own
            // WHERE keyword; an empty string adds nothing.
            if (whereBedingung != "")
            {
                sql += " " + whereBedingung;
            }
            try
            {
                // On success, myReader points to the new reader. On failure, it keeps whatever
                // reader it had before.
                SqlCommand sq = new SqlCommand(sql, conn);
                myReader = sq.ExecuteReader();
            }
            catch (Exception Err)
            {
                fehler = Err.ToString();
            }

            return fehler;
        }

        /// <summary>
        /// Laden der Methoden ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeMethoden(Boolean mitAusnahmen, out String fehler)
        {
            // Returns the number of rows read, or -1 if any row fails. On failure, dirMethoden
            // keeps the rows added before the failing one.
            int position = 0;
            fehler = "";
            // Fehlermeldung
            // Spalte
            try
            {
                dirMethoden = new Directory<MethodenItem>();
                // A non-empty fehler here is not checked, so a failed query shows up as an
                // exception from myReader.Read; the catch block then replaces fehler with that
                // exception's text and returns -1.
                fehler = LadeEineStammdatei("Methoden", "", true);

                while (myReader.Read())
                {
                    position++;
                    MethodenItem item = new MethodenItem();
                    // Non-nullable columns are cast directly, so a DBNull or an unexpected column
                    // type throws InvalidCastException and ends the load.
                    item.ID = (int)myReader["MethodenId"];
                    item.MinAbstand = (int)myReader["MinAbstand"];
                    item.MaxAbstand = (int)myReader["MaxAbstand"];
                    item.Name = myReader["Name"].ToString();
                    // The name is stored twice, in Name and in MethdenName.
                    item.MethdenName = item.Name;
                    item.ArtMethode = myReader["ArtMethode"].ToString();
                    // Nullable validity bounds become 0 when the column is DBNull.
                    // GeneriereBelegungNeu treats a GiltBis of 0 or less as having no end.
                    item.Giltab = (myReader["giltab"] as int?) ?? 0;
                    item.GiltBis = (myReader["giltbis"] as int?) ?? 0;
                    item.geloescht = (bool)myReader["geloescht"];
                    item.Hausbesuch = (bool)myReader["HausBesuch"];
                    // The duration and staffing columns are unboxed as Int16, so any other column
                    // type throws. AnzahlBehandlung is filled from the ArztVorbereitung column.
                    item.Vorbereitung = (Int16)myReader["Vorbereitung"];
                    item.Dauer = (Int16)myReader["Dauer"];
                    item.Nachbehandlung = (Int16)myReader["Nachbehandlung"];
                    item.Gesamtdauer = (Int16)myReader["Gesamtdauer"];
                    item.AnzahlVorbereitung = (Int16)myReader["AssiVorbereitung"];
                    item.AnzahlBehandlung = (Int16)myReader["ArztVorbereitung"];
                    item.AnzahlNachbehandlung = (Int16)myReader["AssiNachbehandlung"];
                    // A negative KombiAbstand marks a group method, and its magnitude is the group
                    // size. For example, -4 gives GruppenMethode true and MaxGruppenAnzahl 4,
                    // while 0 or any positive value gives false and leaves MaxGruppenAnzahl
                    // unchanged.
                    int kombiAbstand = (Int16)myReader["KombiAbstand"];

                    if (kombiAbstand < 0)
                    {
                        item.GruppenMethode = true;
                        item.MaxGruppenAnzahl = kombiAbstand * -1;
                    }
                    else
                    {
                        item.GruppenMethode = false;
                    }
                    // The key is MethodenId, which later lookups such as
                    // dirMethoden.Items[item.MethodenId] in LadeMakroJoins and
                    // GeneriereBelegungNeu depend on.
                    dirMethoden.Items.Add(item.ID, item);
                    dirMethoden.Reader(myReader, item.ID);
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        /// <summary>
        /// Laden der Personen ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadePersonen(Boolean mitAusnahmen, out String fehler)
        {
            // Same pattern as LadeMethoden: returns the count of rows or -1, with dirPersonen
            // keyed by PersonenID.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                fehler = LadeEineStammdatei("Personen", "", true);
                dirPersonen = new Directory<PersonenItem>();

                while (myReader.Read())
                {
                    position++;
                    PersonenItem item = new PersonenItem();

                    // PersonenName later becomes MakroJoinItem.PersonenName, which LadeMakroJoins
                    // compares with {Patient} to tell home visits from external methods.
                    item.ID = (int)myReader["PersonenID"];
                    item.Name = myReader["PersonenName"].ToString();
                    item.Vorname = myReader["Vorname"].ToString();
                    item.Giltab = (myReader["giltab"] as int?) ?? 0;
                    item.GiltBis = (myReader["giltbis"] as int?) ?? 0;
                    item.geloescht = (bool)myReader["geloescht"];
                    dirPersonen.Items.Add(item.ID, item);
                    dirPersonen.Reader(myReader, item.ID);
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        /// <summary>
        /// Laden der MethodenPraxis ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeMethodenPraxis(Boolean mitAusnahmen, out String fehler)
        {
            // Returns rows read or -1. The table is read without the Ausfuehrung join, and its own
            // AusfuehrungsPointer column is copied as a plain number.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                fehler = LadeEineStammdatei("MethodenPraxis", "", false);
                dirMethodenPraxis = new Directory<MethodenPraxisItem>();

                while (myReader.Read())
                {
                    position++;
                    MethodenPraxisItem item = new MethodenPraxisItem();
                    item.ID = (int)myReader["ID"];
                    // MethodePersonID may be DBNull and then becomes 0; every other column here
                    // must be non-null.
                    item.MethodePersonId = (myReader["MethodePersonID"] as int?) ?? 0;
                    // MVZlfdNummer is unboxed as Int16, so the column must be smallint.
                    item.MVZLfdNummer = (Int16)myReader["MVZlfdNummer"];
                    item.MethodeId = (int)myReader["MethodeID"];
                    item.geloescht = (bool)myReader["geloescht"];
                    item.Zentrale = (bool)myReader["Zentrale"];
                    item.Giltab = (myReader["giltab"] as int?) ?? 0;
                    item.GiltBis = (myReader["giltbis"] as int?) ?? 0;
                    item.AusfuehrungsPointer = (int)myReader["AusfuehrungsPointer"];
                    item.NeuPaterlaubt = (bool)myReader["NeuPaterlaubt"];
                    item.KorPaterlaubt = (bool)myReader["KorPaterlaubt"];
                    item.TerminVerlegenErlaubt = (bool)myReader["TerminVerlegenErlaubt"];
                    item.TerminLoeschenErlaubt = (bool)myReader["TerminLoeschenErlaubt"];
                    item.ManuelleTerminVergabeErlaubt = (bool)myReader["ManuelleTerminVergabeErlaubt"];
                    item.NeuPatAutomatischAnlegen = (bool)myReader["NeuPatAutomatischAnlegen"];
                    // Keyed by the table's ID column. LadeXmlStringInMethodePraxis and
                    // SpeichereMethodenPraxis address entries by this key, and
                    // WandleMethodePraxisInXMLString uses the directory's enumeration order.
                    dirMethodenPraxis.Items.Add(item.ID, item);
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        /// <summary>
        /// wandelt ein boolean in 1 oder 0 um
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public int SqlTrueFalse(bool input)
        {
            // Gives the 1 or 0 literal that the UPDATE in SpeichereMethodenPraxis writes for each
            // boolean column.
            if (input)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Wraps int.TryParse. "12" gives true and 12; "abc", an empty string or null give false
        /// and 0, because TryParse sets Zahl to 0 on failure.
        /// </summary>
        public bool WandleTextZahl(string Text, out int Zahl)
        {
            bool erfolgreich = true;

            Zahl = 0;
            try
            {
                if (!int.TryParse(Text, out Zahl))
                {
                    erfolgreich = false;
                }
            }
            catch
            {
                erfolgreich = false;
            }

            return erfolgreich;
        }

        /// <summary>
        /// Legt einen Neuen Doppelsatz in MethodenPraxis an
        /// </summary>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LegeNeuenMethodePraxisSatzan(out string fehler)
        {
            // Returns the identity of the inserted row, or 0 when the insert or the identity query
            // fails, with the exception text in fehler.
            fehler = "";
            int id = 0;
            //1. SQl-Statement erzeugen
            String sql = "INSERT INTO MethodenPraxis (MethodeId)";
            // The new row gets only MethodeId 0; all other columns are left to the database until
            // SpeichereMethodenPraxis updates them.
            sql += " VAlues ('" + id.ToString() + "')";

            try
            {
                // Konnen suchen und falls nicht geöffnet evtl. öffnen
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    // Reopens with activeSQLConnString when an earlier CloseSqlCon left conn
                    // closed.
                    OeffneSqlCon(activeSQLConnString);
                }
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.ExecuteNonQuery();
                    // The same command on the same connection then runs SELECT @@IDENTITY, which
                    // returns the last identity value created in this session; here that is the
                    // row just inserted.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT @@IDENTITY";
                    id = int.Parse(cmd.ExecuteScalar().ToString());
                }
                // An empty item is stored under the new ID so callers can fill it by key. Its ID
                // property is left for the caller to set, as LadeXmlStringInMethodePraxis does
                // right after this call.
                if (id != 0)
                {
                    MethodenPraxisItem item = new MethodenPraxisItem();
                    dirMethodenPraxis.Items.Add(id, item);
                    // The connection is closed only after a successful insert; the next method
                    // that checks conn.State reopens it.
                    CloseSqlCon();
                }
            }
            catch (Exception Err)
            {
                fehler = Err.ToString();
            }
            return id;
        }

        /// <summary>
        /// Parses one &lt;clMethodenPraxis .../&gt; element as written by
        /// WandleMethodePraxisInXMLString and applies its attributes to the dirMethodenPraxis entry
        /// named by id; an id of 0 creates a new database row first. Returns false when the element
        /// name is missing, when the last number conversion fails, or on any exception, with the
        /// text in fehler.
        /// </summary>
        public bool LadeXmlStringInMethodePraxis(string XML, out string fehler)
        {
            fehler = "";
            bool erfolgreich = true;
            int id = 0;
            // in XML steht clMethodenPraxis id= ... und dann ein Record geliefert
            try
            {

                // wandelt ewntl. " innerhalb des XML-Strings in Leerstellen
                string SearchStr = XML;
                // Converting to ASCII turns any non-ASCII character into '?', so non-ASCII values
                // do not survive the round trip.
                byte[] searchStrAsByteArray = System.Text.Encoding.ASCII.GetBytes(SearchStr);
                // Each double quote (byte 34) becomes a space (byte 32). The loop starts at index
                // 1, so the first character is left as it is.
                for (int i = 1; i < searchStrAsByteArray.Length; i++)
                {
                    if (searchStrAsByteArray[i] == 34)
                        searchStrAsByteArray[i] = 32;
                }
                SearchStr = System.Text.Encoding.ASCII.GetString(searchStrAsByteArray, 0, searchStrAsByteArray.Length);

                if (SearchStr.Contains("<clMethodenPraxis"))
                {
                    int nid;
                    // Collapses the doubled space left where a closing quote met the next
                    // separator, so Split yields alternating names and values. Example: id="5"
                    // mvzlfdnummer="2" becomes id= 5 mvzlfdnummer= 2 and splits into "id=", "5",
                    // "mvzlfdnummer=", "2".
                    SearchStr = SearchStr.Replace("  ", " ");
                    // Split() with no arguments splits on any whitespace. Index 0 holds the
                    // element name, each odd index holds an attribute name with its '=', and the
                    // next even index holds its value.
                    String[] tmptabelle = SearchStr.Split();
                    // Schleife erzeugen um alle Satzarten zu lesen und in das entprechende Datenfeld zu schreiben
                    // 
                    for (int i = 1; (i < tmptabelle.GetUpperBound(0)); i = i + 2)
                    {
                        // Only the part before '=' counts, and it is lowercased, so attribute
                        // names match regardless of case. Unknown names, such as tabellenname,
                        // fall through the switch and are ignored.
                        string attributName = tmptabelle[i].Split('=')[0].ToLower().Trim();
                        switch (attributName)
                        {
                            // id must be the first attribute. After each pair the loop stops if id
                            // is still 0, so an attribute placed before id ends parsing without
                            // any change.
                            case "id": erfolgreich = WandleTextZahl(tmptabelle[i + 1], out nid);
                                id = nid;
                                if (id == 0)
                                {
                                    // An id of 0 asks for a new row, and the new identity becomes
                                    // the key for all following attributes.
                                    id = LegeNeuenMethodePraxisSatzan(out fehler);
                                    dirMethodenPraxis.Items[id].ID = id;
                                }

                                break;

                            // The numeric cases write nid even when conversion fails, which then
                            // stores 0.
                            case "mvzlfdnummer": erfolgreich = WandleTextZahl(tmptabelle[i + 1], out nid);
                                dirMethodenPraxis.Items[id].MVZLfdNummer = (Int16)nid;
                                break;

                            case "methodeid": erfolgreich = WandleTextZahl(tmptabelle[i + 1], out nid);
                                dirMethodenPraxis.Items[id].MethodeId = (Int16)nid;
                                break;

                            // Boolean.Parse accepts True and False in any casing, which matches
                            // the bool.ToString output of the writer. Any other text throws, and
                            // the whole call returns false.
                            case "geloescht": bool neu = Boolean.Parse(tmptabelle[i + 1]);
                                dirMethodenPraxis.Items[id].geloescht = neu;
                                break;

                            case "zentrale": bool neu1 = Boolean.Parse(tmptabelle[i + 1]);
                                dirMethodenPraxis.Items[id].Zentrale = neu1;
                                break;

                            case "giltab": erfolgreich = WandleTextZahl(tmptabelle[i + 1], out nid);
                                dirMethodenPraxis.Items[id].Giltab = nid;
                                break;

                            case "giltbis": erfolgreich = WandleTextZahl(tmptabelle[i + 1], out nid);
                                dirMethodenPraxis.Items[id].Giltbis = nid;
                                break;

                            case "ausfuehrungspointer": erfolgreich = WandleTextZahl(tmptabelle[i + 1], out nid);
                                dirMethodenPraxis.Items[id].AusfuehrungsPointer = nid;
                                break;

                            case "neupaterlaubt": bool neu2 = Boolean.Parse(tmptabelle[i + 1]);
                                dirMethodenPraxis.Items[id].NeuPaterlaubt = neu2;
                                break;

                            case "korpaterlaubt": bool neu3 = Boolean.Parse(tmptabelle[i + 1]);
                                dirMethodenPraxis.Items[id].KorPaterlaubt = neu3;
                                break;

                            case "methodepersid": erfolgreich = WandleTextZahl(tmptabelle[i + 1], out nid);
                                dirMethodenPraxis.Items[id].MethodePersonId = nid;
                                break;

                            case "terminverlegenerlaubt": bool neut = Boolean.Parse(tmptabelle[i + 1]);
                                dirMethodenPraxis.Items[id].TerminVerlegenErlaubt = neut;
                                break;


                            case "terminloeschenerlaubt": bool neul = Boolean.Parse(tmptabelle[i + 1]);
                                dirMethodenPraxis.Items[id].TerminLoeschenErlaubt = neul;
                                break;


                            case "manuelleterminvergabeerlaubt": bool neuv = Boolean.Parse(tmptabelle[i + 1]);
                                dirMethodenPraxis.Items[id].ManuelleTerminVergabeErlaubt = neuv;
                                break;


                            case "neupatautomatischanlegen": bool neup = Boolean.Parse(tmptabelle[i + 1]);
                                dirMethodenPraxis.Items[id].NeuPatAutomatischAnlegen = neup;
                                break;



                        }
                        if (id == 0)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Returned when the text does not contain <clMethodenPraxis; nothing is
                    // changed.
                    fehler = "Falscher TabellenName";
                    erfolgreich = false;
                }
            }
            catch (Exception Err)
            {
                erfolgreich = false;
                fehler = Err.ToString();
            }
            return erfolgreich;
        }

        /// <summary>
        /// Writes every entry of dirMethodenPraxis back, with one UPDATE per item keyed by its ID,
        /// so entries with no matching row change nothing. Returns 0 on success, or -1 with the
        /// exception text.
        /// </summary>
        public int SpeichereMethodenPraxis(int id, out string fehler)
        {
            int position = 0;
            // Fehlermeldung
            fehler = "";

            // Spalte
            try
            {
                // Konnen suchen und falls nicht geöffnet evtl. öffnen
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    OeffneSqlCon(activeSQLConnString);
                }
                // Each statement is sent separately, with no surrounding transaction, so an
                // exception leaves the earlier items already updated.
                foreach (KeyValuePair<int, MethodenPraxisItem> item in dirMethodenPraxis.Items)
                {
                    // Values are placed into the SQL text as numbers, with booleans turned into 1
                    // or 0 through SqlTrueFalse.
                    string sql = "UPDATE MethodenPraxis set MethodePersonid=" + item.Value.MethodePersonId.ToString() + ",MVZLfdNummer=" + item.Value.MVZLfdNummer.ToString() + ",MethodeId=" + item.Value.MethodeId.ToString() + ",geloescht=" + SqlTrueFalse(item.Value.geloescht).ToString() + ",Zentrale=" + SqlTrueFalse(item.Value.Zentrale).ToString() + ",giltab=" + item.Value.Giltab.ToString() + ",giltbis=" + item.Value.Giltbis.ToString() + ",ausfuehrungspointer=" + item.Value.AusfuehrungsPointer.ToString() + ",neupaterlaubt=" + SqlTrueFalse(item.Value.NeuPaterlaubt).ToString() + ",korpaterlaubt=" + SqlTrueFalse(item.Value.KorPaterlaubt).ToString() + ",terminverlegenerlaubt=" + SqlTrueFalse(item.Value.TerminVerlegenErlaubt).ToString() + ",terminloeschenerlaubt=" + SqlTrueFalse(item.Value.TerminLoeschenErlaubt).ToString() + ",manuelleterminvergabeerlaubt=" + SqlTrueFalse(item.Value.ManuelleTerminVergabeErlaubt).ToString() + ",neupatautomatischanlegen=" + SqlTrueFalse(item.Value.NeuPatAutomatischAnlegen).ToString() + " Where ID=" + item.Value.ID.ToString();

                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        /// <summary>
        /// Liefert die Daten einer Methode als XML zurück
        /// </summary>
        /// <param name="position"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public string WandleMethodePraxisInXMLString(int position, out string fehler)
        {
            // Returns an empty string with fehler set when the position is too large or when the
            // entry cannot be read.
            fehler = "";
            string item = "";
            int i = 0;
            char apostroph = '"';
            try
            {
                MethodenPraxisItem methodePraxis = null;
                // Position is a 1-based ordinal in the directory's enumeration order, not an ID.
                // Position 0 or below leaves methodePraxis null, and the resulting exception text is
                // returned in fehler.
                if (position <= dirMethodenPraxis.Items.Count)
                {
                    foreach (var key in dirMethodenPraxis.Items)
                    {
                        i++;
                        if (i == position)
                        {
                            methodePraxis = dirMethodenPraxis.Items[key.Key];
                            break;
                        }
                    }
                    apostroph = '"';
                    // id is written first because LadeXmlStringInMethodePraxis stops unless id is
                    // its first attribute. Values go between double quotes, which the reader turns
                    // back into spaces.
                    item = "<clMethodenPraxis id=" + apostroph + methodePraxis.ID + apostroph;
                    item += " mvzlfdnummer=" + apostroph + methodePraxis.MVZLfdNummer + apostroph;
                    item += " methodeid=" + apostroph + methodePraxis.MethodeId + apostroph;
                    item += " geloescht=" + apostroph + methodePraxis.geloescht + apostroph;
                    item += " zentrale=" + apostroph + methodePraxis.Zentrale + apostroph;
                    item += " giltab=" + apostroph + methodePraxis.Giltab + apostroph;
                    item += " giltbis=" + apostroph + methodePraxis.Giltbis + apostroph;
                    item += " ausfuehrungspointer=" + apostroph + methodePraxis.AusfuehrungsPointer + apostroph;
                    // Booleans are written as True or False through ToString, which Boolean.Parse
                    // reads back.
                    item += " neupaterlaubt=" + apostroph + methodePraxis.NeuPaterlaubt + apostroph;
                    item += " korpaterlaubt=" + apostroph + methodePraxis.KorPaterlaubt + apostroph;
                    item += " methodepersid=" + apostroph + methodePraxis.MethodePersonId + apostroph;
                    // The reader has no case for tabellenname and skips it.
                    item += " tabellenname=" + apostroph + "MethodenPraxis" + apostroph;
                    item += " terminverlegenerlaubt=" + apostroph + methodePraxis.TerminVerlegenErlaubt + apostroph;
                    item += " terminloeschenerlaubt=" + apostroph + methodePraxis.TerminLoeschenErlaubt + apostroph;
                    item += " manuelleterminvergabeerlaubt=" + apostroph + methodePraxis.ManuelleTerminVergabeErlaubt + apostroph;
                    // Closes the element with /> right after the last quoted value. The reader
                    // turns that quote into a space, so /> becomes a separate token after the last
                    // value.
                    item += " neupatautomatischanlegen=" + apostroph + methodePraxis.NeuPatAutomatischAnlegen + apostroph + "/>";
                }
                else
                {
                    fehler = "Position zu groß";
                }
            }
            catch (Exception Err)
            {
                fehler = Err.ToString();
            }
            return item;
        }

        #endregion Laden von Stammdaten: Methoden

        #region Laden von Stammdaten: BelegungNeu

        /// <summary>
        /// Laden der BelegungNeu ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeBelegungNeu(Boolean mitAusnahmen, out String fehler)
        {
            // Returns rows read, or -1 on failure.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                fehler = LadeEineStammdatei("BelegungNeu", "", false);
                // Unlike the other loaders, this one checks the query result: a failed query gives
                // -1, no rows are read, and dirBelegungNeu keeps its previous contents.
                if (fehler != "")
                {
                    position = -1;
                }
                else
                {
                    dirBelegungNeu = new Directory<BelegungNeuItem>();

                    while (myReader.Read())
                    {
                        position++;
                        BelegungNeuItem item = new BelegungNeuItem();
                        item.Name = "";
                        item.LfdNummer = (int)myReader["lfdNummer"];
                        item.MakroJoinId = (int)myReader["MakroJoinId"];
                        item.MethodeId = (int)myReader["MethodenId"];
                        item.PersonID = (int)myReader["PersonenID"];
                        item.RaumId = (int)myReader["RaumId"];
                        item.GeraetID = (int)myReader["GeraeteID"];
                        item.Rang = (int)myReader["Rang"];
                        item.Belegung = myReader["Belegung"].ToString();
                        item.AnzahlMethodenFrei = (int)myReader["AnzahlMethodenFrei"];
                        item.Datum = (int)myReader["Datum"];
                        item.AktuelleDauerderMethode = (int)myReader["AktuelleDauerderMethode"];
                        // Keyed by lfdNummer, the same numbering that GeneriereBelegungNeu and
                        // GeneriereBelegungRaeume assign from 1 upward.
                        dirBelegungNeu.Items.Add(item.LfdNummer, item);
                    }
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        #endregion Laden von Stammdaten: BelegungNeu

        #region Laden von Stammdaten: SystemInfo

        /// <summary>
        /// Laden der SystemInfo ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeSystemInfo(Boolean mitAusnahmen, out String fehler)
        {
            // Returns rows read or -1. Here mitAusnahmen both selects the Ausfuehrung join and
            // decides whether the directory's Reader is called for each row.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                fehler = LadeEineStammdatei("SystemInfo", "", mitAusnahmen);
                dirSystemInfo = new Directory<SystemInfo>();
                // Reset before the scan, so a reload with no matching row clears an earlier true
                // value.
                NotfallNurRaumUndPerson = false;
                while (myReader.Read())
                {
                    position++;
                    SystemInfo item = new SystemInfo();
                    item.ID = (int)myReader["SysInfoId"];
                    item.Name = "";
                    item.SysInfoTyp = (int)myReader["SysInfoTyp"];
                    item.Datum = (int)myReader["Datum"];
                    item.UhrZeit = (int)myReader["UhrZeit"];
                    item.Rechte = (int)myReader["Rechte"];
                    item.MaxConErlaubt = (int)myReader["MaxConErlaubt"];
                    item.AnzWochenVoraus = (int)myReader["AnzWochenVoraus"];
                    item.Connected = (Boolean)myReader["Connected"];
                    item.RechnerIpAdr = myReader["RechnerIpAdr"].ToString();
                    item.RechnerName = myReader["RechnerName"].ToString();
                    item.Kennwort = myReader["Kennwort"].ToString();
                    item.UserName = myReader["UserName"].ToString();
                    item.MasterKennwort = myReader["MasterKennwort"].ToString();
                    item.Bundesland = myReader["Bundesland"].ToString();
                    item.Liz1 = myReader["Liz1"].ToString();
                    item.Liz2 = myReader["Liz2"].ToString();
                    item.Liz3 = myReader["Liz3"].ToString();
                    dirSystemInfo.Items.Add(item.ID, item);
                    // With mitAusnahmen false, as LadeAlleTabellen passes it, Reader is not called
                    // for the row.
                    if (mitAusnahmen)
                        dirSystemInfo.Reader(myReader, item.ID);
                    // Any single row of type 12 whose Liz3 contains the marker sets the flag, and
                    // later rows cannot clear it again.
                    if ((item.SysInfoTyp == 12) && (item.Liz3.Contains("#NF=PR#")))
                    {
                        NotfallNurRaumUndPerson = true;
                    }
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        #endregion Laden von Stammdaten: SystemInfo

        #region Laden von Stammdaten: Räume

        /// <summary>
        /// Laden der Raeume ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeRaeume(Boolean mitAusnahmen, out String fehler)
        {
            // Returns rows read or -1, with dirRaeume keyed by RaumId.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                fehler = LadeEineStammdatei("Raeume", "", true);
                dirRaeume = new Directory<RaeumeItem>();

                while (myReader.Read())
                {
                    position++;
                    RaeumeItem item = new RaeumeItem();

                    // RaumId is the key that LadeMakroJoins and GeneriereBelegungRaeume rely on.
                    // The weekday strings that GeneriereBelegungRaeume reads are not assigned in
                    // this loop.
                    item.ID = (int)myReader["RaumId"];
                    item.Name = myReader["Name"].ToString();
                    item.Giltab = (myReader["giltab"] as int?) ?? 0;
                    item.GiltBis = (myReader["giltbis"] as int?) ?? 0;
                    item.geloescht = (bool)myReader["geloescht"];
                    dirRaeume.Items.Add(item.ID, item);
                    dirRaeume.Reader(myReader, item.ID);
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        #endregion Laden von Stammdaten: Räume

        #region Laden von Stammdaten: MethodenGeraet

        /// <summary>
        /// Laden der MethodenGeräte ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeMethodenGeraet(Boolean mitAusnahmen, out String fehler)
        {
            // Returns rows read or -1. Must run after LadeRaumGeraete, because each row is checked
            // against dirRaumGeraet.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                dirMethodeGeraet = new Directory<MethGeraItem>();
                fehler = LadeEineStammdatei("MethodenGeraet", "", true);

                while (myReader.Read())
                {
                    position++;
                    MethGeraItem item = new MethGeraItem();
                    item.ID = (int)myReader["MethGeraId"];
                    item.Name = "";
                    item.RaumGeraetId = (int)myReader["RaumGeraetId"];
                    item.MethodeId = (int)myReader["MethodenId"];
                    item.Rang = (Int16)myReader["Rang"];
                    // Indexes dirRaumGeraet by the row's RaumGeraetId; if that lookup throws, the
                    // load ends with -1.
                    int geraeteID = dirRaumGeraet.Items[item.RaumGeraetId].GeraetID;

                    dirMethodeGeraet.Items.Add(item.ID, item);
                    dirMethodeGeraet.Reader(myReader, item.ID);
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        #endregion Laden von Stammdaten: MethodenGeraet

        #region Laden von Stammdaten: MethodenPerson

        /// <summary>
        /// Laden der MethodenPersonen ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeMethodenPerson(Boolean mitAusnahmen, out String fehler)
        {
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                dirMethodePerson = new Directory<MethPersItem>();
                fehler = LadeEineStammdatei("MethodenPerson", "", true);

                while (myReader.Read())
                {
                    position++;
                    MethPersItem item = new MethPersItem();
                    item.ID = (int)myReader["MethPersId"];
                    item.Name = "";
                    item.MethodeId = (int)myReader["MethodenId"];
                    item.PersonID = (int)myReader["PersonenId"];
                    // Keyed by MethPersId, the key LadeMakroJoins uses to find a join's person and
                    // method.
                    dirMethodePerson.Items.Add(item.ID, item);
                    dirMethodePerson.Reader(myReader, item.ID);
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        #endregion Laden von Stammdaten: MethodenPerson

        #region Laden von Stammdaten: RaumGeraet

        /// <summary>
        /// Laden der RaumGeräte ohne und mit
        /// evtl. Ausnahmen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeRaumGeraete(Boolean mitAusnahmen, out String fehler)
        {
            // Returns rows read or -1. Must run before LadeMethodenGeraet and LadeMakroJoins.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                fehler = LadeEineStammdatei("RaumGeraet", "", true);
                dirRaumGeraet = new Directory<RaumGeraItem>();

                while (myReader.Read())
                {
                    position++;
                    RaumGeraItem item = new RaumGeraItem();
                    item.ID = (int)myReader["RaumGeraetId"];
                    item.Name = "";
                    item.GeraetID = (int)myReader["GeraetId"];
                    item.RaumId = (int)myReader["RaumId"];
                    // Keyed by RaumGeraetId. LadeMethodenGeraet and LadeMakroJoins read it to map
                    // an entry to its room and device.
                    dirRaumGeraet.Items.Add(item.ID, item);
                    dirRaumGeraet.Reader(myReader, item.ID);
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        #endregion Laden von Stammdaten: RaumGeraet

        #region Laden von Stammdaten: PlanAlleStammdaten

        /// <summary>
        /// Laden der PlanAlleMethoden ohne und mit
        /// evtl. Ausnahmen
        /// Wird nie mit Ausnahmen aufgerufen
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadePlanAlleMethoden(Boolean mitAusnahmen, out String fehler)
        {
            // Returns rows read or -1; the table is always read without the join.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                dirPlanAlleMethoden = new Directory<PlanAlleMethodenItem>();
                fehler = LadeEineStammdatei("PlanalleMethoden", "", false);
                while (myReader.Read())
                {
                    position++;
                    PlanAlleMethodenItem item = new PlanAlleMethodenItem();
                    // The key is the 1-based row number, not a column of the table, so keys are
                    // reassigned on every load and follow the row order the query returns.
                    item.ID = position;
                    item.Name = "";
                    item.MethodeId = (int)myReader["MethodenID"];
                    item.PlanId = (int)myReader["PlanId"];
                    dirPlanAlleMethoden.Items.Add(item.ID, item);
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        #endregion Laden von Stammdaten: PlanAlleStammdaten

        #region Laden von Stammdaten: MakroJoin

        /// <summary>
        /// Laden der MakroJoins ohne und mit
        /// evtl. Ausnahmen
        /// Innerhalb dieser Funktion werden die Verzeichnisse für Notfall, Hausbesuch und extene Methoden
        /// generiert
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int LadeMakroJoins(Boolean mitAusnahmen, out String fehler)
        {
            // Returns the number of rows read, including rows skipped for deleted methods, or -1.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                // All four directories are rebuilt on each call, so the derived sets never keep
                // entries from an earlier load.
                dirMakroJoin = new Directory<MakroJoinItem>();
                dirHausbesuchMethoden = new Directory<HausbesuchItem>();
                dirExterneMethoden = new Directory<ExteneMethodeItem>();
                dirNotfallMethoden = new Directory<NotfallItem>();
                fehler = LadeEineStammdatei("MakroJoin", "", true);

                while (myReader.Read())
                {
                    position++;
                    MakroJoinItem item = new MakroJoinItem();
                    NotfallItem notfall = new NotfallItem();
                    HausbesuchItem hausbesuch = new HausbesuchItem();
                    ExteneMethodeItem externMethode = new ExteneMethodeItem();
                    item.ID = (int)myReader["MakroId"];
                    item.MethGeraId = (int)myReader["MethGeraId"];
                    item.MethPersId = (int)myReader["MethPersId"];
                    // The person and method come through dirMethodePerson by MethPersId; if that
                    // lookup throws, the load ends with -1.
                    item.PersonenId = dirMethodePerson.Items[item.MethPersId].PersonID;
                    item.MethodenId = dirMethodePerson.Items[item.MethPersId].MethodeId;
                    // Room and device are found in two steps: MethGeraId maps to RaumGeraetId
                    // through dirMethodeGeraet, which then maps to RaumId and GeraetID through
                    // dirRaumGeraet.
                    int RaumGeraetId = dirMethodeGeraet.Items[item.MethGeraId].RaumGeraetId;
                    item.Raumid = dirRaumGeraet.Items[RaumGeraetId].RaumId;
                    item.GeraetId = dirRaumGeraet.Items[RaumGeraetId].GeraetID;
                    // Names and flags are copied from dirPersonen and dirMethoden, so later code
                    // can filter joins without further lookups.
                    item.PersonenName = dirPersonen.Items[item.PersonenId].Name.ToString();
                    item.MethodenName = dirMethoden.Items[item.MethodenId].Name.ToString();
                    item.ArtMethode = dirMethoden.Items[item.MethodenId].ArtMethode.ToString();
                    item.Hausbesuch = dirMethoden.Items[item.MethodenId].Hausbesuch;
                    item.Rang = (int)myReader["Rang"];
                    item.Name = "";
                    // Joins of deleted methods are dropped completely, including from the three
                    // derived sets, but they still count in position.
                    if (dirMethoden.Items[item.MethodenId].geloescht == false)
                    {
                        dirMakroJoin.Items.Add(item.ID, item);
                        dirMakroJoin.Reader(myReader, item.ID);
                        // This check ignores case, while KorrigiereMakroJoins compares ArtMethode
                        // with "N" exactly.
                        if (item.ArtMethode.ToUpper() == "N")
                        {
                            notfall.NotFallId = item.MethodenId;
                            notfall.MakroJoinId = item.ID;
                            dirNotfallMethoden.Items.Add(item.ID, notfall);
                            dirNotfallMethoden.Reader(myReader, item.ID);
                        }
                        // Home-visit methods are split by person: a real person makes the join a
                        // home visit, and the {Patient} placeholder makes it an external method. A
                        // join never lands in both of these sets, but it may also be in the
                        // emergency set.
                        if ((item.Hausbesuch == true) && (item.PersonenName != "{Patient}"))
                        {
                            hausbesuch.HausbesuchId = item.MethodenId;
                            hausbesuch.MakroJoinId = item.ID;
                            dirHausbesuchMethoden.Items.Add(item.ID, hausbesuch);
                            dirHausbesuchMethoden.Reader(myReader, item.ID);
                        }
                        if ((item.Hausbesuch == true) && (item.PersonenName == "{Patient}"))
                        {
                            externMethode.ExterneMethodeId = item.MethodenId;
                            externMethode.MakroJoinId = item.ID;
                            dirExterneMethoden.Items.Add(item.ID, externMethode);
                            dirExterneMethoden.Reader(myReader, item.ID);
                        }
                        // Bit chains are built only for joins that were stored;
                        // GeneriereBelegungNeu rebuilds them anyway before use.
                        item.MontagBitKette = WandlefuenfMinuteninBitKette(item.Montag);
                        item.DienstagBitKette = WandlefuenfMinuteninBitKette(item.Dienstag);
                        item.MittwochBitKette = WandlefuenfMinuteninBitKette(item.Mittwoch);
                        item.DonnerstagBitKette = WandlefuenfMinuteninBitKette(item.Donnerstag);
                        item.FreitagBitKette = WandlefuenfMinuteninBitKette(item.Freitag);
                        item.SamstagBitKette = WandlefuenfMinuteninBitKette(item.Samstag);
                        item.SonntagBitKette = WandlefuenfMinuteninBitKette(item.Sonntag);
                    }
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        #endregion Laden von Stammdaten: MakroJoin

        /// <summary>
        /// Laden der MVZPraxen ohne und mit
        /// evtl. Ausnahmen
        /// Diese  Information beinhaltet die Tabelle mit den MVZ-Praxen.
        /// </summary>
        /// <param name="mitAusnahmen"></param>
        /// <param name="fehler"></param>
        /// <param name="gibMVZConnString"></param>
        /// <param name="verboseError"></param>
        /// <returns></returns>
        public int LadeMVZPraxen(Boolean mitAusnahmen, out String fehler, GibMVZConnectionStringHandler gibMVZConnString, VerboseErrorHandler verboseError)
        {
            // Returns rows read or -1. Keys are the practice's MVZ number, not PraxisId.
            int position = 0;
            int mvzZeroPos = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            try
            {
                // Reopens conn when an earlier insert closed it; activeSQLConnString must then be
                // set.
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    OeffneSqlCon(activeSQLConnString);
                }
                dirMVZPraxen = new Directory<MVZPraxisItem>();
                fehler = LadeEineStammdatei("Praxis", "", false);

                while (myReader.Read())
                {
                    position++;
                    MVZPraxisItem item = new MVZPraxisItem();
                    item.ID = (int)myReader["PraxisId"];
                    item.Name = "";
                    // Direct string casts make a DBNull in PraxisName, or in any of the reused
                    // columns below, throw and end the load.
                    item.PraxisName = (string)myReader["PraxisName"];
                    // Several columns of the Praxis table carry other meanings here:
                    // AusfuehrungPointer holds the MVZ number, Telefon the IP address, Strasse the
                    // server name, PLZ the port and Ort the Guid.
                    item.MVZNummer = (int)myReader["AusfuehrungPointer"];
                    item.IPAdresse = (string)myReader["Telefon"];
                    item.ServerName = (string)myReader["Strasse"];
                    item.Port = (string)myReader["PLZ"];
                    item.Guid = (string)myReader["Ort"];
                    // Only the connection string and the database name may be DBNull. Both then
                    // become empty strings, so GibIdfuerTermine0 can call ToLower on them.
                    if (Convert.IsDBNull(myReader["SQLConnectionString"]))
                    {
                        item.SQLConnectionString = "";
                    }
                    else { item.SQLConnectionString = (string)myReader["SQLConnectionString"]; }

                    if (!Convert.IsDBNull(myReader["DatenbankName"]))
                    {
                        item.DatenbankName = (string)myReader["DatenbankName"];
                    }
                    else
                    {
                        item.DatenbankName = "";
                    }

                    // Keyed by MVZ number, which TrySetzeMVZConnectionIf and GibIdfuerTermine0
                    // use.
                    dirMVZPraxen.Items.Add(item.MVZNummer, item);
                }
                // Runs after all rows are stored, because the termine0 practice is looked up among
                // them.
                TrySetzeMVZConnectionIf(gibMVZConnString, verboseError);
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }
            // Spalte Ende
            CloseReader();
            // The repair runs only when mvzZeroPos is nonzero. It is passed as the PraxisId whose
            // AusfuehrungPointer is reset.
            if (mvzZeroPos != 0)
            {
                repairMVzNummerNull(mvzZeroPos);
            }
            return position;
            // Fehlermeldung Ende
        }

        /// <summary>
        /// Setzt den AusfuehrungPointer der Praxis mit der übergebenen ID auf 0
        /// </summary>
        /// <param name="praxisid"></param>
        private void repairMVzNummerNull(int praxisid)
        {
            // spalte
            try
            {
                string sql = "update praxis set AusfuehrungPointer=0 where praxisid=" + praxisid.ToString();
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception Err)
            {
                // Any exception is caught and dropped, so a failed reset leaves no trace.
                Err.ToString();
            }
            // spalte ende
        }

        /// <summary>
        /// Fills in the connection string of the termine0 practice from the callback when the table
        /// left it empty. Does nothing without a callback. Any exception goes to verboseError, or
        /// is dropped when verboseError is null.
        /// </summary>
        private void TrySetzeMVZConnectionIf(GibMVZConnectionStringHandler gibMVZConnString, VerboseErrorHandler verboseError)
        {
            try
            {
                // 0 stands for "not found", but it is also a valid key, so a practice whose MVZ
                // number is 0 is then the one checked.
                int termineZero = GibIdfuerTermine0();
                if(dirMVZPraxen.Items.ContainsKey(termineZero))
                {
                    if (string.IsNullOrEmpty(dirMVZPraxen.Items[termineZero].SQLConnectionString))
                    {
                        if (gibMVZConnString != null)
                        {
                            string mvzConnectionString = gibMVZConnString();
                            dirMVZPraxen.Items[termineZero].SQLConnectionString = mvzConnectionString;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if(verboseError != null)
                {
                    verboseError(err);
                }
            }
        }

        /// <summary>
        /// Returns the MVZ number of the first practice, in directory order, whose DatenbankName
        /// equals termine0 or whose connection string contains it, ignoring case in both tests.
        /// Returns 0 when none matches or when the scan throws.
        /// </summary>
        public int GibIdfuerTermine0()
        {
            int mvzNummer = 0;
            try
            {
                foreach (var mvzPraxis in dirMVZPraxen.Items)
                {
                    if (mvzPraxis.Value.DatenbankName.ToLower() == "termine0" || mvzPraxis.Value.SQLConnectionString.ToLower().Contains("termine0"))
                    {
                        mvzNummer = mvzPraxis.Value.MVZNummer;
                        break;
                    }
                }
            }
            catch
            {
                // ignored
            }
            return mvzNummer;
        }

        #region Kombinierte Funktionen

        /// <summary>
        /// ANDs each of the join's seven weekday strings with the matching slot array through
        /// JoinBeide2: tmp2[1] goes with Montag, through tmp2[7] with Sonntag. The writes change
        /// the stored MakroJoinItem object, so dirMakroJoin sees the result.
        /// </summary>
        private void JoinWochentage(KeyValuePair<int, MakroJoinItem> nf, string[] tmp2)
        {
            string tmp;
            tmp = nf.Value.Montag.ToString();
            tmp = JoinBeide2(tmp, tmp2[1]);
            nf.Value.Montag = tmp;
            tmp = nf.Value.Dienstag.ToString();
            tmp = JoinBeide2(tmp, tmp2[2]);
            nf.Value.Dienstag = tmp;
            tmp = nf.Value.Mittwoch.ToString();
            tmp = JoinBeide2(tmp, tmp2[3]);
            nf.Value.Mittwoch = tmp;
            tmp = nf.Value.Donnerstag.ToString();
            tmp = JoinBeide2(tmp, tmp2[4]);
            nf.Value.Donnerstag = tmp;
            tmp = nf.Value.Freitag.ToString();
            tmp = JoinBeide2(tmp, tmp2[5]);
            nf.Value.Freitag = tmp;
            tmp = nf.Value.Samstag.ToString();
            tmp = JoinBeide2(tmp, tmp2[6]);
            nf.Value.Samstag = tmp;
            tmp = nf.Value.Sonntag.ToString();
            tmp = JoinBeide2(tmp, tmp2[7]);
            nf.Value.Sonntag = tmp;
        }

        /// <summary>
        /// Copies the join's weekday strings into a new array, with Montag at index 1 and Sonntag
        /// at index 7. Index 0 stays null, matching the indices 1 to 7 that the other weekday
        /// arrays here use.
        /// </summary>
        private void GibTagesBelegungalsArray(KeyValuePair<int, MakroJoinItem> nf, out string[] Belegung)
        {
            Belegung = new string[8];
            Belegung[1] = nf.Value.Montag.ToString();
            Belegung[2] = nf.Value.Dienstag.ToString();
            Belegung[3] = nf.Value.Mittwoch.ToString();
            Belegung[4] = nf.Value.Donnerstag.ToString();
            Belegung[5] = nf.Value.Freitag.ToString();
            Belegung[6] = nf.Value.Samstag.ToString();
            Belegung[7] = nf.Value.Sonntag.ToString();
        }

        /// <summary>
        /// Inverts the first 288 slots of each weekday: a '2' becomes '0' and anything else becomes
        /// '2', so the result marks where the emergency join is not available. Example: "0220"
        /// turns into "2002"; ANDing that with a plan through JoinBeide2 keeps availability only
        /// outside the emergency times. Inputs shorter than 288 characters throw.
        /// </summary>
        private void BlockiereNotFallZeit(string[] NotfallZeit, out string[] FreiMoeglich)
        {
            FreiMoeglich = new string[8];
            for (int i = 1; i < 8; i++)
            {
                string replace = "";
                for (int j = 0; j < 288; j++)
                {
                    if (NotfallZeit[i].Substring(j, 1) == "2")
                    {
                        replace += "0";
                    }
                    else
                    {
                        replace += "2";
                    }
                }
                FreiMoeglich[i] = replace;
            }
        }

        #endregion Kombinierte Funktionen

        #region Generieren / Korrigieren der Belegung

        /// <summary>
        /// Korrigiert die Makrojoins nachdem aus der MVZ-Tabelle evtl. Notfalldienste geladen wurden
        /// </summary>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int KorrigiereMakroJoins(out string fehler)
        {
            // Returns 0 on success, or -1 with the exception text. Changes the weekday strings of
            // the non-emergency, non-home-visit makro joins in place, so it must run after
            // LadeMakroJoins and before GeneriereBelegungNeu for the change to reach the bit
            // chains.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // Spalte
            string nichtBelegung = new string('0', 288);
            try
            {
                // Keyed by RaumId and PersonenId. Each entry holds the inverted slots of the first
                // emergency join found for that room or person; later joins with the same key are
                // not added.
                Dictionary<int, string[]> NotfallRaeume = new Dictionary<int, string[]>();
                Dictionary<int, string[]> NotfallPersonen = new Dictionary<int, string[]>();
                string[] NotfallZeit = new string[8];
                string[] tmp2;

                for (int i = 1; i < 8; i++)
                {
                    NotfallZeit[i] = nichtBelegung;
                }
                // zunächst holen wir uns alle Zeiten wo NOtfallbereitschaft besteht,
                // egal ob in PeopleDienste oder anderswo
                // diese Zeiten werden blockiert und alle befristeten Makrojoin, die mit
                // diesem Zeitinterwall übereinstimmen werden entsprecht gefilted
                if (!NotfallNurRaumUndPerson)
                {
                    // With NotfallNurRaumUndPerson set, this block is skipped, both dictionaries
                    // stay empty, and the loop below changes no join. The filter compares
                    // ArtMethode with "N" exactly, so a lowercase value is not treated as an
                    // emergency here.
                    var test = from x in dirMakroJoin.Items
                                    where x.Value.ArtMethode == "N"
                                    select x;
                    foreach (KeyValuePair<int, MakroJoinItem> nf in test)
                    {
                        GibTagesBelegungalsArray(nf, out NotfallZeit);
                        // Passing NotfallZeit as both input and out works, because the input
                        // parameter keeps the old array while the out parameter receives a new
                        // one.
                        BlockiereNotFallZeit(NotfallZeit, out NotfallZeit);
                        if (!NotfallRaeume.ContainsKey(nf.Value.Raumid))
                        {
                            NotfallRaeume.Add(nf.Value.Raumid, NotfallZeit);
                        }
                        if (!NotfallPersonen.ContainsKey(nf.Value.PersonenId))
                        {
                            NotfallPersonen.Add(nf.Value.PersonenId, NotfallZeit);
                        }
                    }
                }
                // Die gleichen Flächen werden im Raum- und im Personenkalender
                // in allen Makrojoins blockiert, die weder Notfall noch Hausbesuch sind
                var test2 = from x in dirMakroJoin.Items
                            where x.Value.ArtMethode != "N"
                            where x.Value.Hausbesuch != true
                            select x;

                // Must exist before OnProgress runs in the loop below.
                myProgress = new ProgressEventArgs();

                // Nur überarbeitet alle nicht Notfalltermine.
                // Der Kalender muss dem normalen Personenkalender entsprechen
                int counter = 0;
                // test2 is a deferred LINQ query, evaluated here. The loop changes only values
                // inside the items, not the directory itself, so the enumeration is not disturbed.
                foreach (KeyValuePair<int, MakroJoinItem> nf in test2)
                {
                    counter++;
                    OnProgress(counter, "Makro: " + nf.Value.ID.ToString());
                    // A join matched by both its person and its room is ANDed twice, so it keeps
                    // only the slots that are free in both emergency calendars.
                    if (NotfallPersonen.ContainsKey(nf.Value.PersonenId))
                    {
                        tmp2 = NotfallPersonen[nf.Value.PersonenId];
                        JoinWochentage(nf, tmp2);
                    }
                    if (NotfallRaeume.ContainsKey(nf.Value.Raumid))
                    {
                        tmp2 = NotfallRaeume[nf.Value.Raumid];
                        JoinWochentage(nf, tmp2);
                    }
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }

            // Spalte Ende
            CloseReader();
            return position;
            // Fehlermeldung Ende
        }

        /// <summary>
        /// Generiert die Daten für die Belegung, sollten diese noch nicht gefüllt sein.
        /// Es werden alle beliebigen Patienten über den gesamten Bereich belegt
        /// </summary>
        /// <param name="vonDatum"></param>
        /// <param name="bisDatum"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int GeneriereBelegungNeu(int vonDatum, int bisDatum, out string fehler)
        {
            // Rebuilds dirBelegungNeu from every makro join, with one entry per join and per day
            // in the range whose weekday chain has available time. Returns the number of entries,
            // keyed and numbered 1, 2, 3 and so on, or -1 on failure.
            int position = 0;
            // Fehlermeldung
            fehler = "";
            // hier auf Methode bezogene Infos
            mdlib = new garviLin.DBFORMAT();
            myProgress = new ProgressEventArgs();
            try
            {
                // Today's date, from the same garviLin date format that DB_BEN_Format decodes
                // below, used for the validity check.
                int heute = mdlib.Ben_DB_Format("H", dbDatenArt.mdldatum);
                // Damit die Belegung normal durchgecheckt wird, muss ein Makrojoin nach dem anderen genommen werden
                BelegungNeuItem item;

                dirBelegungNeu = new Directory<BelegungNeuItem>();
                var test2 = from x in dirMakroJoin.Items
                            select x;
                int counter = 0;
                    // Bit chains are recomputed from the current weekday strings, so changes made
                    // by KorrigiereMakroJoins take effect here.
                    foreach (KeyValuePair<int, MakroJoinItem> nf in test2)
                {
                    counter++;
                    OnProgress(counter, "Makro: " + nf.Value.ID.ToString());
                    nf.Value.MontagBitKette = WandlefuenfMinuteninBitKette(nf.Value.Montag);
                    nf.Value.DienstagBitKette = WandlefuenfMinuteninBitKette(nf.Value.Dienstag);
                    nf.Value.MittwochBitKette = WandlefuenfMinuteninBitKette(nf.Value.Mittwoch);
                    nf.Value.DonnerstagBitKette = WandlefuenfMinuteninBitKette(nf.Value.Donnerstag);
                    nf.Value.FreitagBitKette = WandlefuenfMinuteninBitKette(nf.Value.Freitag);
                    nf.Value.SamstagBitKette = WandlefuenfMinuteninBitKette(nf.Value.Samstag);
                    nf.Value.SonntagBitKette = WandlefuenfMinuteninBitKette(nf.Value.Sonntag);
                    // vonDatum and bisDatum are inclusive, and each integer step is formatted as
                    // one date.
                    for (int x = vonDatum; x <= bisDatum; x++)
                    {
                        // The weekday is the text from index 11 of the formatted date, compared in
                        // lowercase with the German two-letter names mo to so. Any other text
                        // gives an empty chain and no entry.
                        string wochentag = mdlib.DB_BEN_Format(x, dbDatenArt.mdldatum).ToString().Substring(11);
                        int Giltab = dirMethoden.Items[nf.Value.MethodenId].Giltab;
                        int GiltBis = dirMethoden.Items[nf.Value.MethodenId].GiltBis;
                        // Validity uses the method's GiltBis: the method is still valid when
                        // GiltBis is today or later, or when it is 0 or below.
                        if ((GiltBis >= heute) || (GiltBis <= 0))
                        {   // Makro noch gültig
                            string tmpTag;
                            if (wochentag.ToLower() == "mo")
                            {
                                tmpTag = nf.Value.MontagBitKette;
                            }
                            else if (wochentag.ToLower() == "di")
                            {
                                tmpTag = nf.Value.DienstagBitKette;
                            }
                            else if (wochentag.ToLower() == "mi")
                            {
                                tmpTag = nf.Value.MittwochBitKette;
                            }
                            else if (wochentag.ToLower() == "do")
                            {
                                tmpTag = nf.Value.DonnerstagBitKette;
                            }
                            else if (wochentag.ToLower() == "fr")
                            {
                                tmpTag = nf.Value.FreitagBitKette;
                            }
                            else if (wochentag.ToLower() == "sa")
                            {
                                tmpTag = nf.Value.SamstagBitKette;
                            }
                            else if (wochentag.ToLower() == "so")
                            {
                                tmpTag = nf.Value.SonntagBitKette;
                            }
                            else
                            {
                                tmpTag = "";
                            }
                            // An entry is made only when the chain has a '1' at index 1 or later.
                            if ((tmpTag != "") && (tmpTag.IndexOf('1') > 0))
                            {
                                // es gibt Methoden zu diesem Wochentag
                                item = new BelegungNeuItem();
                                item.Belegung = tmpTag;
                                item.MakroJoinId = nf.Value.ID;
                                item.MethodeId = nf.Value.MethodenId;
                                item.PersonID = nf.Value.PersonenId;
                                item.RaumId = nf.Value.Raumid;
                                item.GeraetID = nf.Value.GeraetId;
                                item.Rang = nf.Value.Rang;
                                item.Datum = x;
                                int Vorbereitung = dirMethoden.Items[item.MethodeId].Vorbereitung;
                                int Dehandlung = dirMethoden.Items[item.MethodeId].Dauer;
                                int Nachbehandlung = dirMethoden.Items[item.MethodeId].Nachbehandlung;
                                // Gesamtdauer serves both as the length of the run of '1'
                                // characters that one appointment needs and as the step to the
                                // next possible start.
                                short Gesamtdauer = dirMethoden.Items[item.MethodeId].Gesamtdauer;
                                string MethodeBit = new String('1', Gesamtdauer);
                                item.AktuelleDauerderMethode = Gesamtdauer;
                                List<string> uhrzeiten;
                                // Counts back-to-back slots of Gesamtdauer length from the start
                                // of the day's chain. Example: the chain 0011111100 with
                                // Gesamtdauer 3 gives starts at 2 and 5, so AnzahlMethodenFrei is
                                // 2. This call also overwrites fehler.
                                int test3 = GibUhrZeitenundAnzahl(tmpTag, Gesamtdauer, Gesamtdauer, 0, 0, out uhrzeiten, out fehler);
                                item.AnzahlMethodenFrei = test3;
                                position++;
                                // The running count is both the key and LfdNummer, so keys stay
                                // contiguous from 1, which GeneriereBelegungRaeume and
                                // SpeichereBelegung rely on.
                                item.LfdNummer = position;
                                dirBelegungNeu.Items.Add(position, item);
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }
            // hier auf Methode bezogene Infos Ende
            CloseReader();
            return position;
        }

        /// <summary>
        /// Generiert die Belegung der Räume
        /// </summary>
        /// <param name="vonDatum"></param>
        /// <param name="bisDatum"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int GeneriereBelegungRaeume(int vonDatum, int bisDatum, out string fehler)
        {
            // lfdNummer wird mit der aktuellen Anzahl der Belegungssätze belegt
            int position = dirBelegungNeu.Items.Count;
            // Fehlermeldung
            fehler = "";
            // hier auf Methode bezogene Infos
            mdlib = new garviLin.DBFORMAT();
            // Entries appended below continue the numbering from dirBelegungNeu.Items.Count.
            // dirBelegungNeu must therefore already exist with keys 1 to Count, as
            // GeneriereBelegungNeu leaves it.
            myProgress = new ProgressEventArgs();
            try
            {
                int heute = mdlib.Ben_DB_Format("H", dbDatenArt.mdldatum);
                // Damit die Belegung normal durchgecheckt wird, muss ein Makrojoin nach dem anderen genommen werden
                BelegungNeuItem item;
                // Rooms are processed in ascending ID order, so their LfdNummer values follow that
                // order.
                var testl = from x in dirRaeume.Items
                            orderby x.Value.ID
                            select x;
                int counter = 0;
                foreach (KeyValuePair<int, RaeumeItem> nf in testl)
                {
                    counter++;
                    OnProgress(counter, "Raum:" + nf.Value.Name.ToString());
                    // Each room's weekday strings are converted once and reused for every day of
                    // the range.
                    string tmpMontag = WandlefuenfMinuteninBitKette(nf.Value.Montag);
                    string tmpDienstag = WandlefuenfMinuteninBitKette(nf.Value.Dienstag);
                    string tmpMittwoch = WandlefuenfMinuteninBitKette(nf.Value.Mittwoch);
                    string tmpDonnerstag = WandlefuenfMinuteninBitKette(nf.Value.Donnerstag);
                    string tmpFreitag = WandlefuenfMinuteninBitKette(nf.Value.Freitag);
                    string tmpSamstag = WandlefuenfMinuteninBitKette(nf.Value.Samstag);
                    string tmpSonntag = WandlefuenfMinuteninBitKette(nf.Value.Sonntag);
                    for (int x = vonDatum; x <= bisDatum; x++)
                    {
                        string tmpWotag = mdlib.DB_BEN_Format(x, dbDatenArt.mdldatum).ToString().Substring(11);
                        int Giltab = nf.Value.Giltab;
                        int GiltBis = nf.Value.GiltBis;
                        // Validity here comes from the room's own GiltBis, with the same rule as
                        // for methods.
                        if ((GiltBis >= heute) || (GiltBis <= 0))
                        {   // Makro noch gültig
                            string tmpTag;
                            if (tmpWotag.ToLower() == "mo")
                            {
                                tmpTag = tmpMontag;
                            }
                            else if (tmpWotag.ToLower() == "di")
                            {
                                tmpTag = tmpDienstag;
                            }
                            else if (tmpWotag.ToLower() == "mi")
                            {
                                tmpTag = tmpMittwoch;
                            }
                            else if (tmpWotag.ToLower() == "do")
                            {
                                tmpTag = tmpDonnerstag;
                            }
                            else if (tmpWotag.ToLower() == "fr")
                            {
                                tmpTag = tmpFreitag;
                            }
                            else if (tmpWotag.ToLower() == "sa")
                            {
                                tmpTag = tmpSamstag;
                            }
                            else if (tmpWotag.ToLower() == "so")
                            {
                                tmpTag = tmpSonntag;
                            }
                            else
                            {
                                tmpTag = "";
                            }
                            // Same test as for makro joins: an entry needs a '1' at index 1 or
                            // later.
                            if ((tmpTag != "") && (tmpTag.IndexOf('1') > 0))
                            {
                                // es gibt Methoden zu diesem Wochentag
                                item = new BelegungNeuItem();
                                item.Belegung = tmpTag;
                                // Room entries carry only RaumId, Datum and the bit chain; every
                                // other field is 0.
                                item.MakroJoinId = 0;
                                item.MethodeId = 0;
                                item.PersonID = 0;
                                item.RaumId = nf.Key;
                                item.GeraetID = 0;
                                item.Rang = 0;
                                item.Datum = x;
                                item.AktuelleDauerderMethode = 0;
                                item.AnzahlMethodenFrei = 0;
                                position++;
                                item.LfdNummer = position;
                                dirBelegungNeu.Items.Add(position, item);
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }
            // hier auf Methode bezogene Infos Ende
            CloseReader();
            return position;
        }

        /// <summary>
        /// Speichert die Belegung in die Tabelle Belegungneu
        /// </summary>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int SpeichereBelegung(out string fehler)
        {
            // Replaces the whole Belegungneu table with dirBelegungNeu. Returns 0 on success, or
            // -1 with the exception text. conn must already be open, because it is not reopened
            // here.
            int position = 0;
            fehler = "";
            // hier auf Methode bezogene Infos
            myProgress = new ProgressEventArgs();
            try
            {
                // Zuerst Tabelle löschen
                string sql = "Truncate Table [Belegungneu]";

                // The table is emptied first and rows are inserted one by one without a
                // transaction, so an exception midway leaves only the rows inserted so far.
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
                // Walks keys 1 to Count, so the directory must be keyed contiguously from 1, as
                // the Generiere methods leave it.
                for (int i = 1; i <= dirBelegungNeu.Items.Count; i++)
                {
                    OnProgress(i, "Abspeichern");
                    sql = "INSERT INTO Belegungneu (Datum,MakroJoinId,MethodenId,PersonenId,RaumId,GeraeteId,Rang,AnzahlMethodenFrei,belegung,aktuelleDauerderMethode,lfdNummer) Values (";

                    sql += dirBelegungNeu.Items[i].Datum.ToString() + "," +
dirBelegungNeu.Items[i].MakroJoinId.ToString() + "," +
dirBelegungNeu.Items[i].MethodeId.ToString() + "," +
dirBelegungNeu.Items[i].PersonID.ToString() + "," +
dirBelegungNeu.Items[i].RaumId.ToString() + "," +
dirBelegungNeu.Items[i].GeraetID.ToString() + "," +
dirBelegungNeu.Items[i].Rang.ToString() + "," +
dirBelegungNeu.Items[i].AnzahlMethodenFrei.ToString() + "," +
"@belegung," +
dirBelegungNeu.Items[i].AktuelleDauerderMethode.ToString() + "," +
dirBelegungNeu.Items[i].LfdNummer.ToString() + ")";
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        // Only the Belegung text goes in as a parameter, with null becoming an
                        // empty string; the numbers are written into the SQL text.
                        cmd.Parameters.AddWithValue("@belegung", dirBelegungNeu.Items[i].Belegung ?? "");
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception Err)
            {
                position = -1;
                fehler = Err.ToString();
            }
            return position;
        }

        /// <summary>
        /// Sucht Startzeit der Methode in der Belegung finding für freie Methodenslots
        /// </summary>
        /// <param name="Bitkette"></param>
        /// <param name="LaengeSuchKette"></param>
        /// <param name="StartPos"></param>
        /// <returns></returns>
        public int SucheInBitKette(string Bitkette, int LaengeSuchKette, int StartPos)
        {
            // sucht nach einer Folge von 1 nach der Bitkette
            string tmpSteuer = new string('1', LaengeSuchKette);
            // Returns the index of the first run of LaengeSuchKette '1' characters at or after
            // StartPos, or -1. Example: "0011100" with length 3 from position 0 gives 2. A length
            // of 0 searches for an empty string and returns StartPos.
            return Bitkette.IndexOf(tmpSteuer, StartPos);
        }

        /// <summary>
        /// Hiermit werden aus der BelegungTabelle die einzelnen Methodenabschnitte geholt
        /// und über freie Felder iteriert, also besteht eine Methode aus 12 Slots,
        /// sagen 12- bis 3 von den 12 verarbeitet werden können, so werden 3 Stück 12 Felder
        /// rauskommen
        /// </summary>
        /// <param name="BitKette"></param>
        /// <param name="DauerBehandler"></param>
        /// <param name="DauerMethode"></param>
        /// <param name="DauerVorbehandler"></param>
        /// <param name="StartPos"></param>
        /// <param name="Uhrzeiten"></param>
        /// <param name="fehler"></param>
        /// <returns></returns>
        public int GibUhrZeitenundAnzahl(string BitKette, int DauerBehandler, int DauerMethode, int DauerVorbehandler, int StartPos, out List<String> Uhrzeiten, out String fehler)
        {
            // Returns the number of back-to-back appointment starts, with their clock texts in
            // Uhrzeiten, or -1 with the exception text. DauerMethode must be greater than zero, or
            // pos never moves past a match.
            int AnzahlzuBelegen = 0;
            fehler = "";
            Uhrzeiten = new List<string>();
            mdlib = new garviLin.DBFORMAT();

          int pos = 0;
            int idx = StartPos;
            // A DauerBehandler of 0 gives an empty pattern, so the loop does not run and 0 is
            // returned.
            string tmpSteuer = new String('1', DauerBehandler);
            // Starte 
            // wir suchen hier die Vorbehandlung oder die Behandlung (liegt am Parameter)
            pos = idx + DauerVorbehandler;
            // The search starts DauerVorbehandler characters after StartPos; StartPos then tracks
            // where each following search begins.
            StartPos = pos;
            try
            {
                while ((pos >= 0) && (tmpSteuer != ""))
                {
                    // Trace with 0011111100, DauerBehandler 3, DauerMethode 3 and no
                    // pre-treatment: a match at 2 counts one and moves to 5, a match at 5 counts
                    // two and moves to 8, and the search from 8 returns -1, which ends the loop.
                    pos = BitKette.IndexOf(tmpSteuer, pos);

                    if (pos != -1)
                    {  // etwas gefunden START
                        if (pos != StartPos)
                        {
                            pos = pos + DauerVorbehandler;
                            pos = BitKette.IndexOf(tmpSteuer, StartPos);
                        }
                        AnzahlzuBelegen++;
                        // The index of the match is passed through DB_BEN_Format as a time value
                        // and left-padded with '0' to five characters.
                        string tmpt = mdlib.DB_BEN_Format(pos, dbDatenArt.mdlUhrzeit).ToString().PadLeft(5, '0');
                        Uhrzeiten.Add(tmpt);
                        // The next search begins right after this appointment, so the slots found
                        // never overlap.
                        pos = pos + DauerMethode;
                        StartPos = pos;
                        // A position beyond the end stops the loop. A position equal to the length
                        // lets IndexOf run once more and return -1.
                        if (pos > BitKette.Length)
                        {
                            pos = -1;
                        }
                    } // etwas gefunden ENDE
                } // Ende der while-Schleife das Teilstück wurde in die BitKette zerlegt
            }
            catch (Exception Err)
            {
                AnzahlzuBelegen = -1;
                fehler = Err.ToString();
            }
            return AnzahlzuBelegen;
        }

        /// <summary>
        /// wandelt eine Kette von Fünfminuten-Takten in eine Bitkette um:
        /// jede 2 (verfügbar) wird zu fünf 1-en,
        /// jedes andere Zeichen zu fünf 0-en
        /// </summary>
        /// <param name="fuenfminuten"></param>
        /// <returns></returns>
        public string WandlefuenfMinuteninBitKette(string fuenfminuten)
        {
            // Example: "2012" gives 11111 00000 00000 11111 (without the spaces), one block of
            // five per input character. An empty input gives an empty string.
            String bitKette = "";

            // Vorsicht! nur 2 gilt als verfügbar, der Rest wird als nicht verfügbar angesehen!
            String s1 = new string('1', 5);
            String s0 = new string('0', 5);
            try
            {
                foreach (char c in fuenfminuten.ToCharArray())
                {
                    if (c == '2')
                    {
                        bitKette = bitKette + s1;
                    }
                    else
                    {
                        bitKette = bitKette + s0;
                    }
                }
            }
            catch (Exception Err)
            {
                // A null input throws inside the loop, and the method then returns the text
                // Fehler: plus the message instead of a bit chain.
                bitKette = "Fehler: " + Err.Message;
            }

            return bitKette;
        }

        #endregion Generieren / Korrigieren der Belegung

        #region Joins

        /// <summary>
        /// Slot-wise AND of two code strings over the first 288 slots: the result has '2' only
        /// where both inputs have '2', and '0' everywhere else. Example: "220" and "202" give "200"
        /// in those slots. Both inputs need at least 288 characters, or Substring throws; the
        /// result always has exactly 288.
        /// </summary>
        public string JoinBeide2(string item1, string item2)
        {
            string cType = "";
            string ret = "";
            for (int x = 0; x < 288; x++)
            {
                string sType = item2.Substring(x, 1);
                cType = item1.Substring(x, 1);

                if ((sType == "2") && (cType == "2"))
                {
                    ret += "2"; // nur wenn beide den Code 2 haben
                }
                else
                {
                    ret += "0";
                }
            }
            return ret;
        }

        /// <summary>
        /// Slot-wise OR over the first 288 slots: the result has '2' where either input has '2',
        /// and '0' otherwise. Example: "220" and "202" give "222". The same length rule as in
        /// JoinBeide2 applies.
        /// </summary>
        public string JoinEiner2(string item1, string item2)
        {
            string cType = "";
            string ret = "";
            for (int x = 0; x < 288; x++)
            {
                string sType = item2.Substring(x, 1);
                cType = item1.Substring(x, 1);

                if ((sType == "2") || (cType == "2"))
                {
                    ret += "2"; // auf jeden fall dass er empfangsbereit ist!
                }
                else
                {
                    ret += "0";
                }
            }
            return ret;
        }

        #endregion Joins
    }
}
