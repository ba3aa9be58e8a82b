/*
 * Pairs a Connection with TerMed account settings so both travel as one argument; both are set
 * only by the constructor.
 */
using de.syriRia.Settings.TerMed;
using de.syriRia.ServiceProviderCore;

namespace de.syriRia.Terminplaner.TerMed
{
    public class TestTerMedEinstellungenThreadParams
    {
        public Connection conn { get; private set; }
        public TerMedAccountSettings TerMedSettings { get; private set; }

        public TestTerMedEinstellungenThreadParams(Connection c, TerMedAccountSettings terMedSettings)
        {
            conn = c;
            TerMedSettings = terMedSettings;
        }
    }
}
