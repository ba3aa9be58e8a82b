/*
 * Maps a patient sex code to the eTerminal form: "m" or "w" in any case becomes "M" or "W", and
 * every other value becomes "U". A null code throws at ToLowerInvariant.
 */
using System;

namespace de.syriRia.Terminplaner.WebService
{
    public static class ETerminalUtility
    {
        public static string GibGeschlechtETerminal(string patientsexMO)
        {
            string patientsex = "";
            if (patientsexMO.ToLowerInvariant() == "m")
            {
                patientsex = "M";
            }
            else if (patientsexMO.ToLowerInvariant() == "w")
            {
                patientsex = "W";
            }
            else
            {
                patientsex = "U";
            }
            return patientsex;
        }
    }
}
