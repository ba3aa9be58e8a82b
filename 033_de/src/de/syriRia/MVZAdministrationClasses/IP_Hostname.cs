/*
 * Converts between IP addresses and host names using System.Net DNS lookups; the two methods share
 * no state.
 */
using System.Net;
using System.Collections.Generic;

namespace de.syriRia.MVZAdministrationClasses
{
    class IP_Hostname
    {
        public string IP_zu_Hostname(string IPAdresse)
        {
            string Ergebnis;
            // A failed lookup throws out of this method to the caller.
            IPHostEntry IPhostEntry = Dns.GetHostEntry(IPAdresse);
            Ergebnis = IPhostEntry.HostName;

            return Ergebnis;
        }
        public List<IPAddress> Hostname_zu_IP(string Hostname)
        {
            List<IPAddress> Erg = new List<IPAddress>();
            // Any lookup error is swallowed, so the caller gets an empty list instead of an
            // exception.
            try
            {
                IPHostEntry IPhostEntry = Dns.GetHostEntry(Hostname);
                for (int i = 0; i < IPhostEntry.AddressList.Length; i++)
                {
                    IPAddress TempError = IPhostEntry.AddressList[i];
                    if (TempError.ToString().Contains("."))
                    {
                        Erg.Add(TempError);
                    }
                }
            }
            catch { }
            return Erg;
        }
    }
}
