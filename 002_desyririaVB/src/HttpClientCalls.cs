using de.syriRia.Settings;
using de.syriRia.Settings.ModelClasses;
using de.syriRia.Settings.Wartezimmer_Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace de.syriria.VB
{
    /// <summary>
    /// Static wrappers over the scheduling web service. The base URI is rebuilt from webSettings on
    /// every call, so a changed IP or Port applies to the next request.
    /// </summary>
    public static class HttpClientCalls
    {
        public static List<Wartezimmer> ReadAllWartezimmer(WebServiceSettings webSettings)
        {
            var json = PerformGET("ReadAllWartezimmer", webSettings);
            
            // The response must be a JSON array. A JSON object body makes Newtonsoft.Json throw a
            // JsonSerializationException.
            return JsonConvert.DeserializeObject<List<Wartezimmer>>(json);
        }



        public static List<RaumWartezimmer> ReadAllRaumwartezimmer(WebServiceSettings webSettings)
        {
            var json = PerformGET("ReadAllRaumWartezimmer", webSettings);
            
            return JsonConvert.DeserializeObject<List<RaumWartezimmer>>(json);
        }

        /// <summary>
        /// Unlike the Wartezimmer reads, this one deserializes into a single colPersonenStammModel
        /// rather than a List.
        /// </summary>
        public static colPersonenStammModel ReadPersonen(WebServiceSettings webSettings)
        {
            var json = PerformGET("ReadPersonen", webSettings);

            return JsonConvert.DeserializeObject<colPersonenStammModel>(json);
        }

        public static ColRaeumeStammModel ReadRaeume(WebServiceSettings webSettings)
        {
            var json = PerformGET("ReadRaeume", webSettings);

            return JsonConvert.DeserializeObject<ColRaeumeStammModel>(json);
        }

    /// <summary>
    /// Erstellt ein neues Wartezimmer in der angegebenen Entity-Tabelle
    /// </summary>
    /// <param name="webSettings">Konfiguration des Web-Service</param>
    /// <param name="name">Name (Bezeichnung) des neuen Wartezimmers</param>
    /// <param name="description">Beschreibung des neuen Wartezimmers</param>
    /// <returns>Das neue Wartezimmer</returns>
    public static Wartezimmer CreateWartezimmer(WebServiceSettings webSettings, string name, string description)
        {
            string commandWithParams = "CreateWartezimmer?name=" + WebUtility.UrlEncode(name) + "&description=" + WebUtility.UrlEncode(description);
            var json = PerformCommand(webSettings, commandWithParams, "POST");

            return JsonConvert.DeserializeObject<Wartezimmer>(json);
        }

        /// <summary>
        /// Aktualisiert ein vorhandenes Wartezimmer in der zugeh. Entity-Tabelle
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Services</param>
        /// <param name="id">ID des Wartezimmers, welches aktualisiert werden soll</param>
        /// <param name="name">Name (Bezeichnung) des Wartezimmers</param>
        /// <param name="description">Beschreibung des Wartezimmers</param>
        /// <returns>Das aktualisierte Wartezimmer</returns>
        public static Wartezimmer UpdateWartezimmer(WebServiceSettings webSettings, int id, string name, string description)
        {
            string commandWithParams = string.Format("UpdateWartezimmer?id={0}&name={1}&description={2}", id, WebUtility.UrlEncode(name), WebUtility.UrlEncode(description));
            var json = PerformCommand(webSettings, commandWithParams, "PUT");

            return JsonConvert.DeserializeObject<Wartezimmer>(json);
        }

        /// <summary>
        /// Löscht das angegebene Wartezimmer aus der zugeh. Entity-Tabelle
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="id">Die ID des Wartezimmers, welches gelöscht werden soll</param>
        /// <returns>Die Anzahl der vom Löschen betroffenen Tabellenzeilen</returns>
        public static int DeleteWartezimmer(WebServiceSettings webSettings, int id)
        {
            string commandWithParams = string.Format("DeleteWartezimmer?id={0}", id);
            var strAffectedRows = PerformCommand(webSettings, commandWithParams, "DELETE");

            // The service must answer with the bare row count as text, e.g. "1". Any other body
            // makes Int32.Parse throw a FormatException.
            return Int32.Parse(strAffectedRows);
        }

        /// <summary>
        /// Erstellt einen neuen RaumWartezimmer-Datensatz in der Entity-Tabelle RaumWartezimmer
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="raumId">ID des Raumes</param>
        /// <param name="wartezimmerId">ID des Wartezimmers</param>
        /// <param name="raumWartezimmerBeschreibung">Beschreibung für den Raum im Wartezimmer (z.B. Nr. des Stuhls auf dem der Pat. wartet)</param>
        /// <returns>Der neue RaumWartezimmer-Datensatz</returns>
        public static RaumWartezimmer CreateRaumWartezimmer(WebServiceSettings webSettings, int raumId, int wartezimmerId, string raumWartezimmerBeschreibung)
        {
            string commandWithParams = string.Format("CreateRaumWartezimmer?raumId={0}&wartezimmerId={1}&description={2}",
                raumId, wartezimmerId, WebUtility.UrlEncode(raumWartezimmerBeschreibung));
            var json = PerformCommand(webSettings, commandWithParams, "POST");

            return JsonConvert.DeserializeObject<RaumWartezimmer>(json);
        }

        /// <summary>
        /// Aktualisiert den angegebenen RaumWartezimmer-Datensatz in der Entity-Tabelle RaumWartezimmer
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="rwz">RaumWartezimmer-Datensatz</param>
        /// <returns>Der aktualisierte RaumWartezimmer-Datensatz</returns>
        public static RaumWartezimmer UpdateRaumWartezimmer(WebServiceSettings webSettings, RaumWartezimmer rwz)
        {
            // Sends id, raumId, wartezimmerId and beschreibung from rwz, so rwz must not be null.
            string commandWithParams = string.Format("UpdateRaumWartezimmer?id={0}&raumId={1}&wartezimmerId={2}&description={3}",
                rwz.id, rwz.raumId, rwz.wartezimmerId, WebUtility.UrlEncode(rwz.beschreibung));
            var json = PerformCommand(webSettings, commandWithParams, "PUT");

            return JsonConvert.DeserializeObject<RaumWartezimmer>(json);
        }

        /// <summary>
        /// Löscht den RaumWartezimmer-Datensatz mit der angegebenen ID
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="id">ID des RaumWartezimmer-Datensatzes, der gelöscht werden soll</param>
        /// <returns>Anzahl der vom Löschen betroffenen Tabellenzeilen</returns>
        public static int DeleteRaumWartezimmer(WebServiceSettings webSettings, int id)
        {
            string commandWithParams = string.Format("DeleteRaumWartezimmer?id={0}", id);
            var strAffectedRows = PerformCommand(webSettings, commandWithParams, "DELETE");

            return Int32.Parse(strAffectedRows);
        }
        #region mdTickerCodebehind

        #region Utility-Methods für HTTP-Calls
        /// <summary>
        /// Baut die Base-URI zusammen und hängt die mitgegebene Methode an
        /// Executed dann den HTTP-Request.
        /// </summary>
        /// <param name="command">Name der Methode im Webservice, z.B. ReadAllWartezimmer</param>
        /// <param name="webSettings">Konfiguration des Webservice, verwendet um die Base-URI zu bauen und Timeout zu setzen</param>
        /// <returns>Antwort des Webservice als JSON</returns>
        static string PerformGET(string command, WebServiceSettings webSettings)
        {
            string baseUri = GetBaseUri(webSettings);

            string requestUri = baseUri + command;

            // TimeoutInSekunden is a static member on WebRequestUtil and applies to every request
            // created after this. PerformCommand and the ticker actions do not set it, so they run
            // with whatever value was assigned last.
            WebRequestUtil.TimeoutInSekunden = webSettings.RequestTimeoutInSeconds;
            var webReq = WebRequestUtil.CreateWebRequest(requestUri, "GET", "application/json");
            return WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Verwendet ein HttpWebRequest-Objekt als POST/PUT/DELETE-Request.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Webservice, verwendet um die Base-URI zu bauen</param>
        /// <param name="commandWithParams">Name der Methode im Web-Service, z.B. ReadAllWartezimmer sowie
        /// die URI-Parameter wie sie in der Web-Methode erwartet werden</param>
        /// <param name="method">Gibt die Request-Methode an: POST/PUT/DELETE</param>
        /// <returns>Rückgabe des Web-Service als JSON</returns>
        private static string PerformCommand(WebServiceSettings webSettings, string commandWithParams, string method)
        {
            string baseUri = GetBaseUri(webSettings);

            string requestUri = baseUri + commandWithParams;

            return WebRequestUtil.PerformCommand(method, requestUri);
        }

        /// <summary>
        /// Baut die Basis-URI aus den WebServiceSettings zusammen.
        /// (Bspw. http://localhost:44333/TerminServiceWebApi/)
        /// Darauf können noch die URI-Parameter der Web-Methode angehängt werden.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <returns>Die Basis-URI des Web-Service</returns>
        private static string GetBaseUri(WebServiceSettings webSettings)
        {
            string IP = webSettings.IP;
            int Port = webSettings.Port;

            // Always plain http. The trailing slash lets a command name or route be appended
            // directly.
            return string.Format("http://{0}:{1}/TerminServiceWebApi/", IP, Port);
        }
        #endregion

        #region mdTicker-Aktionen
        /// <summary>
        /// Versetzt die entsprechenden belegten Termine in das gelbe Feld "Patientenankunft" im Ticker.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineIds">IDs der belegten Termine</param>
        public static void MarkForceReceptionCall(WebServiceSettings webSettings, List<int> belegteTermineIds)
        {
            string baseUri = GetBaseUri(webSettings);

            // IDs are joined with commas, e.g. [4, 7, 9] gives belegteTermineIds=4,7,9. An empty
            // list still sends the request, with nothing after the equals sign.
            string ids = string.Join(",", belegteTermineIds);
            string requestUri = baseUri + "MarkForceReceptionCall?belegteTermineIds=" + ids;

            // The ticker actions send a PUT without their own payload. The response text is read
            // but not used, and nothing is returned to the caller.
            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Setzt die entsprechenden belegten Termine von gelb (für Berufung) zurück auf grün.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineIds">IDs der belegten Termine</param>
        public static void UnmarkForceReceptionCall(WebServiceSettings webSettings, List<int> belegteTermineIds)
        {
            string baseUri = GetBaseUri(webSettings);

            string ids = string.Join(",", belegteTermineIds);
            string requestUri = baseUri + "UnmarkForceReceptionCall?belegteTermineIds=" + ids;

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Patient ist soeben im Wartezimmer eingetroffen, der gebuchte Termin wird von grau in grün umgefärbt
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineId">ID des belegten Termins</param>
        public static void AnkunftBestätigen(WebServiceSettings webSettings, int belegteTermineId, AufrufModus modus = AufrufModus.SmartTV)
        {
            string baseUri = GetBaseUri(webSettings);
            // Path-style route, unlike the Patientenaufruf and Examination calls, which pass the
            // ID as a query parameter. modus is sent as its short numeric value, not its name.
            string requestUri = $"{baseUri}appointment/{belegteTermineId}/checkinInternal?aufrufModus={(short)modus}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Die Ankunft des Patienten wird rückgängig gemacht.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineId">ID des belegten Termins</param>
        public static void UndoAnkunftBestätigen(WebServiceSettings webSettings, int belegteTermineId)
        {
            string baseUri = GetBaseUri(webSettings);
            string requestUri = $"{baseUri}appointment/{belegteTermineId}/undoCheckinInternal";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des belegten Termins ändert sich in Wartezimmer &lt;-&gt; Reihenfolge
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineId">ID des belegten Termins</param>
        public static void AnkunftsArtTauschen(WebServiceSettings webSettings, int belegteTermineId)
        {
            string baseUri = GetBaseUri(webSettings);
            string requestUri = $"{baseUri}appointment/{belegteTermineId}/SwitchArrivalState";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des Termin wird zu "gerufen" gewechselt.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineID">ID des belegten Termins</param>
        public static void Patientenaufruf(WebServiceSettings webSettings, int belegteTermineID)
        {
            string baseUri = GetBaseUri(webSettings);
            string requestUri = $"{baseUri}Patientenaufruf?belegteTermineID={belegteTermineID}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des Termin wird zu "gerufen" gewechselt.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineID">ID des belegten Termins</param>
        public static void PatientenaufrufSMS(WebServiceSettings webSettings, int belegteTermineID)
        {
            string baseUri = GetBaseUri(webSettings);
            string requestUri = $"{baseUri}PatientenaufrufSMS?belegteTermineID={belegteTermineID}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des Termins wird zu "in Untersuchung" gewechselt.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineID">ID des belegten Termins</param>
        public static void BehandlungBeginnen(WebServiceSettings webSettings, int belegteTermineID, bool skipConfirmArrival = false)
        {
            string baseUri = GetBaseUri(webSettings);
            // A bool interpolates as "True" or "False", e.g. skipConfirmArrival=False.
            string requestUri = $"{baseUri}BeginExamination?belegteTermineID={belegteTermineID}&skipConfirmArrival={skipConfirmArrival}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des Termins wird zu "in Untersuchung" zurückgesetzt
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineID">ID des belegten Termins</param>
        public static void UndoBehandlungBeginnen(WebServiceSettings webSettings, int belegteTermineID)
        {
            string baseUri = GetBaseUri(webSettings);
            // Each Undo call targets its own endpoint. It is not the original call with a flag.
            string requestUri = $"{baseUri}UndoBeginExamination?belegteTermineID={belegteTermineID}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des Termins wird zu "Untersuchung beendet" gewechselt.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineID">ID des belegten Termins</param>
        public static void BehandlungBeenden(WebServiceSettings webSettings, int belegteTermineID)
        {
            string baseUri = GetBaseUri(webSettings);
            string requestUri = $"{baseUri}EndExamination?belegteTermineID={belegteTermineID}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des Termins wird zu "Untersuchung beendet" zurückgesetzt
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineID">ID des belegten Termins</param>
        public static void UndoBehandlungBeenden(WebServiceSettings webSettings, int belegteTermineID)
        {
            string baseUri = GetBaseUri(webSettings);
            string requestUri = $"{baseUri}UndoEndExamination?belegteTermineID={belegteTermineID}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des Termins wird zu "Untersuchung abgebrochen" gewechselt.
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineID">ID des belegten Termins</param>
        public static void BehandlungAbbrechen(WebServiceSettings webSettings, int belegteTermineID)
        {
            string baseUri = GetBaseUri(webSettings);
            string requestUri = $"{baseUri}CancelExamination?belegteTermineID={belegteTermineID}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }

        /// <summary>
        /// Der Status des Termins wird zu "Untersuchung abgebrochen" zurückgesetzt
        /// </summary>
        /// <param name="webSettings">Konfiguration des Web-Service</param>
        /// <param name="belegteTermineID">ID des belegten Termins</param>
        public static void UndoBehandlungAbbrechen(WebServiceSettings webSettings, int belegteTermineID)
        {
            string baseUri = GetBaseUri(webSettings);
            string requestUri = $"{baseUri}UndoCancelExamination?belegteTermineID={belegteTermineID}";

            HttpWebRequest webReq = WebRequestUtil.CreateEmptyRequest(requestUri, "PUT");
            var response = WebRequestUtil.GetResponseString(webReq);
        }
        #endregion
        #endregion
    }
}
