using System;
using de.syriRia.Net;

namespace de.syriRia.MVZAdministrationClasses
{
    /// <summary>
    /// Diese Klasse capselt die Zugriffe auf die Methoden die im de.syriria.Mediserver stehen
    /// die nur die Datenbank betreffen wie z.B. das Auslesen des Backupverzeichnisses. Die Klassen
    /// in de.syriRia.exe/Mediserver haben sehr viel abhängigkeiten
    /// </summary>
    public class MVZUtility
    {


        /// <summary>
        /// One wrapper is shared by both server calls, so they must not run concurrently on the
        /// same instance; each call connects and always disconnects in finally.
        /// </summary>
        public de.syriRia.Net.CommunicationWrapper mCommunicationWrapper = new CommunicationWrapper();
        public string MVZServer { get; set; }
        public string MVZIP { get; set; }
        public int MVZPort { get; set; }


        #region Methoden die den Syririaserver betreffen
        /// <summary>
        /// Gibt den Pfad des Backups zurück
        /// </summary>
        /// <param name="AnztageZuLoeschen"></param>
        /// <param name="errorText"></param>
        /// <returns></returns>
        public string GibBackupPfad(out string AnztageZuLoeschen, out string errorText)
        {
            ServerResponse serverResponse;
            Exception Exc;
            string result = "";
            errorText = "";
            AnztageZuLoeschen = "";

            try
            {
                // Wir brauchen eine aufgebaute Verbindung
                if (this.mCommunicationWrapper.Connect(MVZServer, MVZIP, MVZPort))
                {
                    // The server answers GIBBACKUPPATH with the backup path in Items[1] and the
                    // master password in Items[2], which is not handed out as the days to keep (the
                    // server sends no such number, so AnztageZuLoeschen stays ""); Items[0] is not read here.
                    serverResponse = this.mCommunicationWrapper.SendAndReceive(out Exc, "GIBBACKUPPATH");

                    // A send exception or a non-OK status leaves errorText empty and returns "",
                    // so callers cannot tell a failure from an empty path.
                    if (Exc == null)
                    {
                        if (serverResponse.Status == ResponseStatus.OK)
                        {
                            result = serverResponse.Items[1];
                        }
                    }
                }
            }
            catch (Exception Exce)
            {
                // Only exceptions thrown here, such as a response with too few items, fill
                // errorText; the result is then forced back to "".
                errorText = Exce.ToString();
                result = "";
            }
            finally
            {
                // Runs even when Connect returned false, so Disconnect must tolerate an unopened
                // connection.
                this.mCommunicationWrapper.Disconnect();
            }

            return result;
        }

      

        /// <summary>
        /// Lässt den Mediserver prüfen, ob der Backuppfad gültig ist, 
        /// und gibt evtl. einen Fehlertext zurück.
        /// </summary>
        /// <param name="Backuppath"></param>
        /// <param name="errorText"></param>
        /// <returns></returns>
        public bool PruefeBackuppath(string Backuppath, out string errorText)
        {
            errorText = "";
            ServerResponse serverResponse;
            Exception Exc;
            bool result = false;
            try
            {
                // Wir brauchen eine aufgebaute Verbindung
                if (this.mCommunicationWrapper.Connect(MVZServer, MVZIP, MVZPort))
                {
                    // The path is sent as the command argument; the server, not this machine,
                    // judges whether it is valid.
                    serverResponse = this.mCommunicationWrapper.SendAndReceive(out Exc, "CHECKBACKUPPATH", Backuppath);

                    if (Exc == null)
                    {
                        if (serverResponse.Status == ResponseStatus.OK)
                        {
                            // Only the exact string "False" marks an invalid path; any other
                            // value, including "false", counts as valid.
                            if (serverResponse.Items[0] == "False")
                            {
                                result = false;
                                errorText = serverResponse.Items[1];
                            }
                            else
                            {
                                errorText = "";
                                result = true;
                            }
                        }
                        else
                        {
                            // A non-OK status is expected to carry its error text in Items[1] too.
                            errorText = serverResponse.Items[1];
                        }
                    }
                    else
                    {
                        errorText = Exc.ToString();
                    }
                }
            }
            catch (Exception Exce)
            {
                errorText = Exce.ToString();
            }
            finally
            {
                this.mCommunicationWrapper.Disconnect();
            }

            // Stays false unless the server explicitly confirms the path, so every failure path
            // reports invalid.
            return result;
        }
        #endregion

        /// <summary>
        /// Squaring overflows int silently outside a checked context, e.g. 46341 * 46341 wraps
        /// negative.
        /// </summary>
        public static int Square(int a)
        {
            return a * a;
        }
    }
}
