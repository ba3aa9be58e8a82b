using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace syriRia.ViomediAccessLib
{
    /// <summary>
    /// Exception class, which gathers information of web exceptions.
    /// </summary>
    public class ViomediWebException : Exception
    {
        /// <summary>
        /// Gets the reason.
        /// </summary>
        /// <value>The reason of the exception.</value>
        public String Reason { get; private set; }

        /// <summary>
        /// Gets the http error code.
        /// </summary>
        /// <value>The HTTP code.</value>
        public int ErrorCode { get; private set; }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>The error message.</value>
        public String ErrorMessage { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance has values.
        /// </summary>
        /// <value><c>true</c> if this instance has values; otherwise, <c>false</c>.</value>
        public bool HasValues { get; private set; }

        /// <summary>
        /// Gets the fallback value.
        /// </summary>
        /// <value>The fallback.</value>
        public String FallbackValue { get; private set; }

        /// <summary>
        /// Gets the original exception.
        /// </summary>
        /// <value>The original exception.</value>
        public Exception OriginalException { get; private set; }

        /// <summary>
        /// Gets the service's error message, or the unparsed body, before the generic text.
        /// </summary>
        public override String Message => ErrorMessage ?? FallbackValue ?? base.Message;

        /// <summary>
        /// Parse the jsonBody in a ViomediWebException.
        /// Returns the originalException otherwise.
        /// </summary>
        /// <param name="originalException">The original exception.</param>
        /// <param name="jsonBody">The json body.</param>
        /// <returns>The parsed exception or the original exception.</returns>
        public static Exception TryParseOrOriginal(Exception originalException, String jsonBody)
        {
            // The exception is built first so it can be filled in by TryParseJsonBody. It is
            // returned only if the body is non-empty. If the body is empty, or anything throws,
            // the original exception is passed on unchanged.
            Exception viomediException = new ViomediWebException();
            try
            {
                ((ViomediWebException)viomediException).OriginalException = originalException;

                if (!TryParseJsonBody(jsonBody, viomediException))
                {
                    if (String.IsNullOrEmpty(jsonBody))
                    {
                        viomediException = originalException;
                    }
                    else
                    {
                        ((ViomediWebException)viomediException).HasValues = false;
                        ((ViomediWebException)viomediException).FallbackValue = jsonBody;
                    }
                }
            }
            catch
            {
                viomediException = originalException;
            }
            return viomediException;
        }

        private static bool TryParseJsonBody(String jsonBody, Exception viomediException)
        {
            bool result = false;
            if (!String.IsNullOrEmpty(jsonBody))
            {
                try
                {
                    // Expects an object with name, message and code. A missing key, a non-object
                    // body or a non-integer code throws, which is caught below and returns false.
                    // Fields set before the failure stay on the exception.
                    JObject obj = (JObject)JsonConvert.DeserializeObject(jsonBody);

                    JValue name = (JValue)obj["name"];
                    JValue message = (JValue)obj["message"];
                    JValue code = (JValue)obj["code"];

                    ((ViomediWebException)viomediException).Reason = name.Value.ToString();
                    ((ViomediWebException)viomediException).ErrorCode = int.Parse(code.Value.ToString());
                    ((ViomediWebException)viomediException).ErrorMessage = message.Value.ToString();
                    ((ViomediWebException)viomediException).HasValues = true;
                    result = true;
                }
                catch
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
