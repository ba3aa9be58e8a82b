/*
 * Parses the XML multistatus replies of the CalDAV server. Each public method loads the text with
 * the four namespace prefixes that the queries use, walks each response element under the root
 * multistatus, and extracts a sync token, changed file names or calendar data. The XPath lookups
 * expect the elements to exist: a missing one gives a null node, and reading its InnerText throws.
 */
using de.syriRia.Settings.TerMed;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace de.syriRia.Terminplaner.TerMed
{
    public static class TerMedXmlHelper
    {
        public const string TerMedCSNamespaceUri = "http://calendarserver.org/ns/";

        // TerMed NamespaceIds
        private const string TerMedCalNamespaceUri = "urn:ietf:params:xml:ns:caldav";
        private const string TerMedSNamespaceUri = "http://sabredav.org/ns";
        private const string TerMedDNamespaceUri = "DAV:";
        private const string StatusSuccess = "HTTP/1.1 200 OK";


        /// <summary>
        /// Takes the token from the first response whose status matches the success line, ignoring
        /// case. Returns an empty string if no response matches.
        /// </summary>
        public static string GetSyncTokenProperty(string xml)
        {
            XmlNamespaceManager nsManager;
            XmlDocument doc;
            doc = LoadXmlDoc(xml, out nsManager);

            string token = "";

            var responses = GetResponses(nsManager, doc);
            foreach (XmlNode node in responses)
            {
                string status = GetStatus(node, nsManager);
                if (Success(status))
                {
                    token = GetProperty(nsManager, node, "d:sync-token");
                    break;
                }
            }

            return token;
        }

        /// <summary>
        /// Each response adds its file name, so an href ending in /default/abc.ics gives abc.ics.
        /// </summary>
        public static List<string> GetChangesForSyncToken(string xml)
        {
            var changes = new List<string>();
            XmlNamespaceManager nsManager;
            XmlDocument doc;
            doc = LoadXmlDoc(xml, out nsManager);

            var responses = GetResponses(nsManager, doc);
            foreach (XmlNode node in responses)
            {
                string href = GetHRef(nsManager, node);
                string fName = Path.GetFileName(href);
                changes.Add(fName);
            }

            return changes;
        }

        /// <summary>
        /// Responses are not filtered by status. Each one must contain calendar data and yields one
        /// calendar object, in reply order.
        /// </summary>
        public static List<TerMedCalendar> GetMultiResponse(string xml, int userId)
        {
            var multiGetCalendars = new List<TerMedCalendar>();
            XmlNamespaceManager nsManager;
            XmlDocument doc;
            doc = LoadXmlDoc(xml, out nsManager);

            var responses = GetResponses(nsManager, doc);
            foreach (XmlNode node in responses)
            {
                string calendarData = GetProperty(nsManager, node, "cal:calendar-data");
                var terMedCalendarData = new TerMedCalendarData(userId, calendarData);
                multiGetCalendars.Add(TerMedCalendar.FromCalendarData(terMedCalendarData, TerMedLog.LogString));
            }

            return multiGetCalendars;
        }

        #region private
        /// <summary>
        /// The prefixes cs, cal, s and d must be registered because the XPath expressions below use
        /// them. The reply may use other prefixes as long as the namespace URIs match.
        /// </summary>
        private static XmlDocument LoadXmlDoc(string xml, out XmlNamespaceManager nsManager)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);

            nsManager = new XmlNamespaceManager(doc.NameTable);
            nsManager.AddNamespace("cs", TerMedCSNamespaceUri);
            nsManager.AddNamespace("cal", TerMedCalNamespaceUri);
            nsManager.AddNamespace("s", TerMedSNamespaceUri);
            nsManager.AddNamespace("d", TerMedDNamespaceUri);

            return doc;
        }

        private static string GetStatus(XmlNode node, XmlNamespaceManager nsManager)
        {
            return node.SelectSingleNode("d:propstat/d:status", nsManager).InnerText;
        }

        private static string GetHRef(XmlNamespaceManager nsManager, XmlNode node)
        {
            return node.SelectSingleNode("d:href", nsManager).InnerText;
        }

        private static string GetProperty(XmlNamespaceManager nsManager, XmlNode node, string propertyName)
        {
            //             <d:propstat>
            //                  <d:prop>
            //                      <cal:calendar-data><![CDATA[BEGIN:VCALENDAR...END:VCALENDAR]]></cal:calendar-data>
            string xPath = string.Format("d:propstat/d:prop/{0}", propertyName);
            return node.SelectSingleNode(xPath, nsManager).InnerText;
        }

        /// <summary>
        /// The path is relative to the document node, so the root element must be multistatus in
        /// the DAV: namespace; otherwise the list is empty.
        /// </summary>
        private static XmlNodeList GetResponses(XmlNamespaceManager nsManager, XmlDocument doc)
        {
            return doc.SelectNodes("d:multistatus/d:response", nsManager);
        }

        /// <summary>
        /// Compares the whole status line, so a line with different spacing or another 2xx code
        /// does not count.
        /// </summary>
        private static bool Success(string status)
        {
            return string.Compare(status, StatusSuccess, ignoreCase: true) == 0;
        }

        #endregion
    }

}
