/*
 * Wraps calls to a remote CalDAV calendar and its JSON API, one doctor account at a time. A
 * doctor's number maps to the user name doctor_<id> and to a calendar URL built from that name.
 * Most methods pass these with the password to the request helpers and hand the XML or JSON reply
 * to a parser. The sync methods chain together: the token from GetSyncToken feeds
 * GetChangesForSyncToken, whose file names can be passed to GetMultigetResponse.
 */
using de.syriRia.Settings.TerMed;
using de.syriRia.Settings.TerMed.JsonObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace de.syriRia.Terminplaner.TerMed
{
    public static class TerMedSyncronisation
    {
        private const string CalDavEndpointBase = "api.termed.de/v2/caldav.php/calendars"; 
        private const string TerMedUriPublic = "https://api.termed.de/v2/public";
        private const string TerMedUriPrivate = "https://api.termed.de/v2/private";
        private const string StatusSuccess = "HTTP/1.1 200 OK";

        // TerMed NamespaceIds
        private const string TerMedCalNamespaceUri = "urn:ietf:params:xml:ns:caldav";
        private const string TerMedSNamespaceUri = "http://sabredav.org/ns";
        private const string TerMedDNamespaceUri = "DAV:";


        /// <summary>
        /// Every calendar path and credential built here uses this name; for example, 12 gives
        /// doctor_12.
        /// </summary>
        public static string GetUser(int userId)
        {
            return $"doctor_{userId}";
        }

        /// <summary>
        /// Joins the fixed base, the user name and the default calendar, ending in a slash.
        /// GetCalDavUri adds the https scheme.
        /// </summary>
        private static string GetCalDavEndpoint(int userId)
        {
            return $"{CalDavEndpointBase}/{GetUser(userId)}/default/";
        }

        private static string GetCalDavUri(int userId)
        {
            return $"https://{GetCalDavEndpoint(userId)}";
        }

        /// <summary>
        /// Returns an empty string when no response in the reply reports success.
        /// </summary>
        public static string GetSyncToken(HttpClient client, int userId)
        {
            string syncTokenXml = CalDavRequests.CreateQuerySyncTokenRequest(client, TerMedXmlHelper.TerMedCSNamespaceUri, GetCalDavUri(userId));
            return TerMedXmlHelper.GetSyncTokenProperty(syncTokenXml);
        }

        /// <summary>
        /// Returns the last path segment of each response's href, for every response in the reply
        /// whatever its status.
        /// </summary>
        public static List<string> GetChangesForSyncToken(HttpClient client, string syncToken, int userId, string pwd)
        {
            List<string> changes = new List<string>();
            string getChangesXml = CalDavRequests.CreateQueryCalendarChangesRequest(client, syncToken, 1, GetCalDavUri(userId), GetUser(userId), pwd);
            changes = TerMedXmlHelper.GetChangesForSyncToken(getChangesXml);
            return changes;
        }

        /// <summary>
        /// Ruft die durch die übergebene Namensliste ermittelten Items (aus dem Kalender des übergebenen Doktors) insgesamt ab. 
        /// Auf diese Weise können mehrere Events mit einer einzigen Anfrage abgerufen werden - auch Events aus einem anderen Kalender,
        /// den der Doktor mit anderen Ärzten teilt.
        /// </summary>
        /// <param name="client">Der Client für die Kommunikation</param>
        /// <param name="icsNames">Liste der icsNamen, die geholt werden sollen</param>
        /// <param name="userId">Die Nr des Doktors, zu dem die Events gehören</param>
        public static List<TerMedCalendar> GetMultigetResponse(HttpClient client, List<string> icsNames, int userId, string pwd)
        {
            var multiGetCalendars = new List<TerMedCalendar>();
            string multiGetResponseXml = CalDavRequests.CreateMultigetRequest(client, icsNames, GetCalDavUri(userId), GetUser(userId), pwd); ;
            multiGetCalendars = TerMedXmlHelper.GetMultiResponse(multiGetResponseXml, userId);

            return multiGetCalendars;
        }

        /// <summary>
        /// Covers the 24 hours from datum onward. If datum carries a time of day, the window starts
        /// there rather than at midnight.
        /// </summary>
        public static List<TerMedCalendar> QueryFürTag(HttpClient client, int userId, string pwd, DateTime datum)
        {
            DateTime endTime = datum.AddDays(1);
            var abschnitt = new de.syriRia.Settings.TerMed.MOTerminBereiche.Zeitabschnitt(datum, endTime);

            return Query(client, userId, pwd, abschnitt);
        }

        /// <summary>
        /// Unlike most event calls, only the client and the URL carry access details here.
        /// GetHttpClient puts the doctor's credentials on the client's handler.
        /// </summary>
        public static List<TerMedCalendar> Query(HttpClient client, int userId, string pwd, de.syriRia.Settings.TerMed.MOTerminBereiche.Zeitabschnitt zeitabschnitt)
        {
            var calendars = new List<TerMedCalendar>();
            string response = CalDavRequests.CreateCalendarQueryRequest(client, zeitabschnitt.Von, zeitabschnitt.Bis, GetCalDavUri(userId));
            calendars = TerMedXmlHelper.GetMultiResponse(response, userId);

            return calendars;
        }

        /// <summary>
        /// Creates an event with a fresh time-stamp UID and the free-time status, then returns the
        /// raw reply. AktualisiereFreieZeit sends the same request with the caller's UID and
        /// status.
        /// </summary>
        public static string SetzeFreieZeit(HttpClient client, de.syriRia.Settings.TerMed.MOTerminBereiche.Zeitabschnitt zeitabschnitt, int userId, string pwd)
        {
            CalDavStatus status = CalDavStatus.TransparentAuf_FreieZeit;
            string newUid = TerMedHelper.GetTimeStampUid();
            string response = CalDavRequests.CreateCreateOrUpdateEventRequest(client, zeitabschnitt, status, GetCalDavUri(userId), newUid, GetUser(userId), pwd);

            TerMedLog.TLSyncReport("SetzeFreieZeit für Doktor {0}: von {1} bis {2} (Status {3})", userId, zeitabschnitt.Von, zeitabschnitt.Bis, status); 
            return response;
        }

        /// <summary>
        /// Sends a delete for the resource named by icsFile and returns the raw reply unparsed.
        /// </summary>
        public static string LöscheFreieZeit(HttpClient client, string icsFile, int userId, string pwd)
        {
            string response = CalDavRequests.CreateDeleteEventRequest(client, icsFile, GetCalDavUri(userId), GetUser(userId), pwd);

            TerMedLog.TLSyncReport("LöscheFreieZeit für Doktor {0}: icsFile {1}", userId, icsFile);

            return response;
        }

        /// <summary>
        /// Aktualisiert ein bestehendes Event
        /// </summary>
        public static void AktualisiereFreieZeit(HttpClient client, de.syriRia.Settings.TerMed.MOTerminBereiche.Zeitabschnitt zeitabschnitt, CalDavStatus status, int userId, string pwd, string eventUid)
        {
            // The reply is discarded, so a failure shows only if the request helper throws.
            CalDavRequests.CreateCreateOrUpdateEventRequest(client, zeitabschnitt, status, GetCalDavUri(userId), eventUid, GetUser(userId), pwd);

            TerMedLog.TLSyncReport("AktualisiereFreieZeit für Doktor {0}: von {1} bis {2} (Status {3}, Event-Uid {4})", userId, zeitabschnitt.Von, zeitabschnitt.Bis, status, eventUid);
        }

        /// <summary>
        /// Uses the public base address with the doctor's number and deserializes the JSON reply as
        /// a list.
        /// </summary>
        public static List<TerminGrundData> GetTerminGründe(HttpClient client, int arztId)
        {
            string reqRes = TerMedRequests.CreateGetTerminGründeRequest(client, TerMedUriPublic, arztId);
            var terminGründe = JsonConvert.DeserializeObject<List<TerminGrundData>>(reqRes);

            return terminGründe;
        }

        /// <summary>
        /// Both token calls send the client id and secret to the public base address. Authenticate
        /// adds the doctor's user name and password, and Refresh adds the earlier refresh token.
        /// </summary>
        public static AuthenticationToken Authenticate(HttpClient client, int userId, string pwd, string clientId, string clientSecret)
        {
            string json = TerMedRequests.Authenticate(client, TerMedUriPublic, clientId, clientSecret, GetUser(userId), pwd);
            return JsonConvert.DeserializeObject<AuthenticationToken>(json);
        }

        public static AuthenticationToken Refresh(HttpClient client, string clientId, string clientSecret, string refreshToken)
        {
            string json = TerMedRequests.AuthenticateRefresh(client, TerMedUriPublic, clientId, clientSecret, refreshToken);
            return JsonConvert.DeserializeObject<AuthenticationToken>(json);
        }

        public static List<Doctor> GetÄrzte(HttpClient client, TerMedAccessParams accessParams)
        {
            string logString = string.Format("GetÄrzte - Cmd-Timeout: {0} Sek.", client.Timeout.TotalSeconds);
            TerMedLog.Log(logString);

            TEST.MedLetFreieZeitenHangIf();
            {
                // The private base address is used with the access parameters instead of basic
                // credentials.
                var requester = new AuthentificableRequest($"{TerMedUriPrivate}/doctor/doctors");
                string json = requester.GetResponseString(client, accessParams);
                List<Doctor> arztListe = JsonConvert.DeserializeObject<List<Doctor>>(json);

                return arztListe;
            }
        }

        /// <summary>
        /// The handler's NetworkCredential applies the doctor's user name and password to requests
        /// sent through this client, and the timeout covers each request. The TimeSpan constructor
        /// normalizes the seconds, so 90 gives 1 minute 30 seconds. The caller owns the returned
        /// client.
        /// </summary>
        public static HttpClient GetHttpClient(int userId, string pwd, int cmdTimeoutInSeconds)
        {
            var credCache = new HttpClientHandler();
            credCache.Credentials = new NetworkCredential(GetUser(userId), pwd);
            var client = new HttpClient(credCache);
            client.Timeout = new TimeSpan(0, 0, cmdTimeoutInSeconds);

            return client;
        }
    }


}
