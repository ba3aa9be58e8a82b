/*
 * Drives the running server from outside. Sende sends command arrays over one CommunicationWrapper
 * connection and returns the responses, which the tests check for status and items. The bridge
 * test builds a MoBridgeWatcher on a free loopback port, points it at the server through a written
 * server.ini, and talks to it with raw text commands before using a ServiceProviderWrapper for a
 * file download. Temporary folders, the ini file and all connections are released in finally
 * blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using de.syriRia.MOBridgeService;
using de.syriRia.Net;
using de.syriRia.ServiceProviderCore;
using de.syriRia.ServiceProviderCore.Interfaces;
using de.syriRia.Terminplaner;
using Xunit;

namespace Tests030
{
    /// <summary>
    /// Befehle des laufenden Terminservers über seinen Dispatcher: die Datenbank-Übernahme (MERGEDB), der einzelne Administrator
    /// und die Downloads, mit denen sich die Bridge (041) das Client-Update holt.
    /// </summary>
    public partial class TerminServerTests
    {
        /// <summary>
        /// Schickt die Befehle nacheinander über eine Client-Verbindung und gibt die Antworten zurück.
        /// </summary>
        private ServerResponse[] Sende(params string[][] befehle)
        {
            Assert.True(mServer.Gestartet);
            var client = new CommunicationWrapper();
            Assert.True(client.Connect("localhost", "127.0.0.1", TerminServerFixture.Port));
            try
            {
                // ToArray runs every command inside the try, before finally disconnects; a lazy
                // Select would send only after the connection is closed. Failures show in each
                // response's Status, so the out exception is dropped.
                return befehle.Select(befehl => client.SendAndReceive(out Exception ex, befehl)).ToArray();
            }
            finally
            {
                client.Disconnect();
            }
        }

        [Fact]
        public void MergeDB_OhneDatenbank_GibtFehler_ServerAntwortetWeiter()
        {
            ServerResponse[] antworten = Sende(new[] { "MERGEDB" }, new[] { "ISSERVERONLINE" });
            Assert.Equal(ResponseStatus.Error, antworten[0].Status);
            Assert.Contains("VergleicheGuid - FEHLER", antworten[0].Error);
            // The second command on the same connection still answers OK, so the failed merge
            // leaves the server serving.
            Assert.Equal(ResponseStatus.OK, antworten[1].Status);
        }

        [Fact]
        public void SingleAdministrator_Setzen_AndererWirdAbgewiesen_Zuruecksetzen()
        {
            // The order is set, set by a second user, reset, set by the second user, reset; the
            // last reset leaves no administrator behind for later tests on the same server.
            ServerResponse[] antworten = Sende(new[] { "SETZESINGLEADMINISTRATOR", "Anna Arzt", "aarzt" },
                new[] { "SETZESINGLEADMINISTRATOR", "Bernd Büro", "bbuero" }, new[] { "RESETSINGLEADMINISTRATOR" },
                new[] { "SETZESINGLEADMINISTRATOR", "Bernd Büro", "bbuero" }, new[] { "RESETSINGLEADMINISTRATOR" });
            Assert.Equal(new[] { ResponseStatus.OK, ResponseStatus.Error, ResponseStatus.OK, ResponseStatus.OK, ResponseStatus.OK },
                antworten.Select(a => a.Status).ToArray());
            // While one administrator is set, the refusal lists that holder's client address,
            // login and name, in that order.
            Assert.Equal(new[] { "127.0.0.1", "aarzt", "Anna Arzt" }, antworten[1].Items);
        }

        /// <summary>
        /// Die Bridge, wie Program sie zusammensetzt, holt vom Terminserver die Dateien, die er ankündigt (Update.ini und die
        /// Setup-Datei, in Stücken von 1 MB); ein Pfad aus dem Client-Setup-Ordner hinaus wird abgewiesen.
        /// </summary>
        [Fact]
        public void Bridge_LaedtUpdateVomTerminserver()
        {
            Assert.True(mServer.Gestartet);
            string ordner = Path.Combine(Path.GetTempPath(), "bridge-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            string setup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "moClient", "ClientSetup", "moClient.exe");
            string serverIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.ini");
            // The ini names the master server at loopback with the fixture port;
            // CMD_InitBridgeConnection receives its path so the bridge knows where to download
            // from.
            File.WriteAllText(serverIni, "Server=Master\r\nIPAdresse=127.0.0.1\r\nPort=" + TerminServerFixture.Port + "\r\n");

            // Binding port 0 lets the OS pick a free port, which is read and then released so that
            // the bridge can listen on it.
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var form = new FrmServerMain();
            var bridge = new MoBridgeWatcher(IPAddress.Loopback, port, null);
            new mdBaseService(bridge, form);
            bridge.RunsAsApp = true;
            Assert.True(bridge.Start());
            var provider = new ServiceProviderWrapper();
            try
            {
                // Each call opens a fresh connection and sends the command line, then every
                // argument Base64-encoded on its own CRLF line, then <EOF>. It returns the raw
                // reply text, whose status line the asserts search for.
                Func<string, string[], string> send = (befehl, args) =>
                {
                    var client = new ServiceProviderWrapper();
                    client.Connect("Bridge", "127.0.0.1", port);
                    string antwort = client.Send(befehl + "\r\n" + string.Concat(args.Select(a => Base64Utility.Encode(a) + "\r\n")) + "<EOF>");
                    client.Dispose();
                    return antwort;
                };
                Assert.Contains("Resp.: OK\r\n", send("CMD_InitBridgeConnection", new[] { serverIni }));
                // An empty argument becomes an empty line, while CMD_CheckUpdateDownload sends no
                // argument lines at all.
                Assert.Contains("Resp.: OK\r\n", send("CMD_DownloadUpdate", new[] { "" }));
                Assert.Contains("Resp.: OK\r\n", send("CMD_CheckUpdateDownload", new string[0]));
                // The downloaded setup lands in ClientSetup under the base directory and must
                // match, byte for byte, the moClient.exe it came from.
                string geladen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClientSetup");
                Assert.Equal(File.ReadAllBytes(setup), File.ReadAllBytes(Path.Combine(geladen, "moClient.exe")));
                Assert.Contains("Run=moClient.exe", File.ReadAllText(Path.Combine(geladen, "Update.ini")));

                FileTransferProgressEventArgs ende = null;
                var fertig = new ManualResetEvent(false);
                // Only the final Success or Failed event is recorded and signalled; the progress
                // events in between are ignored.
                provider.OnFileTransferProgress += (sender, args) =>
                {
                    if (args.Status == FileTransferProgressEventArgs.StatusConstants.Success || args.Status == FileTransferProgressEventArgs.StatusConstants.Failed)
                    {
                        ende = args;
                        fertig.Set();
                    }
                };
                provider.Connect("localhost", "127.0.0.1", TerminServerFixture.Port);
                // The name climbs out of the client setup folder with ../ segments; the server
                // must refuse it, and the refusal arrives as a Failed transfer carrying the error
                // text.
                provider.DownloadFile(FileTypeConstants.ClientSetup, "../../../../../../etc/hostname", ordner, "", 1024);
                // The 30-second wait turns a missing final event into a test failure instead of a
                // hang.
                Assert.True(fertig.WaitOne(TimeSpan.FromSeconds(30)));
                Assert.Equal(FileTransferProgressEventArgs.StatusConstants.Failed, ende.Status);
                Assert.Contains("Ungültiger Dateiname", ende.Error);
            }
            finally
            {
                provider.Dispose();
                bridge.Stop();
                form.Dispose();
                Directory.Delete(ordner, true);
                File.Delete(serverIni);
            }
        }
    }
}
