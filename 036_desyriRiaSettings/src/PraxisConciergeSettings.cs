/*
 * Plain data holder for an export directory string and a day count, with no behavior.
 */
using System.Data.SqlClient;
using System.Security.Policy;

namespace de.syriRia.Settings
{
    public class PraxisConciergeSettings
    {
        public string Exportverzeichnis
        {
            get;set;
        }

        public int AnzahlTageVoraus
        {
            get;set;
        }
    }
}
