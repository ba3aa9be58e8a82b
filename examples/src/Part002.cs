// 002: the desktop front end's part: it hosts the menu/toolbar control CtlmdMultibar on a form (menu items, state, key click,
// settings.xml), listens to SessionObserver, calls the scheduler server's web API through HttpClientCalls, asks the scheduler
// server for the online appointments (the model behind ctlOnlineTermineWrapper; its WPF view does not run under Mono) and
// starts/stops a video consultation through 039.
// usage: Examples.exe 002 [webApiIp:port|-] [schedulerServerIp:port|-] [appointment id to check in and call]
//        (the video consultation runs when VIOMEDI_API_URI points at the stand-in service)
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using de.syriria.VB;
using de.syriria.VB.Terminland;
using de.syriRia.Settings;
using de.syriRia.Settings.Terminland;
using de.syriRia.Settings.Wartezimmer_Models;
using syriRia.ViomediAccessLib;

namespace Examples
{
	public static class Part002
	{
		private class Kernel : IKernelClient
		{
			public bool BestaetigeOnlineTermine(TLTerminWrapperArray termine) { return true; }
			public bool OnlineTermineStornieren(TLTerminWrapperArray termine) { return true; }
			public string GibMethodeName(int id) { return "Methode " + id; }
			public string GibBehandlerName(int id) { return "Behandler " + id; }
		}

		// The host binds late (its image argument is an stdole.IPictureDisp, an embedded interop type): so does this example.
		private static void AddMenuItem(CtlmdMultibar bar, string target, string owner, string order, string key, MenuItemType type, string text, bool canCustomize)
		{
			typeof(CtlmdMultibar).GetMethod("AddMenuItem").Invoke(bar, new object[] { target, owner, order, key, type, text, true, true, true, mdKeys.None, "", true, null, canCustomize });
		}

		public static int Run(string[] args)
		{
			Multibar();
			var observer = new SessionObserver();
			observer.SessionEnding += (s, e) => Console.WriteLine("SessionEnding " + e.Reason);
			observer.SessionSwitch += (s, e) => Console.WriteLine("SessionSwitch " + e.Reason);
			if (args.Length > 0 && args[0] != "-") WebApi(args[0].Split(':'), args.Length > 2 ? int.Parse(args[2]) : 0);
			if (args.Length > 1 && args[1] != "-") OnlineTermine(args[1].Split(':'));
			if (Environment.GetEnvironmentVariable("VIOMEDI_API_URI") != null) VideoConsultation();
			return 0;
		}

		private static void Multibar()
		{
			string folder = Path.Combine(Path.GetTempPath(), "Part002Multibar");
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			for (int run = 1; run <= 2; run++)
			{
				using (var form = new Form())
				{
					var bar = new CtlmdMultibar();
					form.Controls.Add(bar);
					bar.SetUserSettingsFolder(folder);
					bar.ElementClick += (key, value) => Console.WriteLine("ElementClick " + key + " " + value);
					AddMenuItem(bar, "mMainMenu", "", "0", "mnuDatei", MenuItemType.Menu, "Datei", false);
					AddMenuItem(bar, "mMainMenu", "mnuDatei", "0", "mnuBeenden", MenuItemType.Default, "Beenden", true);
					AddMenuItem(bar, "mToolbar", "", "0", "ID_Neu", MenuItemType.Button, "Neu", true);
					AddMenuItem(bar, "mToolbar", "", "1", "ID_Drucken", MenuItemType.Button, "Drucken", true);
					bar.SetEnabled("mToolbar", "ID_Drucken", false);
					bar.SetValue("mToolbar", "ID_Neu", "Neuer Termin", true);
					form.Show();
					Application.DoEvents();
					var toolbar = (ToolStrip)bar.Controls.Find("mToolbar", false)[0];
					Console.WriteLine("run {0}: restored {1}, toolbar: {2} ({3}), {4} enabled {5}", run, bar.IsRestoreMode,
						toolbar.Items[0].Name, toolbar.Items[0].Text, toolbar.Items[1].Name, toolbar.Items[1].Enabled);
					bar.RaiseKeyClick("mnuBeenden");
				}
			}
			Console.WriteLine("settings: " + Path.Combine(folder, "settings.xml"));
		}

		private static void WebApi(string[] address, int appointmentId)
		{
			var settings = new WebServiceSettings(address[0], int.Parse(address[1]), 30);
			var wz = new Wartezimmer(0, "Wartezimmer A&B", "Erdgeschoss");
			Call("created", () => { wz = HttpClientCalls.CreateWartezimmer(settings, wz.name, wz.description); return wz.id + " " + wz.name; });
			Call("updated", () => HttpClientCalls.UpdateWartezimmer(settings, wz.id, wz.name, "1. OG").description);
			Call("waiting areas", () => string.Join(", ", HttpClientCalls.ReadAllWartezimmer(settings).Select(w => w.id + " " + w.name + " / " + w.description)));
			Call("deleted rows", () => HttpClientCalls.DeleteWartezimmer(settings, wz.id));
			Call("rooms", () => string.Join(", ", HttpClientCalls.ReadAllRaumwartezimmer(settings).Select(r => r.raumId + " in waiting area " + r.wartezimmerId)));
			if (appointmentId == 0) return;
			Call("appointment " + appointmentId + " checked in", () => { HttpClientCalls.AnkunftBestätigen(settings, appointmentId, AufrufModus.SmartTV); return "OK"; });
			Call("appointment " + appointmentId + " called", () => { HttpClientCalls.Patientenaufruf(settings, appointmentId); return "OK"; });
		}

		// Prints the call's reply, or its error (without a database the scheduler server answers with one), and goes on.
		private static void Call(string what, Func<object> call)
		{
			try { Console.WriteLine(what + ": " + call()); }
			catch (Exception ex) { Console.WriteLine(what + " failed: " + (ex.InnerException ?? ex).Message.Split('\n')[0].Trim()); }
		}

		private static void OnlineTermine(string[] address)
		{
			var model = new OnlineTermineModel("Part002", address[0], int.Parse(address[1]), new Kernel(), false, false);
			Call("online appointments", () => { model.OnlineTermineVomServiceAbholen(); return model.Termine.Count; });
			Call("client info sent", () => { model.OnlineTermineClientInfoAktualisieren(model.Termine?.Count ?? 0); return "OK"; });
		}

		private static void VideoConsultation()
		{
			string token = ViomediWebRequests.GetAccessToken("praxis@example.org", "geheim");
			var data = new ViomediVCData("praxis@example.org", "geheim", "Arzt", "Anna", "Videosprechstunde", DateTime.Now, "Eva Muster", "eva@example.org", "0123");
			RTCRoom room = ViomediWebRequests.Start(data, token);
			Console.WriteLine("video consultation started: " + room.Uri);
			ViomediWebRequests.StopVC(data.DoctorsEMail, data.DoctorsPassword, room.Id, token);
			Console.WriteLine("finished: " + ViomediWebRequests.GetRTCRoom(data.DoctorsEMail, data.DoctorsPassword, room.Id, token).Finished);
		}
	}
}
