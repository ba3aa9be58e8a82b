/*
 * Sends three MVZ administration calls to the running server over one CommunicationWrapper
 * connection: a practice query, a place save and a logo upload. Each result is checked: the
 * practice list is empty, the place save ends in an error that is not the unknown-call text, and
 * the logo arrives as a byte-exact copy. The finally disconnects and deletes both the temporary
 * source file and the copied logo.
 */
using System;
using System.IO;
using System.Linq;
using de.syriRia.Net;
using Xunit;

namespace Tests030
{
    public partial class TerminServerTests
    {
        /// <summary>
        /// Die Aufrufe der MVZ-Verwaltung (006/033) an den Terminserver als MVZ-Server: Praxen laden, Ort speichern, Praxislogo
        /// hochladen. Ohne SQL Server sind die Stammdaten leer und das Speichern des Orts endet mit dem Datenbankfehler.
        /// </summary>
        [Fact]
        public void MVZVerwaltung_PraxenOrtUndLogo_ErreichenIhreHandler()
        {
            Assert.True(mServer.Gestartet);
            var client = new CommunicationWrapper();
            Assert.True(client.Connect("localhost", "127.0.0.1", TerminServerFixture.Port));
            string logo = Path.GetTempFileName();
            string ziel = Path.Combine(de.syriRia.Common.Utility.GetFolderPath(true), "MVZ Icons", "Praxis Test.jpg");
            try
            {
                ServerResponse praxen = client.SendAndReceive(out Exception ex, "PraxisName", "", "-1");
                Assert.Null(ex);
                Assert.Empty(praxen.Items);

                ServerResponse ort = client.SendAndReceive(out ex, "SpeichereOrt", "<clOrt/>0/>Köln/>50667/>0221/>NRW/>D/>", "-1");
                Assert.Equal(ResponseStatus.Error, ort.Status);
                Assert.DoesNotContain("Unbekannter Aufruf", Assert.Single(ort.Items));

                // Byte values wrap every 256, so the 1000-byte file is not uniform and any
                // misplaced or lost piece would change the copy.
                byte[] bild = Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray();
                File.WriteAllBytes(logo, bild);
                client.UploadPraxisLogo(logo, "Praxis Test", 512);
                Assert.Equal(bild, File.ReadAllBytes(ziel));
            }
            finally
            {
                client.Disconnect();
                File.Delete(logo);
                File.Delete(ziel);
            }
        }
    }
}
