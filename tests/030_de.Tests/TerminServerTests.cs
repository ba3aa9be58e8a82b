/*
 * Starts one scheduling server for all tests of the class and talks to it over its TCP command
 * port, its HTTP web API and its client-update request. TerminServerFixture writes a Praxis.ini
 * and an update folder beside the test binaries before it calls Start. xUnit's IClassFixture hands
 * that one instance to every test and disposes it after the last one. Each test first asserts the
 * start flag, then opens its own connection and closes it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using de.syriRia.Net;
using de.syriRia.ServiceProviderCore.Interfaces;
using de.syriRia.Terminplaner;
using Xunit;

namespace Tests030
{
    /// <summary>
    /// Startet den Terminserver wie das Hauptprogramm (ohne Fenster) mit einer Praxis.ini auf 127.0.0.1. Ohne SQL Server
    /// scheitern die Datenbank-Schritte (je etwa 15 s bis zum Verbindungsfehler); TCP-Server und Webservice laufen trotzdem.
    /// </summary>
    public class TerminServerFixture : IDisposable
    {
        /// <summary>
        /// The ini written in the constructor carries these two values and the tests connect to
        /// them, so a change here reaches both sides.
        /// </summary>
        public const int Port = 15130, WebPort = 18130;
        public readonly TerminWatcher Watcher = new TerminWatcher();
        /// <summary>
        /// Holds the result of Watcher.Start; every test asserts it first, so a failed start shows
        /// up as that assertion rather than as a connection error.
        /// </summary>
        public readonly bool Gestartet;

        public TerminServerFixture()
        {
            string ordner = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllLines(Path.Combine(ordner, "Praxis.ini"), new[] { "SQLServer=127.0.0.1", "DatabaseName=TerminePraxis1",
                "PraxisName=Praxis1", "Server=" + System.Windows.Forms.SystemInformation.ComputerName, "IPAdresse=127.0.0.1",
                "Port=" + Port, "Provider=SQLOLEDB", "AuthentificationMode=SQLServer", "WebServiceIP=127.0.0.1", "WebServicePort=" + WebPort, "WebRequestTimeout=30" });
            // The update folder lies one level above the test output directory, under moClient;
            // UpdateAnfrage_LiefertUpdateIni expects the Version and Run values written here.
            string update = Path.Combine(ordner, "..", "moClient", "ClientSetup");
            Directory.CreateDirectory(update);
            File.WriteAllLines(Path.Combine(update, "Update.ini"), new[] { "Version=3.20", "Revision=171", "Run=moClient.exe" });
            // Writes 2,500,000 bytes whose values count up and wrap at 256, because the byte cast
            // keeps only the low eight bits: index 256 gives 0 and 257 gives 1.
            File.WriteAllBytes(Path.Combine(update, "moClient.exe"), Enumerable.Range(0, 2500000).Select(i => (byte)i).ToArray());
            Gestartet = Watcher.Start(new string[0]);
        }

        /// <summary>
        /// Stop is called through IMoService before Dispose, once all tests of the class have run.
        /// </summary>
        public void Dispose()
        {
            ((IMoService)Watcher).Stop();
            Watcher.Dispose();
        }
    }

    public partial class TerminServerTests : IClassFixture<TerminServerFixture>
    {
        private readonly TerminServerFixture mServer;

        public TerminServerTests(TerminServerFixture server)
        {
            mServer = server;
        }

        [Fact]
        public void ClientBefehle_Antworten_UnbekannterBefehlGibtFehler()
        {
            Assert.True(mServer.Gestartet);
            var client = new CommunicationWrapper();
            Assert.True(client.Connect("localhost", "127.0.0.1", TerminServerFixture.Port));
            try
            {
                // The three reply items mirror WebServiceIP, WebServicePort and WebRequestTimeout
                // from the fixture's Praxis.ini.
                ServerResponse web = client.SendAndReceive(out Exception ex, "GIBWEBSERVICESETTINGS");
                Assert.Null(ex);
                Assert.Equal(new[] { "127.0.0.1", TerminServerFixture.WebPort.ToString(), "30" }, web.Items);

                ServerResponse unbekannt = client.SendAndReceive(out ex, "GIBNICHTS");
                Assert.Equal(ResponseStatus.Error, unbekannt.Status);
                Assert.Contains("Unbekannter Aufruf", unbekannt.Error);
            }
            finally
            {
                client.Disconnect();
            }
        }

        [Fact]
        public void WebApi_AntwortetUeberTerminWatcher_MitCors()
        {
            Assert.True(mServer.Gestartet);
            using (var http = new HttpClient())
            {
                var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:" + TerminServerFixture.WebPort + "/TerminServiceWebApi/Test");
                // The Origin header marks the call as cross-origin; the last assertion checks for
                // the CORS header in the reply.
                request.Headers.Add("Origin", "http://terminal.local");
                HttpResponseMessage response = http.SendAsync(request).Result;
                Assert.True(response.IsSuccessStatusCode);
                Assert.Contains("Hallo Welt!", response.Content.ReadAsStringAsync().Result);
                Assert.True(response.Headers.Contains("Access-Control-Allow-Origin"));
            }
        }

        [Fact]
        public void UpdateAnfrage_LiefertUpdateIni()
        {
            Assert.True(mServer.Gestartet);
            var provider = new ServiceProviderWrapper();
            provider.Connect("localhost", "127.0.0.1", TerminServerFixture.Port);
            try
            {
                // The cast assumes the reply to this request is a CheckClientUpdateResult; any
                // other reply fails the test with an InvalidCastException.
                var result = (CheckClientUpdateResult)provider.SendCommand(new CheckClientUpdateRequest("", "", ""));
                Assert.Equal("3.20", result.UpdateIni.MajorMinorVersion);
                Assert.Equal("moClient.exe", result.UpdateIni.Run);
                Assert.Contains("Update.ini", result.RequiredFiles);
            }
            finally
            {
                provider.Disconnect();
            }
        }
    }
}
