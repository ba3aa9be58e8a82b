/*
 * Reads and writes one row of the SystemInfo table, selected by SysInfoTyp_SyncAusloeser, that
 * shares Terminland synchronisation state: a connected flag, the user and computer that block
 * Terminland actions, and which action is blocked. LiesSyncAusloeser turns the row into an
 * instance. Speichere or SpeichereMitVorhandenerConn write the instance back, inserting the row if
 * it is missing and updating it otherwise. Columns map as Username to Benutzer, Liz1 to Rechner,
 * and Liz2 to the enum name of BlockierAktion.
 */
using de.syriRia.Settings;
using dalvoTo;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace de.syriRia.Terminplaner.Terminland
{
    public class TerminlandInfo
    {
        private const int SysInfoTyp_SyncAusloeser = 61;
        /// <summary>
        /// Written into RechnerName only when the row is inserted; the update leaves that column
        /// unchanged.
        /// </summary>
        private const string TypeDescription = "Terminland-Synchronisation Modus";

        //Der Benutzer/Rechner info einer laufenden TerminLand Sitzung -> 'BenutzerBlockiertTerminlandAktionen' blockiert
        private BenutzerUndRechner mBenutzerBlockiertTerminlandAktionen;
        public BenutzerUndRechner BenutzerBlockiertTerminlandAktionen
        {
            // Created on first read, so SpeichereMitVorhandenerConn can read Benutzer and Rechner
            // even if nothing was assigned or null was set.
            get 
            {
                if (this.mBenutzerBlockiertTerminlandAktionen == null)
                {
                    this.mBenutzerBlockiertTerminlandAktionen = new BenutzerUndRechner();
                }
                return mBenutzerBlockiertTerminlandAktionen; 
            }
            set { mBenutzerBlockiertTerminlandAktionen = value; }
        }

        private TerminlandBlockierAktion mBlockierAktion;
        public TerminlandBlockierAktion BlockierAktion
        {
            get { return mBlockierAktion; }
            set { mBlockierAktion = value; }
        }

        //Service seitiges Feld in der Tabelle SystemInfo wie z.Bsp. => connected
        public bool ServiceSeitig = false;

        //SLECT-Statement für das lesen der aktuellen Info
        private static string SelectStatement
        {
            get
            {
                return string.Format("select connected, Username, Liz1, Liz2 from SystemInfo where SysInfoTyp={0}", SysInfoTyp_SyncAusloeser);
            }
        }

        public TerminlandInfo()
        {
        }

        /// <summary>
        /// Always returns an instance, and only the first row is read. NULL columns, a missing row
        /// or a failing query leave the unread values at false, empty strings and
        /// default(TerminlandBlockierAktion), and the error goes to the log.
        /// </summary>
        public static TerminlandInfo LiesSyncAusloeser(SqlConnection conn, claaTerminvergabe log)
        {
            bool connected = false;
            string user = "";
            string rechner = "";
            TerminlandBlockierAktion aktion = default(TerminlandBlockierAktion);

            try
            {
                using (SqlCommand cmd = new SqlCommand(SelectStatement, conn))
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();

                            if (!reader.IsDBNull(0)) { connected = reader.GetBoolean(0); }

                            if (!reader.IsDBNull(1)) { user = reader.GetString(1); }

                            if (!reader.IsDBNull(2)) { rechner = reader.GetString(2); }

                            if (!reader.IsDBNull(3))
                            {
                                string actionStr = reader.GetString(3);
                                if (!string.IsNullOrEmpty(actionStr))
                                {
                                    try
                                    {
                                        // Enum.Parse is case-sensitive here. A name it cannot
                                        // parse falls back to MedistarMO, while an empty Liz2
                                        // keeps the default value.
                                        aktion = (TerminlandBlockierAktion)Enum.Parse(typeof(TerminlandBlockierAktion), actionStr);
                                    }
                                    catch 
                                    {
                                        aktion = TerminlandBlockierAktion.MedistarMO;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                log.SchreibeSystemReport(ex.ToString(), true, false);
            }

            BenutzerUndRechner blocker = new BenutzerUndRechner(user, rechner);
            return new TerminlandInfo() { ServiceSeitig = connected, BenutzerBlockiertTerminlandAktionen = blocker, BlockierAktion = aktion };
        } 

        /// <summary>
        /// Je nach Ersteller des Datums wird 'mBenutzerBlockiertTerminlandAktionen' und 'ServiceSeitig' separat gesetzt und hier mit dem gleichen Ergebnis gespeichert.
        /// </summary>
        /// 
        public void Speichere(string connStr, claaTerminvergabe log)
        {
            // Opens its own connection for the save and disposes it afterwards. Any error,
            // including one from the save itself, is logged rather than thrown.
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    
                    this.SpeichereMitVorhandenerConn(conn);
                }
            }
            catch (Exception ex)
            {
                log.SchreibeSystemReport(ex.ToString(), true, false);
            }

        }

        /// <summary>
        /// Exceptions propagate to the caller, unlike in Speichere.
        /// </summary>
        public void SpeichereMitVorhandenerConn(SqlConnection conn)
        {
            bool haveRows = false;
            using (SqlCommand cmd = new SqlCommand(SelectStatement, conn))
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        haveRows = true;
                    }
                }
            }

            // The INSERT is the default. When the SELECT found a row, it is replaced by an UPDATE
            // that touches every row with this SysInfoTyp. @RechnerName is added in both cases,
            // but only the INSERT uses it.
            string insertOrUpdateStatement = string.Format("insert into systeminfo (SysInfoTyp, RechnerName, connected, Username, Liz1, Liz2) values({0}, @RechnerName, @connected, @Username, @Liz1, @Liz2)",
                                                           SysInfoTyp_SyncAusloeser);

            //UPDATE ein bestehndes Datum wenn vorhanden
            if (haveRows)
            {
                //UPDATE: Liz2 (TerminlandActionsProhibitedByUser) => der Uploader Client TerminlandSynchronisationClient blockiert Aktionen in TerMed
                insertOrUpdateStatement = string.Format("update systeminfo set connected=@connected, Username=@Username, Liz1=@Liz1, Liz2=@Liz2 where SysInfoTyp = {0}",
                                                           SysInfoTyp_SyncAusloeser);
            }

            // The reader above is already disposed. This matters because a connection without
            // multiple active result sets allows only one open reader.
            using (SqlCommand cmd = new SqlCommand(insertOrUpdateStatement, conn))
            {
                cmd.Parameters.AddWithValue("@RechnerName", TypeDescription);
                cmd.Parameters.AddWithValue("@connected", ServiceSeitig);
                cmd.Parameters.AddWithValue("@Username", BenutzerBlockiertTerminlandAktionen.Benutzer ?? "");
                cmd.Parameters.AddWithValue("@Liz1", BenutzerBlockiertTerminlandAktionen.Rechner ?? "");
                // Stored as the enum name so that LiesSyncAusloeser can parse it back with
                // Enum.Parse.
                cmd.Parameters.AddWithValue("@Liz2", BlockierAktion.ToString());
                cmd.ExecuteNonQuery();
            }
        }
    }
}
