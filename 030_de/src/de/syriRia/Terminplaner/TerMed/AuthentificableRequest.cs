using de.syriRia.Settings.TerMed;
using de.syriRia.Settings.TerMed.JsonObjects;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace de.syriRia.Terminplaner.TerMed
{
    public class AuthentificableRequest
    {
        private readonly string mUri;

        public AuthentificableRequest(string uri)
        {
            mUri = uri;
        }

        /// <summary>
        /// Tries the stored access token first, then the refresh token, then user and password.
        /// Each successful token step stores the new tokens encrypted.
        /// </summary>
        public string GetResponseString(HttpClient client, TerMedAccessParams accessParams)
        {
            bool accessTokenIsGood = false;
            bool refreshTokenIsGood = false;

            string responseString = "";

            #region Zugriff mit aktuell hinterlegtem access-token
            // evtl. ist noch ein aktuell gültiger access-token verfügbar, mit dem geht es am schnellsten
            if (!string.IsNullOrEmpty(accessParams.AccessToken))
            {
                try
                {
                    // A failed status from DoAction raises HttpRequestException, which marks the
                    // token as invalid and moves on to the next step.
                    responseString = DoAction(client, accessParams.AccessToken);
                    accessTokenIsGood = true;
                }
                catch (HttpRequestException)
                {
                    //access-token nicht gültig
                    accessTokenIsGood = false;
                }
            }
            #endregion

            #region Zugriff mit mit Hilfe eines refresh-tokens
            // falls der access-token ungültig ist: Mit refresh-tokens einen gültigen access-token holen, wenn es er es hat...
            if (!accessTokenIsGood && !string.IsNullOrEmpty(accessParams.RefreshToken))
            {
                try
                {
                    // The new tokens are saved only after the request with them succeeded.
                    AuthenticationToken newAuth = TerMedSyncronisation.Refresh(client, accessParams.ClientId, accessParams.ClientSecret, accessParams.RefreshToken);
                    responseString = DoAction(client, newAuth.access_token);
                    TerMedAccount.EncryptAndSave(accessParams, newAuth);
                    refreshTokenIsGood = true;
                }
                catch (HttpRequestException)
                {
                    //refresh-token nicht gültig
                }
            }
            #endregion

            #region Zugriff mit user/password
            // falls die tokens ungültig sind: mit userid & pwd neue tokens anfordern
            if (!accessTokenIsGood && !refreshTokenIsGood)
            {
                AuthenticationToken authToken = null;

                // This last step is not wrapped in a try. Its failures reach the caller, and a
                // null token throws.
                authToken = TerMedSyncronisation.Authenticate(client, accessParams.UserId, accessParams.Pwd, accessParams.ClientId, accessParams.ClientSecret);
                if (authToken == null)
                {
                    throw new InvalidOperationException("TerMed-Authentication failed - AuthenticationToken is null!");
                }

                //die neuen tokens holen und neue Anfrage machen
                responseString = DoAction(client, authToken.access_token);

                // und die neuen tokens verschlüsselt abspeichern
                TerMedAccount.EncryptAndSave(accessParams, authToken);
            }
            #endregion

            return responseString;
        }

        /// <summary>
        /// Sets the Bearer header on the shared client, which changes the default headers for all
        /// later requests on it.
        /// </summary>
        private string DoAction(HttpClient client, string accessToken)
        {
            // Authentication with Token must be done for every Request:
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = client.GetAsync(mUri).GetAwaiter().GetResult();

            // Throws HttpRequestException for non-success codes, which GetResponseString uses to
            // detect an invalid token.
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }
    }
}
