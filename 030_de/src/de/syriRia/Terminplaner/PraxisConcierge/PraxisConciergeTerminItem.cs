/*
 * Holds one booked appointment as read by the exporter's query, with its date and time already
 * formatted as text. LiesEintrag reads nine columns by position, replaces NULLs with 0 or an empty
 * string, and then assigns every property. DateTime rebuilds the point in time by parsing those
 * two text fields.
 */
using de.syriRia.Settings;
using System;
using System.Data.SqlClient;

namespace de.syriRia.Terminplaner.PraxisConcierge
{
    /// <summary>
    /// Ein Eintrag für eine zu PraxisConcierge zu exportierenden Zeile
    /// Die Methode LiesEintrag liest das SqlDataReader-Objekt aus und füllt einen passenden Eintrag
    /// </summary>
    public class PraxisConciergeTerminItem
    {
        public int BelegteTermineId { get; private set; }
        public int IdExt { get; private set; }
        public string Tag { get; private set; }
        public string Uhrzeit { get; private set; }
        public string Methode { get; private set; }
        public string Arzt { get; private set; }
        public string MethodeArt { get; private set; }
        public int KombiFlag { get; private set; }
        public int KombiMasterMethodeId { get; private set; }

        /// <summary>
        /// Parsed again on every access, with the day taken from Tag and the hour, minute and
        /// second from Uhrzeit. Parse uses the current culture, which has to accept the dd.MM.yyyy
        /// form that LiesEintrag writes. Empty text from a NULL column makes Parse throw.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                DateTime datum = DateTime.Parse(Tag);
                DateTime zeit = DateTime.Parse(Uhrzeit);
                return new DateTime(datum.Year, datum.Month, datum.Day, zeit.Hour, zeit.Minute, zeit.Second);
            }
        }

        /// <summary>
        /// Column positions must match the exporter's select list: id, external patient id, day
        /// number, start time, method, person, method type, flag and master method id. The start
        /// time is read as a 16-bit integer and the other integers as 32-bit. Locals are filled
        /// first, so the properties change only after every read has succeeded.
        /// </summary>
        public virtual void LiesEintrag(SqlDataReader r)
        {
            int belegteTermineId = 0;
            int idExt = 0;
            string tag = "";
            string uhrzeit = "";
            string methode = "";
            string arzt = "";
            string methodeArt = "";
            int kombiFlag = 0;
            int kombiMasterMethodeId = 0;
            if (!r.IsDBNull(0))
                belegteTermineId = r.GetInt32(0);
            if (!r.IsDBNull(1))
                idExt = r.GetInt32(1);
            if (!r.IsDBNull(2))
                tag = DB_BEN_Utility.GetDateTime(r.GetInt32(2)).ToString("dd.MM.yyyy");
            if (!r.IsDBNull(3))
                uhrzeit = DB_BEN_Utility.GetUserDate(r.GetInt16(3), DB_BEN_Utility.DBDatenArt.Uhrzeit);
            if (!r.IsDBNull(4))
                methode = r.GetString(4);
            if (!r.IsDBNull(5))
                arzt = r.GetString(5);
            if (!r.IsDBNull(6))
                methodeArt = r.GetString(6);
            if (!r.IsDBNull(7))
                kombiFlag = r.GetInt32(7);
            if (!r.IsDBNull(8))
                kombiMasterMethodeId = r.GetInt32(8);

            BelegteTermineId = belegteTermineId;
            IdExt = idExt;
            Tag = tag;
            Uhrzeit = uhrzeit;
            Methode = methode;
            Arzt = arzt;
            MethodeArt = methodeArt;
            KombiFlag = kombiFlag;
            KombiMasterMethodeId = kombiMasterMethodeId;
        }
    }
}
