using de.syriRia.ServiceProviderCore;
using de.syriRia.Terminplaner;
using Xunit;

namespace Tests030
{
    public class DienstTests
    {
        /// <summary>
        /// Wie Program den Dienst baut: vor dem Start kennt TerminWatcher seinen Praxisnamen noch nicht, der Dienstname darf trotzdem
        /// nicht leer sein (ServiceBase lehnt einen leeren Namen ab).
        /// </summary>
        [Fact]
        public void Dienst_HatVorDemStartEinenNamen()
        {
            using (var fenster = new Form1())
            {
                var dienst = new mdBaseService(new TerminWatcher(), fenster);
                Assert.False(string.IsNullOrEmpty(dienst.ServiceName));
            }
        }
    }
}
