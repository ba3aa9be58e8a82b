/*
 * Builds SQL Server connection strings from the server, database, provider and login fields of a
 * practice configuration. Each public property calls Build with its own mix of three flags: with
 * or without the database, with or without the password, and SqlClient or ADO form. The string is
 * built again on every read.
 */
using System;
using System.Data.SqlClient;
using de.syriRia.Settings;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// Verbindungszeichenfolgen zur Praxisdatenbank aus den Angaben der Praxis.ini: für SqlClient (NonADODB/SQL) und für ADO
    /// (mit Provider), jeweils mit und ohne Datenbank. Angemeldet wird mit der Windows-Anmeldung des Dienstes, ausser die
    /// Praxis.ini gibt unter AuthentificationMode "Benutzer;Kennwort" einer SQL-Server-Anmeldung an.
    /// </summary>
    public class ConnectionStringBuilder
    {
        private readonly PraxisInfo mPraxisInfo;

        public ConnectionStringBuilder(PraxisInfo praxisInfo)
        {
            // Copying the five fields one by one means later changes to the caller's PraxisInfo do
            // not reach the strings built here.
            mPraxisInfo = new PraxisInfo();
            mPraxisInfo.SQLServer = praxisInfo.SQLServer;
            mPraxisInfo.Server = praxisInfo.Server;
            mPraxisInfo.DatabaseName = praxisInfo.DatabaseName;
            mPraxisInfo.Provider = praxisInfo.Provider;
            mPraxisInfo.AuthentificationMode = praxisInfo.AuthentificationMode;
        }

        public string DatabaseName => mPraxisInfo.DatabaseName;

        private string Build(bool mitDatenbank, bool mitKennwort, bool ado)
        {
            var b = new SqlConnectionStringBuilder();
            // SQLServer takes priority and Server is only the fallback, e.g. SQLServer "" and
            // Server "PC1" gives Data Source=PC1.
            b.DataSource = string.IsNullOrEmpty(mPraxisInfo.SQLServer) ? mPraxisInfo.Server : mPraxisInfo.SQLServer;
            if (mitDatenbank) b.InitialCatalog = mPraxisInfo.DatabaseName;
            // A null mode becomes "", which splits into one part and so selects integrated
            // security; any value with a semicolon gives at least two parts, and anything after a
            // second semicolon is ignored.
            var anmeldung = (mPraxisInfo.AuthentificationMode ?? "").Split(';');
            if (anmeldung.Length >= 2)
            {
                b.UserID = anmeldung[0];
                // Without mitKennwort the user name is still set but no password is written.
                if (mitKennwort) b.Password = anmeldung[1];
            }
            else
            {
                b.IntegratedSecurity = true;
            }
            string s = b.ConnectionString;
            if (ado)
            {
                // ADO strings get a Provider prefix, SQLOLEDB when none is configured, and the
                // SqlClient form "Integrated Security=True" is rewritten to the SSPI form.
                s = "Provider=" + (string.IsNullOrEmpty(mPraxisInfo.Provider) ? "SQLOLEDB" : mPraxisInfo.Provider) + ";" + s.Replace("Integrated Security=True", "Integrated Security=SSPI");
            }
            return s;
        }

        public string NonADODBConnectionString => Build(true, true, false);
        public string NonADODBDatabaseLessConnectionString => Build(false, true, false);
        /// <summary>
        /// Same arguments as NonADODBConnectionString, so both return identical strings.
        /// </summary>
        public string SQLConnectionString => Build(true, true, false);
        public string ADODBConnectionString => Build(true, true, true);
        public string ADODBConnectionStringWithOutPassword => Build(true, false, true);
        public string ADODBDBDatabaselessConnectionString => Build(false, true, true);

        /// <summary>
        /// Uses the password-free ADO form, so printing the object shows no password.
        /// </summary>
        public override string ToString()
        {
            return ADODBConnectionStringWithOutPassword;
        }
    }
}
