/*
 * Builds and sends HTTP requests and reads their responses as strings. CreateWebRequest configures
 * a request in one call with credentials, timeout, extra headers and a UTF-8 body that it already
 * writes. PerformCommand builds its request with CreateEmptyRequest, adds headers and an optional
 * body, and returns the response text through GetResponseString. TimeoutInSekunden is static state
 * shared by every request from CreateWebRequest; requests from CreateEmptyRequest keep the
 * framework's default timeout.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;


namespace de.syriRia.Settings
{
    public static class WebRequestUtil
    {
        /// <summary>
        /// Write-only from outside. The value is multiplied by 1000 into milliseconds, so 30 gives
        /// 30000 ms, and an unset 0 gives a Timeout of 0.
        /// </summary>
        public static int TimeoutInSekunden { private get; set; }


        /// <summary>
        /// An empty user adds no credentials, and empty content sends no body. The body is written
        /// here, so a caller only needs to fetch the response. The cast to HttpWebRequest throws
        /// for URIs that do not produce an HTTP request.
        /// </summary>
        public static WebRequest CreateWebRequest(string requestUri, string method, string contentType, string content = "", string user = "", string pwd = "", WebHeaderCollection headers = null)
        {
            WebRequest request = WebRequest.Create(requestUri);
            request.Method = method;
            request.ContentType = contentType;

            if (!string.IsNullOrEmpty(user))
                request.Credentials = new NetworkCredential(user, pwd);

            request.Timeout = TimeoutInSekunden * 1000;
            ((HttpWebRequest)request).UserAgent = ".NET Framework";

            if (headers != null)
            {
                foreach (var h in headers.AllKeys)
                {
                    request.Headers.Add(h, headers[h]);
                }
            }

            if (!string.IsNullOrEmpty(content))
            {
                byte[] contentInByte = Encoding.UTF8.GetBytes(content);
                // Counts UTF-8 bytes rather than characters: "Größe" has 5 characters but 7 bytes.
                request.ContentLength = contentInByte.Length;

                using (Stream dataStream = request.GetRequestStream())
                {
                    dataStream.Write(contentInByte, 0, (int)request.ContentLength);
                }
            }
            return request;
        }

        public static string PerformCommand(string method, string uri)
        {
          return PerformCommand(method, uri, "application /x-www-form-urlencoded", null,null);
        }

        public static string PerformCommand(string method, string uri, string contentType, List<KeyValuePair<string, string>> headers, string jsonBody)
        {
            HttpWebRequest request = CreateEmptyRequest(uri, method, contentType);

            if (headers != null)
            {
                foreach (var h in headers)
                {
                    request.Headers.Add(h.Key, h.Value);
                }
            }

            if (jsonBody != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(jsonBody);
                request.ContentLength = bytes.Length;

                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            return GetResponseString(request);
        }

        public static HttpWebRequest CreateEmptyRequest(string uri, string method)
        {
            return CreateEmptyRequest(uri, method, "application /x-www-form-urlencoded");
        }

        /// <summary>
        /// ContentLength starts at 0 so a request without a body is sent that way. PerformCommand
        /// overwrites it when it writes a body.
        /// </summary>
        public static HttpWebRequest CreateEmptyRequest(string uri, string method, string contentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.ContentType = contentType;
            request.MediaType = "application/json";
            request.ContentLength = 0;
            return request;
        }

        /// <summary>
        /// A WebException is rethrown as a new WebException whose message is the response body,
        /// such as an error page, with the original as inner exception. Without a response, the
        /// message is empty.
        /// </summary>
        public static string GetResponseString(WebRequest request)
        {
            string responseString = "";

            try
            {
                var response = request.GetResponse();
                responseString = GetResponseString(response);
            }
            catch (WebException ex)
            {
                responseString = GetResponseString(ex.Response);
                throw new WebException(responseString, ex);
            }
            return responseString;
        }

        /// <summary>
        /// Returns an empty string for a null response.
        /// </summary>
        private static string GetResponseString(WebResponse response)
        {
            string responseString = "";
            if (response != null)
            {
                using (var streamReader = new StreamReader(response.GetResponseStream()))
                {
                    // A response without a Content-Length header reports -1; its body is still
                    // read to the end.
                    if (response.ContentLength != 0)
                        responseString = streamReader.ReadToEnd();
                }
            }
            return responseString;
        }
    }
}
