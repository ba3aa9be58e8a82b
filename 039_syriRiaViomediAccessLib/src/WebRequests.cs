using System;
using System.Net;
using System.Text;
using System.IO;

namespace syriRia.ViomediAccessLib
{
    /// <summary>
    /// Static class with methods to handle web requests.
    /// </summary>
    static class WebRequests
    {
        /// <summary>
        /// Creates the authenticated request.
        /// </summary>
        /// <param name="accessToken">The access token.</param>
        /// <param name="uri">The URI.</param>
        /// <param name="method">The method.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <param name="content">The content.</param>
        /// <returns>An authentication based web-request.</returns>
        public static WebRequest CreateAuthenticatedRequest(String accessToken, String uri, String method, String contentType, String content)
        {
            WebHeaderCollection headers = new WebHeaderCollection();
            // Sent as a Bearer token. An empty or null token still produces the header "Bearer ".
            headers["Authorization"] = String.Format("Bearer {0}", accessToken);

            return CreateWebRequest(uri, method, contentType, content, headers);
        }

        /// <summary>
        /// Creates the web request.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="method">The method.</param>
        /// <param name="contentType">Type of the content.</param>
        /// <param name="content">The content.</param>
        /// <param name="headers">The headers.</param>
        /// <returns>The created web request.</returns>
        public static WebRequest CreateWebRequest(String uri, String method, String contentType, String content, WebHeaderCollection headers = null)
        {
            WebRequest request = WebRequest.Create(uri);
            request.Method = method;
            request.ContentType = contentType;

            if (null != headers)
            {
                foreach (String key in headers.AllKeys)
                {
                    request.Headers.Add(key, headers[key]);
                }
            }

            // The body is written while the request is being built, so the request stream is
            // already open when this returns. Method and ContentType must be set before this
            // point.
            WriteContent(request, content);
            return request;
        }

        private static void WriteContent(WebRequest request, String content)
        {
            // A null or empty content writes no body and leaves ContentLength unset, as in the GET
            // calls.
            if (!String.IsNullOrEmpty(content))
            {
                // ContentLength counts UTF-8 bytes, not characters. For example, "ä" is 1
                // character but 2 bytes.
                byte[] buffer = Encoding.UTF8.GetBytes(content);
                request.ContentLength = buffer.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(buffer, 0, (int)request.ContentLength);
                }
            }
        }

        /// <summary>
        /// Gets the response from a request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The response in case of success, else a ViomediWebException is thrown.</returns>
        /// <exception cref="ViomediWebException">In case of any environment error, a ViomediWebException is thrown.</exception>
        public static String GetResponse(WebRequest request)
        {
            String response = "";
            try
            {
                response = GetResponseString(request.GetResponse());
            }
            catch (WebException webEx)
            {
                // An error response body, if there is one, is read so that the service's JSON
                // error can be surfaced. Without a response, for example after a DNS or connection
                // failure, the body is empty and the original WebException is rethrown.
                String jsonBody = (null != webEx.Response) ? GetResponseString(webEx.Response) : "";
                throw ViomediWebException.TryParseOrOriginal(webEx, jsonBody);
            }
            return response;
        }

        private static String GetResponseString(WebResponse response)
        {
            String responseString = "";
            // Disposing the reader closes the response stream. The WebResponse itself is not
            // disposed here.
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                responseString = sr.ReadToEnd();
            }
            return responseString;
        }
    }
}
