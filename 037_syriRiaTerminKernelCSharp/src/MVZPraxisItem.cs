/*
 * Carries per-practice connection details (server name, port, IP address, database name and a full
 * SQL connection string) alongside a number and a practice name, all as plain get/set properties.
 * The connection string is a separate value, so nothing here keeps it in step with the server,
 * port or database fields.
 */
using System;

namespace syriRia.TerminKernelCSharp
{
    /// <summary>
    /// Item-Klasse zur Bildung eines Verzeichnisses der Tabelle "MVZPraxis"
    /// Item class to form a directory of the table "MVZPraxis"
    /// </summary>
    public class MVZPraxisItem : Item
    {
        private int mMVZNummer;
        private string mPraxisName;
        private string mServerName;
        /// <summary>
        /// Port is a string, so no numeric range check applies when it is assigned.
        /// </summary>
        private string mPort;
        private string mGuid;
        private string mIPAdresse;
        private string mSQLConnectionString;
        private string mDatenbankName;

        public int MVZNummer
        {
            get { return mMVZNummer; }
            set { mMVZNummer = value; }
        }
        public string PraxisName
        {
            get { return mPraxisName; }
            set { mPraxisName = value; }
        }
        public string ServerName
        {
            get { return mServerName; }
            set { mServerName = value; }
        }
        public string Port
        {
            get { return mPort; }
            set { mPort = value; }
        }
        /// <summary>
        /// Inside this class the simple name Guid resolves to this string property, so code here
        /// that needs the System.Guid type must qualify it fully.
        /// </summary>
        public string Guid
        {
            get { return mGuid; }
            set { mGuid = value; }
        }
        public string IPAdresse
        {
            get { return mIPAdresse; }
            set { mIPAdresse = value; }
        }
        public string SQLConnectionString
        {
            get { return mSQLConnectionString; }
            set { mSQLConnectionString = value; }
        }
        public string DatenbankName
        {
            get { return mDatenbankName; }
            set { mDatenbankName = value; }
        }
    }
}
