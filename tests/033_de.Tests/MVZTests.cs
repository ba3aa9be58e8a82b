// Tests of the MVZ administration (006 Starter) and the MVZ classes (033) against a stand-in scheduler server on 127.0.0.1.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using de.syriRia.MVZAdministrationClasses;
using de.syriRia.Net;
using de.syriRia.Settings;
using MVZAdministration;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Drives the MVZ starter, the practice dialog and MVZUtility against SchedulerServerStandIn
	/// servers on the loopback address, and reaches private members by reflection.
	/// </summary>
	public class MVZTests
	{
		private const string GuidNord = "11111111-1111-1111-1111-111111111111";

		/// <summary>
		/// Reads a public or non-public instance field by name; for a missing name GetField returns
		/// null and the call throws NullReferenceException.
		/// </summary>
		private static object Feld(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Works like Feld, but for non-public fields only.
		/// </summary>
		private static void SetzeFeld(object o, string name, object wert)
		{
			o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, wert);
		}

		/// <summary>
		/// Invokes a non-public instance method; Invoke copies ref and out results back into args,
		/// which some callers read afterwards.
		/// </summary>
		private static object Rufe(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		/// <summary>
		/// Builds one practice record in the form the server sends it: a clPraxisNeu tag, then id,
		/// running number, name, street, phone, e-mail and 7, each followed by the /&gt; separator.
		/// </summary>
		private static string Praxis(int id, int lfdNummer, string name)
		{
			return "<clPraxisNeu/>" + id + "/>" + lfdNummer + "/>" + name + "/>Hauptstr. " + id + "/>0221 " + id + "/>praxis" + id + "@example.org/>7/>";
		}

		/// <summary>
		/// Serialises an MVZPraxis with ToXML, the form the GibMVZPraxen reply carries.
		/// </summary>
		private static string MvzPraxis(int id, int mvzNummer, string guid)
		{
			MVZPraxis p = new MVZPraxis();
			p.PraxisId = id;
			p.MVZNummer = mvzNummer;
			p.Guid = guid;
			return p.ToXML();
		}

		/// <summary>Answers as the MVZ scheduler server would for the commands of 006 and 033.</summary>
		private static string[] MvzServer(string[] zeilen)
		{
			// Chooses the reply by the first line, the command name; any command not listed gets
			// Unbekannt.
			switch (zeilen[0])
			{
				case "GIBPRAXISNUMMER": return SchedulerServerStandIn.Ok("1", "2", "MVZ", "termine0", GuidNord);
				case "PraxisName": return SchedulerServerStandIn.Ok(Praxis(1, 1, "Praxis Nord"), Praxis(2, 2, "Praxis Süd"));
				case "GibMVZPraxen": return SchedulerServerStandIn.Ok("True", MvzPraxis(1, 1, GuidNord), MvzPraxis(2, 2, "22222222-2222-2222-2222-222222222222"));
				case "OrtID": return SchedulerServerStandIn.Ok("<clOrt/>7/>Köln/>50667/>0221/>NRW/>D/>");
				case "DELETEMVZPRAXIS": return SchedulerServerStandIn.Ok("True", "1", "");
				// The tests expect the path back, but the third item must not come out as the days
				// value.
				case "GIBBACKUPPATH": return SchedulerServerStandIn.Ok("True", @"D:\Backup", "geheim");
				case "CHECKBACKUPPATH": return SchedulerServerStandIn.Ok("False", "Der Pfad ist nicht beschreibbar.");
				default: return SchedulerServerStandIn.Unbekannt();
			}
		}

		/// <summary>
		/// Starts a server that answers with MvzServer and writes server.ini next to the test
		/// binaries with that server's port; the caller disposes the server.
		/// </summary>
		private static SchedulerServerStandIn StarteMvzServer()
		{
			SchedulerServerStandIn server = new SchedulerServerStandIn(MvzServer);
			PraxisInfo info = new PraxisInfo();
			info.PraxisName = "MVZ Köln";
			info.Port = server.Port;
			server.PraxisInfo = info;
			File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.ini"),
				"Server=localhost\r\nIPAdresse=127.0.0.1\r\nPort=" + server.Port + "\r\n");
			return server;
		}

		[Fact]
		public void Starter_FillsPracticeListAndReloadsOnServerNotice()
		{
			using (SchedulerServerStandIn server = StarteMvzServer())
			{
				Starter starter = new Starter();
				// Init is private and returns bool; the assertions then expect the practices in
				// the order of the PraxisName reply, with the first one's Guid taken from
				// GibMVZPraxen.
				Assert.True((bool)Rufe(starter, "Init"));
				frmPraxisAuswahl auswahl = (frmPraxisAuswahl)Feld(starter, "mMvzSplash");
				Assert.Equal(new[] { "Praxis Nord", "Praxis Süd" }, auswahl.Praxen.Select(p => p.Name).ToArray());
				Assert.Equal(GuidNord, auswahl.Praxen[0].Guid);

				ServerToClientEventArgs notice = new ServerToClientEventArgs();
				notice.Action = EnmServerToClientAction.RefreshMvzPraxen;
				notice.Data = new[] { "REFRESHMVZPRAXEN" };
				// The sender is null; the notice asks the starter to load the MVZ practices again.
				Rufe(starter, "cw_ServerRequest", null, notice);
				Assert.Equal(2, auswahl.Praxen.Length);
				// The server logs two GibMVZPraxen requests, one from Init and one from the
				// notice, while the list still holds two entries, so it was replaced rather than
				// appended to.
				Assert.Equal(2, server.Befehle.Count(b => b[0] == "GibMVZPraxen"));
				((CommunicationWrapper)Feld(starter, "mCW")).Disconnect();
			}
		}

		/// <summary>Starter.cs:83-86 read .Items of a failed send; the list now stays empty.</summary>
		[Fact]
		public void Starter_FailedSend_LeavesListEmpty()
		{
			// No server runs here. The fields Init would set are filled in by hand, with an
			// unconnected CommunicationWrapper, so the send fails.
			Starter starter = new Starter();
			MEDorganizerServerIni ini = new MEDorganizerServerIni();
			ini.Server = "localhost";
			ini.IPAdresse = "127.0.0.1";
			SetzeFeld(starter, "mMvzSplash", new frmPraxisAuswahl());
			SetzeFeld(starter, "mServerIni", ini);
			SetzeFeld(starter, "mCW", new CommunicationWrapper());
			Rufe(starter, "InitMVZSplash");
			Assert.Empty(((frmPraxisAuswahl)Feld(starter, "mMvzSplash")).Praxen);
		}

		[Fact]
		public void frmPraxis_FromList_ConnectsUploadsLogoAddsAndRemoves()
		{
			// Two servers run here: the MVZ one, and a practice server that answers only
			// PraxisName, with Praxis West.
			using (SchedulerServerStandIn mvz = StarteMvzServer())
			using (SchedulerServerStandIn praxis = new SchedulerServerStandIn(z => z[0] == "PraxisName" ? SchedulerServerStandIn.Ok(Praxis(5, 0, "Praxis West")) : SchedulerServerStandIn.Unbekannt()))
			{
				PraxisInfo westInfo = new PraxisInfo();
				westInfo.PraxisName = "Praxis West";
				praxis.PraxisInfo = westInfo;
				Starter starter = new Starter();
				Assert.True((bool)Rufe(starter, "Init"));
				frmPraxisAuswahl auswahl = (frmPraxisAuswahl)Feld(starter, "mMvzSplash");
				using (frmPraxis dialog = auswahl.ZeigePraxis(auswahl.Praxen[0]))
				{
					dialog.Show();
					Assert.Equal("Hauptstr. 1", ((TextBox)Feld(dialog, "txtStrasse")).Text);
					Assert.Equal("Köln", ((TextBox)Feld(dialog, "txtOrt")).Text);

					((TextBox)Feld(dialog, "txtServerADD")).Text = "localhost";
					ComboBox ip = (ComboBox)Feld(dialog, "cmbIPAdd");
					ip.Items.Clear();
					ip.Items.Add("127.0.0.1");
					ip.SelectedIndex = 0;
					((TextBox)Feld(dialog, "txtPortAdd")).Text = praxis.Port.ToString();
					object[] args = { null };
					Assert.True((bool)Rufe(dialog, "ConnectPraxisAddtoMvz", args));
					Assert.Equal("Praxis West", ((ixdaLor.clPraxisNeu)Feld(dialog, "mPraxisToAdd")).PraxisName);
					Assert.False(dialog.HasMVZLicense);

					string logo = Path.Combine(Path.GetTempPath(), "mvz-logo-test.jpg");
					File.WriteAllBytes(logo, new byte[1000]);
					CommunicationWrapper communicatorMvz = (CommunicationWrapper)typeof(frmPraxis).GetProperty("mCommunicatorMVZ", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
					communicatorMvz.UploadPraxisLogo(logo, "Praxis West", 512);
					// The upload runs asynchronously, so the loop polls up to 50 times at 100 ms,
					// about five seconds, for the action to become SaveLogo.
					for (int i = 0; i < 50 && dialog.PraxisAction != EnumPraxisAction.SaveLogo; i++) System.Threading.Thread.Sleep(100);
					Assert.Equal(EnumPraxisAction.SaveLogo, dialog.PraxisAction);
					Assert.Contains(mvz.Befehle, b => b[0] == "RemoteFileWriteAsyncRequest");

					Rufe(dialog, "AddPraxisToMvz");
					Assert.Equal(EnumPraxisAction.Add, dialog.PraxisAction);
					Assert.Equal("Praxis West", mvz.HinzugefuegtePraxen.Single().PraxisName);

					Rufe(dialog, "DeleteMVZPraxis");
					Assert.Equal(EnumPraxisAction.Delete, dialog.PraxisAction);
					// The delete names the shown practice by its Guid in the second line.
					Assert.Contains(mvz.Befehle, b => b[0] == "DELETEMVZPRAXIS" && b[1] == GuidNord);
					dialog.Close();
				}
				((CommunicationWrapper)Feld(starter, "mCW")).Disconnect();
			}
		}

		/// <summary>frmPraxis.cs:535 assigned the error to a by-value parameter; the caller now gets it.</summary>
		[Fact]
		public void frmPraxis_SavePraxis_HandsErrorToCaller()
		{
			using (frmPraxis dialog = new frmPraxis())
			{
				// args[2] is read after the call; Invoke writes ref and out values back, so it
				// then holds the error text the method passed out.
				object[] args = { null, null, "" };
				Rufe(dialog, "SavePraxis", args);
				Assert.NotEqual("", args[2]);
			}
		}

		/// <summary>MVZUtility.cs:56 handed the master password (Items[2]) out as the days to keep.</summary>
		[Fact]
		public void MVZUtility_GibBackupPfad_DoesNotHandOutPassword()
		{
			using (SchedulerServerStandIn server = StarteMvzServer())
			{
				MVZUtility utility = new MVZUtility();
				utility.MVZServer = "localhost";
				utility.MVZIP = "127.0.0.1";
				utility.MVZPort = server.Port;
				string tage, fehler;
				// The path comes from the second reply item, and the days value must stay empty.
				Assert.Equal(@"D:\Backup", utility.GibBackupPfad(out tage, out fehler));
				Assert.Equal("", tage);
			}
		}

		[Fact]
		public void MVZUtility_PruefeBackuppath_ReportsServerVerdict()
		{
			using (SchedulerServerStandIn server = StarteMvzServer())
			{
				MVZUtility utility = new MVZUtility();
				utility.MVZServer = "localhost";
				utility.MVZIP = "127.0.0.1";
				utility.MVZPort = server.Port;
				string fehler;
				// The server answers False with a message; the method returns false, passes the
				// message on and sends the path as the second line of the request.
				Assert.False(utility.PruefeBackuppath(@"Z:\Nirgends", out fehler));
				Assert.Equal("Der Pfad ist nicht beschreibbar.", fehler);
				Assert.Contains(server.Befehle, b => b[0] == "CHECKBACKUPPATH" && b[1] == @"Z:\Nirgends");
			}
		}
	}
}
