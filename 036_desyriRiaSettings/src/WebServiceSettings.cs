/*
 * Address, port and request timeout in seconds for a web service, set either through the setters
 * or all at once by the constructor.
 */
namespace de.syriRia.Settings
{
	public class WebServiceSettings
    {
        public string IP { get; set; }
        public int Port { get; set; }
        public int RequestTimeoutInSeconds { get; set; }

        public WebServiceSettings()
        {

        }
        public WebServiceSettings(string ip, int port, int requestTimeoutInSeconds)
        {
            IP = ip;
            Port = port;
            RequestTimeoutInSeconds = requestTimeoutInSeconds;
        }
    }
}
