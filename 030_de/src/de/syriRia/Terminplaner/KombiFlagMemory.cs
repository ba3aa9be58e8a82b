/*
 * Tracks the KombiFlag values of appointments whose MethodeArt is "K", so that only the first one
 * per flag is reported as due for an SMS; any other appointment is always due.
 */
using de.syriRia.Settings;
using System.Collections.Generic;
using System.Linq;

namespace de.syriRia.Terminplaner
{
    public class KombiFlagMemory
    {
        private List<int> mKombiFlagsVersendet = new List<int>();

        public bool SMSIsToBeSend(TerminData termindata)
        {
            bool result = true;

            // For example, KombiFlag 7 seen twice gives true and then false; the memory lasts as
            // long as this instance.
            if (termindata.MethodeArt == "K")
            {
                if (mKombiFlagsVersendet.Contains(termindata.KombiFlag))
                {
                    result = false;
                }
                else
                {
                    mKombiFlagsVersendet.Add(termindata.KombiFlag);
                    result = true;
                }
            }

            return result;
        }
    }
}
