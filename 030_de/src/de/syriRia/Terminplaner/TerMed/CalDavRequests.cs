/*
 * Builds and sends WebDAV/CalDAV requests over a caller-supplied HttpClient and blocks until each
 * response arrives. Each public method formats an XML or iCalendar body and lets
 * GetHttpRequestMessage wrap it with method, URI, content type and optional headers. It then sends
 * the request, throws on a non-success status and returns the response body as a string. The sync
 * token returned by the PROPFIND is what the REPORT sync-collection takes to ask for changes,
 * multiget fetches named events, and PUT and DELETE write or remove single events.
 */
using de.syriRia.Settings;
using de.syriRia.Settings.TerMed;
using de.syriRia.Settings.TerMed.MOTerminBereiche;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using DataFormat = System.Net.Mime.MediaTypeNames.Application;

namespace de.syriRia.Terminplaner.TerMed
{
    public static class CalDavRequests
    {
        /// <summary>
        /// Erzeugt einen PROPFIND-Request
        /// </summary>
        /// <param name="client">HttpClient with Authentication</param>
        /// <param name="terMedCSNamespaceUri">Uri like http://calendarserver.org/ns/</param>
        /// <param name="calDavUri">Uri of the CalDAV calendar</param>
        /// <returns>Response </returns>
        public static string CreateQuerySyncTokenRequest(HttpClient client, string terMedCSNamespaceUri, string calDavUri)
        {
            string method = "PROPFIND";

            // The caller's namespace URI is bound to the cs prefix. The body asks only for the
            // calendar's display name and its sync token.
            string content = string.Format(@"<d:propfind xmlns:d=""DAV:"" xmlns:cs=""{0}""><d:prop><d:displayname /><d:sync-token /></d:prop></d:propfind>", terMedCSNamespaceUri);

            HttpRequestMessage request = GetHttpRequestMessage(method, calDavUri, content);

            // Webrequest for Propfind
            HttpResponseMessage response = client.SendAsync(request).Result;

            // A non-2xx status throws HttpRequestException here, so the body is never read for
            // failed requests.
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erzeugt ein Request zur Synchronisation
        /// </summary>
        /// <param name="syncToken">sync-token, which comes from the server via Propfind-Request</param>
        /// <param name="calDavUri">the calendar uri</param>
        /// <param name="user">user for server-authentication</param>
        /// <param name="pwd">pwd for server-authentication</param>
        /// <param name="client">HttpClient with Authentication</param>
        /// <returns>reponse xml</returns>
        public static string CreateQueryCalendarChangesRequest(HttpClient client, string syncToken, int syncLevel, string calDavUri, string user, string pwd)
        {
            string method = "REPORT";

            // The token and level are inserted verbatim into the XML, so the token must already be
            // valid XML text. Only the getetag property is requested for each changed item.
            string content = string.Format(@"<d:sync-collection xmlns:d=""DAV:""><d:sync-token>{0}</d:sync-token><d:sync-level>{1}</d:sync-level><d:prop><d:getetag/></d:prop></d:sync-collection>", syncToken, syncLevel);

            HttpRequestMessage request = GetHttpRequestMessage(method, calDavUri, content);

            HttpResponseMessage response = client.SendAsync(request).Result;
            
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erzeugen eines Multiget Requests
        /// Dabei können mehrere Kalendereinträge gleichzeitig abgefragt werden
        /// </summary>
        /// <param name="client">HttpClient with Authentication</param>
        public static string CreateMultigetRequest(HttpClient client, List<string> icsNames, string calDavUri, string user, string pwd)
        {
            string method = "REPORT";

            List<string> hrefs = new List<string>();
            foreach (string icsName in icsNames)
            {
                // Each href is the calendar URI plus the name plus ".ics". For example, "/cal/"
                // and "abc" give <d:href>/cal/abc.ics</d:href>, so calDavUri must end with its
                // separator. An empty list sends a multiget with no hrefs.
                hrefs.Add(string.Format(@"<d:href>{0}{1}.ics</d:href>", calDavUri, icsName));
            }
            string allHrefs = string.Join("", hrefs);

            string content = string.Format(@"<c:calendar-multiget xmlns:d=""DAV:"" xmlns:c=""urn:ietf:params:xml:ns:caldav""><d:prop><d:getetag /><c:calendar-data /></d:prop>{0}</c:calendar-multiget>", allHrefs);
            
            HttpRequestMessage request = GetHttpRequestMessage(method, calDavUri, content);

            HttpResponseMessage response = client.SendAsync(request).Result;
            
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erzeugt einen Request zum Abfragen der Termine
        /// </summary>
        /// <param name="client">HttpClient with Authentication</param>
        /// <param name="from">Termine, die über diese Zeitspanne liegen, werden von TerMed abgefragt</param>
        /// <param name="to">Termine, die über diese Zeitspanne liegen, werden von TerMed abgefragt</param>
        public static string CreateCalendarQueryRequest(HttpClient client, DateTime from, DateTime to, string calDavUri)
        {
            string method = "REPORT";

            // The calendar-query filter restricts VEVENTs inside VCALENDAR to the time range, with
            // both bounds formatted by TerMedHelper.GetSTimeString.
            string content = string.Format(@"<c:calendar-query xmlns:d=""DAV:"" xmlns:c=""urn:ietf:params:xml:ns:caldav""><d:prop><d:getetag /><c:calendar-data /></d:prop><c:filter><c:comp-filter name=""VCALENDAR""><c:comp-filter name=""VEVENT""><c:time-range start=""{0}"" end=""{1}""/></c:comp-filter></c:comp-filter></c:filter></c:calendar-query>", TerMedHelper.GetSTimeString(from), TerMedHelper.GetSTimeString(to));

            // Only this request sends extra headers: depth 1 limits the query to the calendar's
            // direct members, and prefer return-minimal asks the server for a reduced response.
            WebHeaderCollection headers = new WebHeaderCollection()
            {
                { "depth", "1" },
                { "prefer", "return-minimal" }
            };

            HttpRequestMessage request = GetHttpRequestMessage(method, calDavUri, content, headers);
            
            HttpResponseMessage response = client.SendAsync(request).Result;

            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erzeugt einen Put Request
        /// </summary>
        public static string CreateCreateOrUpdateEventRequest(HttpClient client, Zeitabschnitt zeitabschnitt, CalDavStatus status, string doctorsUri, string eventUid, string user, string pwd)
        {
            string method = "PUT";

            string content = GetEventContent(zeitabschnitt.Von, zeitabschnitt.Bis, eventUid, status);

            // The same eventUid is both the resource name and the UID inside the body. A PUT with
            // an existing UID therefore replaces that event.
            string uri = string.Format(@"{0}{1}.ics", doctorsUri, eventUid);

            HttpRequestMessage request = GetHttpRequestMessage(method, uri, content);
            
            HttpResponseMessage response = client.SendAsync(request).Result;

            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erzeugt einen Delete Request
        /// </summary>
        public static string CreateDeleteEventRequest(HttpClient client, string timeStampUid, string doctorsUri, string user, string pwd)
        {
            string method = "DELETE";

            // Unlike PUT, no ".ics" is appended, so timeStampUid must already carry any file
            // suffix the server expects.
            string uri = string.Format("{0}{1}", doctorsUri, timeStampUid);

            HttpRequestMessage request = GetHttpRequestMessage(method, uri);
            
            HttpResponseMessage response = client.SendAsync(request).Result;
            
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }

        private static string GetEventContent(DateTime dtStart, DateTime dtEnd, string timeStampUid, CalDavStatus status)
        {
            string start = TerMedHelper.GetSTimeString(dtStart);
            string end = TerMedHelper.GetSTimeString(dtEnd);

            // The iCalendar lines are joined with CRLF. Both times are tagged Europe/Berlin,
            // STATUS carries the enum's integer value, and the patient fields are sent empty with
            // PATIENTID 0.
            return string.Format(
"BEGIN:VCALENDAR\r\n" +
"BEGIN:VEVENT\r\n" +
"UID:{0}\r\n" +
"DTSTART;TZID=Europe/Berlin:{1}\r\n" +
"DTEND;TZID=Europe/Berlin:{2}\r\n" +
"DESCRIPTION:\r\n" +
"SUMMARY:\r\n" +
"PATIENTID:0\r\n" +
"STATUS:{3}\r\n" +
"EMAIL:\r\n" +
"GENDER:\r\n" +
"NAME:\r\n" +
"SURNAME:\r\n" +
"BIRTH:\r\n" +
"CITY:\r\n" +
"ZIP:\r\n" +
"STR:\r\n" +
"INS:\r\n" +
"TEL:\r\n" +
"END:VEVENT\r\n" +
"END:VCALENDAR",
                timeStampUid, start, end, (int)status);
        }

        private static HttpRequestMessage GetHttpRequestMessage(string method, string calDavUri, string content = null, WebHeaderCollection headers = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), calDavUri);

            // A null or empty body leaves Content unset, which is how the DELETE request goes out
            // without a body.
            if (!string.IsNullOrEmpty(content))
            {
                // PUT bodies are iCalendar and all others are WebDAV XML, both encoded as UTF-8.
                request.Content = new StringContent(content, System.Text.Encoding.UTF8, method == "PUT" ? "text/calendar" : "application/xml");
            }

            if (headers != null)
            {
                // Enumerating a WebHeaderCollection yields its header names, so each name is
                // copied with its value onto the request's own headers.
                foreach (string key in headers)
                {
                    request.Headers.Add(key, headers[key]);
                }
            }

            return request;
        }
    }
}
