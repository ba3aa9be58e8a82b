using System.IO;
using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;
using de.syriRia.Terminplaner.Terminland;
using Xunit;

namespace Tests030
{
    public class TerminlandTests
    {
        private const string Xmlns = "https://www.terminland.de/test/tlsync/xml/syncTL.xsd";

        [Fact]
        public void SessionStartDatei_WirdGeschriebenUndGelesen()
        {
            var session = new SessionInfo("S42", 5);
            TLUpDownFile up = ElementCreator.CreateSessionStartFile(new TerminlandSettings(), session);
            string path = Path.Combine(Path.GetTempPath(), "tl_up_" + System.Guid.NewGuid().ToString("N") + ".xml");
            XmlHelper.ToFile(up, path, Xmlns);

            TLUpDownFile gelesen = XmlHelper.FromFile(path, Xmlns);

            Assert.Single(gelesen.Body.Alert);
            Assert.Equal(206, gelesen.Body.Alert[0].Data);
            File.Delete(path);
        }

        [Fact]
        public void DownDatei_BestaetigtSessionStartNurMitErfolgsstatus()
        {
            var erwartung = new CommandExpectation { SessionStartInfo = new SessionStartInfo { NumberOfXMLFile = 5, CmdID = 1 } };
            string path = Path.Combine(Path.GetTempPath(), "tl_down_" + System.Guid.NewGuid().ToString("N") + ".xml");

            TLUpDownFile down = ElementCreator.CreateSessionStartFile(new TerminlandSettings(), new SessionInfo("S42", 6));
            down.Body.Status = new[] { new TLStatus { Cmd = "SesStart", CmdRef = 1, MsgRef = 5, Data = (int)TLStatusCode.CommandErfolgreichAusgeführt } };
            XmlHelper.ToFile(down, path, Xmlns);
            Assert.True(DownFileHandler.CheckSessionStart(XmlHelper.FromFile(path, Xmlns), erwartung));

            down.Body.Status[0].Data = (int)TLStatusCode.UngültigesLogin;
            XmlHelper.ToFile(down, path, Xmlns);
            Assert.False(DownFileHandler.CheckSessionStart(XmlHelper.FromFile(path, Xmlns), erwartung));
            File.Delete(path);
        }
    }
}
