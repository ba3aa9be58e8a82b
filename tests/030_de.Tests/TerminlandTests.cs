/*
 * Exercises the up and down XML sync files, the matching config and the list helper without any
 * server. Each file test builds objects, writes them to a uniquely named file in the temp folder,
 * reads them back through XmlHelper and checks what the handlers make of the result.
 */
using System.Collections.Generic;
using System.IO;
using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;
using de.syriRia.Terminplaner.Terminland;
using Xunit;

namespace Tests030
{
    public class TerminlandTests
    {
        /// <summary>
        /// The same namespace is passed when writing and when reading each file.
        /// </summary>
        private const string Xmlns = "https://www.terminland.de/test/tlsync/xml/syncTL.xsd";

        [Fact]
        public void SessionStartDatei_WirdGeschriebenUndGelesen()
        {
            var session = new SessionInfo("S42", 5);
            TLUpDownFile up = ElementCreator.CreateSessionStartFile(new TerminlandSettings(), session);
            // A GUID in the name keeps repeated runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "tl_up_" + System.Guid.NewGuid().ToString("N") + ".xml");
            XmlHelper.ToFile(up, path, Xmlns);

            TLUpDownFile gelesen = XmlHelper.FromFile(path, Xmlns);

            Assert.Single(gelesen.Body.Alert);
            // The session-start file carries exactly one alert, with code 206.
            Assert.Equal(206, gelesen.Body.Alert[0].Data);
            File.Delete(path);
        }

        [Fact]
        public void DownDatei_BestaetigtSessionStartNurMitErfolgsstatus()
        {
            var erwartung = new CommandExpectation { SessionStartInfo = new SessionStartInfo { NumberOfXMLFile = 5, CmdID = 1 } };
            string path = Path.Combine(Path.GetTempPath(), "tl_down_" + System.Guid.NewGuid().ToString("N") + ".xml");

            TLUpDownFile down = ElementCreator.CreateSessionStartFile(new TerminlandSettings(), new SessionInfo("S42", 6));
            // CmdRef and MsgRef equal the expectation's CmdID and NumberOfXMLFile, so only the
            // status code decides the outcome of the two checks below.
            down.Body.Status = new[] { new TLStatus { Cmd = "SesStart", CmdRef = 1, MsgRef = 5, Data = (int)TLStatusCode.CommandErfolgreichAusgeführt } };
            XmlHelper.ToFile(down, path, Xmlns);
            Assert.True(DownFileHandler.CheckSessionStart(XmlHelper.FromFile(path, Xmlns), erwartung));

            // Same file and same references; only the status code changes, so CheckSessionStart
            // now returns false.
            down.Body.Status[0].Data = (int)TLStatusCode.UngültigesLogin;
            XmlHelper.ToFile(down, path, Xmlns);
            Assert.False(DownFileHandler.CheckSessionStart(XmlHelper.FromFile(path, Xmlns), erwartung));
            File.Delete(path);
        }

        [Fact]
        public void OnlineMatchingCFG_LiestDateiMitLeerzeilenWieImBeispiel()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "tl_cfg_" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            // GetCFGFile gives the file's path inside the folder; the empty line between the two
            // sections must not stop the reader.
            File.WriteAllLines(OnlineMatchingCFG.GetCFGFile(ordner), new[] { "[MATCHING]", "OnlineName_1=BEH ANJG", "ItemID_1=2", "ItemIDext_1=7", "",
                "[MATCHING_CALENDAR]", "OnlineName_1=Dr. Arzt", "ItemID_1=3", "ItemIDext_1=11" });

            OnlineMatchingCFG cfg = OnlineMatchingCFG.FromFile(ordner);

            Assert.NotNull(cfg);
            // Both sections are keyed by ItemIDext as a string and give the ItemID: key "7" yields
            // 2, and key "11" yields 3.
            Assert.Equal(2, cfg.Matching["7"].ID);
            Assert.Equal(3, cfg.MatchingCalendar["11"].ID);
            Directory.Delete(ordner, true);
        }

        [Fact]
        public void ListenHelper_EntferntNichtUebermittelteLoeschungen()
        {
            // The expectation holds one delete command, with CmdID 2, for the source TL-1.
            var erwartung = new CommandExpectation { AddedOnlineTermine = new List<TLAdd>(), ReplaceContainer = new TLReplaceDeleteList(4) };
            erwartung.ReplaceContainer.AddRange(new[] { new TLDelete { CmdID = 2, VEvent = new TLVEvent { Source = "TL-1" } } });
            var container = new OnlineTermineAbgleichenContainer("");
            var uebermittelt = new TLStornoUndLöschungsBestätigung(new TLTerminIDMapping("TL-1", 5));
            container.VonTerminlandGelöschteTermine.Add(uebermittelt);
            container.VonTerminlandGelöschteTermine.Add(new TLStornoUndLöschungsBestätigung(new TLTerminIDMapping("TL-9", 6)));

            // Of the two deletions in the container, only TL-1 matches a delete command, so TL-9
            // is removed and the kept entry takes CmdID 2 as OriginalCmdID.
            ListenHelper.EntferneUngueltigeTermineAusContainer(erwartung, container);

            Assert.Same(uebermittelt, Assert.Single(container.VonTerminlandGelöschteTermine));
            Assert.Equal(2, uebermittelt.OriginalCmdID);
        }
    }
}
