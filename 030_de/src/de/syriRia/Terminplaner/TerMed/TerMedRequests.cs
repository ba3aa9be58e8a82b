/*
 * Builds TerMed REST calls over an HttpClient supplied by the caller and waits on each one with
 * .Result, so every method runs synchronously on the calling thread. Both token requests share
 * Post, which sends form-encoded fields. All three requests trim a trailing slash from the base
 * URI before they append their path.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace de.syriRia.Terminplaner
{
    /// <summary>
    /// REST-Anfragen an die öffentliche Schnittstelle von TerMed: Anmeldung (OAuth2, Kennwort und Refresh-Token) und die
    /// Termingründe eines Arztes. Liefert den Antworttext (JSON); ein Fehlerstatus wirft HttpRequestException.
    /// </summary>
    public static class TerMedRequests
    {
        /// <summary>
        /// Form-encodes the fields, waits for the response, throws on a non-success status and
        /// returns the body text; the response is disposed of after the body is read.
        /// </summary>
        private static string Post(HttpClient client, string uri, Dictionary<string, string> felder)
        {
            using (var response = client.PostAsync(uri, new FormUrlEncodedContent(felder)).Result)
            {
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsStringAsync().Result;
            }
        }

        public static string Authenticate(HttpClient client, string terMedUriPublic, string clientId, string clientSecret, string user, string pwd)
        {
            // Because of TrimEnd, a base URI that ends in '/' and one that does not both give the
            // same token path.
            return Post(client, terMedUriPublic.TrimEnd('/') + "/oauth/token", new Dictionary<string, string>
            {
                { "grant_type", "password" }, { "client_id", clientId }, { "client_secret", clientSecret }, { "username", user }, { "password", pwd }
            });
        }

        public static string AuthenticateRefresh(HttpClient client, string terMedUriPublic, string clientId, string clientSecret, string refreshToken)
        {
            return Post(client, terMedUriPublic.TrimEnd('/') + "/oauth/token", new Dictionary<string, string>
            {
                { "grant_type", "refresh_token" }, { "client_id", clientId }, { "client_secret", clientSecret }, { "refresh_token", refreshToken }
            });
        }

        public static string CreateGetTerminGründeRequest(HttpClient client, string terMedUriPublic, int arztId)
        {
            // arztId is appended as decimal text, so 42 gives /doctors/42/reasons.
            using (var response = client.GetAsync(terMedUriPublic.TrimEnd('/') + "/doctors/" + arztId + "/reasons").Result)
            {
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
