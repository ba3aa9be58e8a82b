// Example for 036 (settings), playing the desktop front end's part: it creates the COM-visible settings classes as
// the front end does and writes and reads server.ini, Praxis.ini, UserSettings.xml and MVZSettings.xml in a folder
// (argument, default: a new folder under the temp folder).
using System;
using System.IO;
using de.syriRia.Settings;
using de.syriRia.Settings.VB6Tools;

namespace Examples
{
	public static class Part036
	{
		public static int Run(string[] args)
		{
			string ordner = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "Part036_" + DateTime.Now.Ticks);
			Directory.CreateDirectory(ordner);

			new ServerIni("localhost", "127.0.0.1", 5101, "127.0.0.1", 5102).WriteToFile(Path.Combine(ordner, "server.ini"));
			MEDorganizerServerIni server = new MEDorganizerServerIniLoader().LoadSettings(ordner);
			Console.WriteLine("server.ini: Server=" + server.Server + " " + server.IPAdresse + ":" + server.Port);

			var ini = new SettingsIni { SettingsGroup = new SettingsGroup(), PraxisInfos = new PraxisInfos(), StartGroup = new StartGroup() };
			ini.AddPractice(new PraxisInfo { PraxisName = "Praxis am Markt", SQLServer = "127.0.0.1", DatabaseName = "termine0", IPAdresse = "127.0.0.1", Port = 5101 });
			ini.WriteToFile(Path.Combine(ordner, "Praxis.ini"));
			Exception fehler;
			SettingsIni gelesen = SettingsIni.FromFile(Path.Combine(ordner, "Praxis.ini"), out fehler);
			foreach (var p in gelesen.PraxisInfos)
				Console.WriteLine("Praxis.ini [" + p.Key + "]: " + p.Value);

			new MEDorganizerUserSettings().Save(ordner);
			Console.WriteLine("UserSettings.xml geladen: " + (new MEDorganizerUserSettingsLoader().LoadSettings(ordner) != null));
			new MVZUserSettings { ShowCard = false }.Save(ordner);
			Console.WriteLine("MVZSettings.xml: ShowCard=" + MVZUserSettings.Load(ordner).ShowCard);

			var session = new SessionInfo();
			Console.WriteLine("Session: " + session.GetSessionID() + " " + session.GetProcessUser());
			Console.WriteLine("Dateien in " + ordner + ": " + string.Join(", ", Array.ConvertAll(Directory.GetFiles(ordner), Path.GetFileName)));
			return 0;
		}
	}
}
