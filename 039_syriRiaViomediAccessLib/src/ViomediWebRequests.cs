using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace syriRia.ViomediAccessLib
{
    /// <summary>
    /// Class for web requests to viomedi homepage.
    /// </summary>
    public class ViomediWebRequests
    {
        /// <summary>
        /// All REST endpoints are built from this base. The browser URI for a conference uses a
        /// separate host in GetVCUri.
        /// </summary>
        private const String BaseUri = "https://api.viomedi.de";

        /// <summary>
        /// Starts a viomedi-vc with a specific description for a doctor at a specific date
        /// for a patient.
        /// </summary>
        /// <param name="vCData">The data to start the <c>viomedi-VC</c></param>
        /// <param name="accessToken">The access token.</param>
        /// <returns>The info of the <c>RTCRoom</c> to access the viomedi-VC.</returns>
        /// <exception cref="System.InvalidOperationException">Doctor-Id doesn't exist for {0} {1}.</exception>
        /// <exception cref="ViomediWebException">In case of any environment error, a ViomediWebException is thrown.</exception>
        public static RTCRoom Start(ViomediVCData vCData, String accessToken)
        {
            // The doctor's id is looked up by name on every start, so each Start call makes two
            // requests: a user lookup, then a room creation.
            String doctorId = GetDoctorId(accessToken, vCData.DoctorsName, vCData.DoctorsFirstName);
            if (String.IsNullOrEmpty(doctorId))
            {
                throw new InvalidOperationException(String.Format("Doctor-Id doesn't exist for {0} {1}.", vCData.DoctorsFirstName, vCData.DoctorsName));
            }
            return CreateRTCRoom(accessToken, vCData.Description, vCData.Start, doctorId, vCData.PatientName, vCData.PatientEMail, vCData.PatientPhone);
        }

        /// <summary>
        /// Gets the info of the RTCRoom with a specific ID.
        /// </summary>
        /// <param name="doctorsEMail">The doctors e mail.</param>
        /// <param name="doctorsPassword">The doctors password.</param>
        /// <param name="roomId">The room identifier.</param>
        /// <param name="accessToken">The access token.</param>
        /// <returns>An <c>RTCRoom</c> identified by it's unique ID.</returns>
        /// <exception cref="ViomediWebException">In case of any environment error, a ViomediWebException is thrown.</exception>
        public static RTCRoom GetRTCRoom(String doctorsEMail, String doctorsPassword, String roomId, String accessToken)
        {
            // The e-mail and password parameters are not used; only the access token authenticates
            // the request.
            return DeserializeRoomFromJson(GetRTCRoom(accessToken, roomId));
        }

        private static String GetRTCRoom(String accessToken, String roomId)
        {
            String uri = GetEndpoint("rtcroom");
            uri = GetEndPoint(uri, roomId);
            WebRequest request = WebRequests.CreateAuthenticatedRequest(accessToken, uri, "GET", "application/json", "");
            return WebRequests.GetResponse(request);
        }

        /// <summary>
        /// Stops a video conference with a specific ID.
        /// </summary>
        /// <param name="doctorsEMail">The doctors e mail.</param>
        /// <param name="doctorsPassword">The doctors password.</param>
        /// <param name="roomId">The room identifier.</param>
        /// <param name="accessToken">The access token.</param>
        /// <exception cref="ViomediWebException">In case of any environment error, a ViomediWebException is thrown.</exception>
        public static void StopVC(String doctorsEMail, String doctorsPassword, String roomId, String accessToken)
        {
            // Reads the whole room, sets finished to true and PATCHes the full object back, so the
            // other fields are sent back unchanged. This costs one GET and one PATCH.
            JObject jObject = (JObject)JsonConvert.DeserializeObject(GetRTCRoom(accessToken, roomId));
            jObject["finished"] = true;

            String content = JsonConvert.SerializeObject(jObject);
            String uri = GetEndpoint("rtcroom");
            uri = GetEndPoint(uri, roomId);
            WebRequest request = WebRequests.CreateAuthenticatedRequest(accessToken, uri, "PATCH", "application/json", content);
            WebRequests.GetResponse(request);
        }

        /// <summary>
        /// Gets the access token.
        /// </summary>
        /// <param name="doctorsEMail">The doctors e mail.</param>
        /// <param name="doctorsPassword">The doctors password.</param>
        /// <returns>The access token for the doctor.</returns>
        /// <exception cref="ViomediWebException">In case of any environment error, a ViomediWebException is thrown.</exception>
        public static String GetAccessToken(String doctorsEMail, String doctorsPassword)
        {
            String uri = GetEndpoint("authentication");
            var loginData = new Dictionary<String, String>();
            // With the "local" strategy the service logs in by e-mail and password. The token is
            // read from accessToken in the response, and a missing key throws
            // NullReferenceException.
            loginData["strategy"] = "local";
            loginData["email"] = doctorsEMail;
            loginData["password"] = doctorsPassword;
            String content = JsonConvert.SerializeObject(loginData);
            // This request carries no Authorization header, because this is the call that obtains
            // the token.
            WebRequest request = WebRequests.CreateWebRequest(uri, "POST", "application/json", content, null);
            String response = WebRequests.GetResponse(request);
            JObject jObject = (JObject)JsonConvert.DeserializeObject(response);
            
            JValue token = (JValue)jObject["accessToken"];
            return token.Value.ToString();
        }

        private static String GetVCUri(String roomId)
        {
            return String.Format("{0}/{1}", "https://viomedi.de/videosprechstunde", roomId);
        }

        private static RTCRoom CreateRTCRoom(String accessToken, String description, DateTime start, String doctor, String patName, String patEMail, String patTel)
        {
            String uri = GetEndpoint("rtcroom");
            // "O" gives round-trip ISO 8601 in UTC. For example, 14:30 local time at UTC+2 becomes
            // 12:30:00.0000000Z.
            String startToken = start.ToUniversalTime().ToString("O");

            JObject jObject = new JObject();
            jObject.Add("description", description);
            jObject.Add("start", startToken);
            jObject.Add("doctor", doctor);
            JObject patient = new JObject();
            patient.Add("name", patName);
            patient.Add("email", patEMail);
            patient.Add("tel", patTel);
            jObject.Add("patient", patient);

            String content = JsonConvert.SerializeObject(jObject);

            WebRequest request = WebRequests.CreateAuthenticatedRequest(accessToken, uri, "POST", "application/json", content);
            return DeserializeRoomFromJson(WebRequests.GetResponse(request));
        }

        private static RTCRoom DeserializeRoomFromJson(String roomJson)
        {
            JObject jObject = (JObject)JsonConvert.DeserializeObject(roomJson);

            // All four keys must be present, or this throws NullReferenceException. finished must
            // be a JSON boolean, or the cast throws InvalidCastException.
            JValue roomToken = (JValue)jObject["room_token"];
            JValue id = (JValue)jObject["_id"];
            JValue user = (JValue)jObject["user"];
            JValue finished = (JValue)jObject["finished"];

            String roomTokenValue = roomToken.Value.ToString();
            String uri = GetVCUri(roomTokenValue);
            return new RTCRoom(roomTokenValue, id.Value.ToString(), user.Value.ToString(), uri, (bool)finished.Value);
        }

        private static String GetDoctorId(String accessToken, String doctorsName, String doctorsFirstName)
        {
            String doctorId = "";
            String uri = GetEndpoint("user");

            String response = WebRequests.GetResponse(WebRequests.CreateAuthenticatedRequest(accessToken, uri, "GET", "application/json", ""));
            JObject jObject = (JObject) JsonConvert.DeserializeObject(response);
            // Only the first entry of data is searched, and only its subs array. A doctor who is
            // not listed there is never found.
            JArray users = (JArray) jObject["data"];
            JArray doctors = (JArray) users.First["subs"];

            foreach(JObject doctor in doctors)
            {
                JValue lastName = (JValue) doctor["last_name"];
                JValue firstName = (JValue) doctor["first_name"];
                // The name comparison ignores case and uses the current culture. The first match
                // wins, so with two doctors of the same name the earlier one is used.
                if ((0 == String.Compare(doctorsName, lastName.ToString(), true)) && (0 == String.Compare(doctorsFirstName, firstName.ToString(), true)))
                {
                    JValue id = (JValue) doctor["_id"];
                    doctorId = id.ToString();
                    break;
                }
            }
            // Returns an empty string when no doctor matches, and Start treats that as not found.
            return doctorId;
        }

        private static String GetEndpoint(String cmd)
        {
            // The environment variable VIOMEDI_API_URI points the client at another service (e.g. a stand-in on 127.0.0.1).
            return String.Format("{0}/{1}", Environment.GetEnvironmentVariable("VIOMEDI_API_URI") ?? BaseUri, cmd);
        }

        private static String GetEndPoint(String cmd, String subElement)
        {
            return String.Format("{0}/{1}", cmd, subElement);
        }
    }
}
