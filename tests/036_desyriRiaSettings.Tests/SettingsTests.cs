// Jobs of the settings library: ini and XML settings files as services and front end use them, XMLUtil,
// WebRequestUtil, and the TerMed account layout (save and load keep the tokens).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using de.syriRia.Settings;
using de.syriRia.Settings.TerMed;
using de.syriRia.Settings.TerMed.MOTerminBereiche;
using de.syriRia.Settings.Viomedi;
using Xunit;

/// <summary>
/// Each test gets its own temp folder, which the constructor creates and Dispose removes with its
/// contents. xUnit builds a new instance for every test.
/// </summary>
public class SettingsTests : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "036tests_" + Guid.NewGuid().ToString("N"));

	public SettingsTests() { Directory.CreateDirectory(dir); }
	public void Dispose() { Directory.Delete(dir, true); }

	[Fact]
	public void ServerIni_und_BridgeIni_schreiben_und_lesen()
	{
		string serverIni = Path.Combine(dir, "server.ini");
		// WriteToFile writes one Key=Value line per property, in the order that the assert lists.
		new ServerIni("srv01", "127.0.0.1", 5101, "127.0.0.1", 5102).WriteToFile(serverIni);
		Assert.Equal(new[] { "IPAdresse=127.0.0.1", "Port=5101", "Server=srv01", "BridgeIPAdresse=127.0.0.1", "BridgePort=5102" }, File.ReadAllLines(serverIni));
		ServerIni gelesen = BaseIni.ReadFromFile<ServerIni>(serverIni);
		Assert.Equal("srv01", gelesen.Server);
		Assert.Equal(5102, gelesen.BridgePort);

		string bridgeIni = Path.Combine(dir, "Bridge.ini");
		// Spaces around '=' are accepted when reading.
		File.WriteAllLines(bridgeIni, new[] { "IPAdresse = 127.0.0.1", "Port = 6000" });
		Assert.Equal(6000, BaseIni.ReadFromFile<BaseServiceIni>(bridgeIni).Port);
	}

	[Fact]
	public void BaseIni_fehlende_Datei_und_falsche_Zeile_geben_null()
	{
		// A missing file gives null, and so does a value that does not parse into the property's
		// type ("abc" for Port); neither case throws.
		Assert.Null(BaseIni.ReadFromFile<BaseServiceIni>(Path.Combine(dir, "fehlt.ini")));
		string ini = Path.Combine(dir, "Session.ini");
		File.WriteAllLines(ini, new[] { "IPAdresse=127.0.0.1", "Port=abc" });
		Assert.Null(BaseIni.ReadFromFile<BaseServiceIni>(ini));
	}

	[Fact]
	public void ServerIniLoader_liest_und_meldet_gesperrte_Datei()
	{
		// The key "server" is matched regardless of case. "Mode=x" leaves Mode at 0, and the line
		// without '=' is skipped.
		File.WriteAllLines(Path.Combine(dir, "server.ini"), new[] { "server = SRV", "Port=5101", "Mode=x", "Kommentar" });
		MEDorganizerServerIni ini = new MEDorganizerServerIniLoader().LoadSettings(dir);
		Assert.Equal("SRV", ini.Server);
		Assert.Equal(5101, ini.Port);
		Assert.Equal(0, ini.Mode);
		// A folder with no server.ini in it gives null.
		Assert.Null(MEDorganizerServerIni.Load(Path.Combine(dir, "leer")));

		// Held open exclusively: three tries, then the loader's own error.
		using (new FileStream(Path.Combine(dir, "server.ini"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
		{
			// Load takes the folder, not the file, and reports the lock as a plain Exception whose
			// text starts with the asserted words.
			Exception e = Assert.Throws<Exception>(() => MEDorganizerServerIni.Load(dir));
			Assert.StartsWith("Die server.ini konnte", e.Message);
		}
	}

	[Fact]
	public void PraxisIni_Bloecke_schreiben_und_lesen()
	{
		// All three groups are set before AddPractice. The practices are stored under the keys
		// Praxis1 and Praxis2 in the order they are added.
		var ini = new SettingsIni { SettingsGroup = new SettingsGroup { MVZNumber = 1 }, PraxisInfos = new PraxisInfos(), StartGroup = new StartGroup() };
		ini.AddPractice(new PraxisInfo { PraxisName = "Praxis Nord", IPAdresse = "127.0.0.1", Port = 5101, SQLServer = "localhost" });
		ini.AddPractice(new PraxisInfo { PraxisName = "Praxis Süd", IPAdresse = "127.0.0.1", Port = 5201 });
		string datei = Path.Combine(dir, "Praxis.ini");
		ini.WriteToFile(datei);

		Exception exc;
		SettingsIni gelesen = SettingsIni.FromFile(datei, out exc);
		Assert.Null(exc);
		Assert.Equal(new[] { "Praxis1", "Praxis2" }, gelesen.PraxisInfos.Keys);
		Assert.Equal(5201, gelesen.PraxisInfos["Praxis2"].Port);
		// WebServiceIP is never set, yet it reads back equal to the practice's IPAdresse.
		Assert.Equal("127.0.0.1", gelesen.PraxisInfos["Praxis1"].WebServiceIP);
		string err;
		// The name lookup ignores case and returns a zero-based index, so the second practice
		// gives 1.
		Assert.Equal(1, gelesen.GetIndexFromPracticeName("praxis süd", out err));

		// A line that fits no known block makes FromFile return null and puts the reason in exc.
		File.WriteAllLines(datei, new[] { "Unsinn=1" });
		Assert.Null(SettingsIni.FromFile(datei, out exc));
		Assert.Contains("Ungültige Zeile", exc.Message);
	}

	[Fact]
	public void XmlSettings_speichern_und_laden()
	{
		var user = new MEDorganizerUserSettings();
		user.Save(dir);
		Assert.NotNull(new MEDorganizerUserSettingsLoader().LoadSettings(dir));
		// With broken XML, Load throws instead of returning defaults.
		File.WriteAllText(Path.Combine(dir, "UserSettings.xml"), "<kaputt");
		Assert.Throws<Exception>(() => MEDorganizerUserSettings.Load(dir));

		new WartezimmerSettings { AmpelGruenbisMinuten = 15, MultiAnkunft = true }.Save(dir);
		WartezimmerSettings wz = WartezimmerSettings.LoadOrDefault(dir);
		Assert.Equal(15, wz.AmpelGruenbisMinuten);
		Assert.True(wz.MultiAnkunft);
		// Reset removes the saved values, so LoadOrDefault returns a default object again.
		WartezimmerSettings.Reset(dir);
		Assert.Equal(0, WartezimmerSettings.LoadOrDefault(dir).AmpelGruenbisMinuten);

		new MVZUserSettings { ShowCard = false }.Save(dir);
		Assert.False(MVZUserSettings.Load(dir).ShowCard);
		// A missing folder gives defaults, and ShowCard defaults to true.
		Assert.True(MVZUserSettings.Load(Path.Combine(dir, "fehlt")).ShowCard);
	}

	[Fact]
	public void XMLUtil_und_Viomedi_Settings()
	{
		var vc = new ViomediPanelVCSettings { PatientName = "Muster", BelegteTerminId = 42, AppointmentTime = "8:30" };
		// Each item becomes its own XML string. The second item has unset fields and comes back
		// with PatientName null.
		List<string> xml = XMLUtil.ListeSerialisieren(new List<ViomediPanelVCSettings> { vc, new ViomediPanelVCSettings() });
		List<ViomediPanelVCSettings> zurueck = XMLUtil.ListeDeserialisieren<ViomediPanelVCSettings>(xml);
		Assert.Equal(42, zurueck[0].BelegteTerminId);
		Assert.Null(zurueck[1].PatientName);
		// Encode followed by ConvertBase64ToObject carries one XML string through base64 and back.
		Assert.Equal("Muster", XMLUtil.ConvertBase64ToObject<ViomediPanelVCSettings>(XMLUtil.Encode(xml[0])).PatientName);

		var konto = new ViomediAccountSettings { EMail = "praxis@example.org", Password = "geheim".ToSecureString() };
		// The password is held as a SecureString, and GetUnsecurePassword turns it back into plain
		// text.
		Assert.Equal("geheim", konto.GetUnsecurePassword());
	}

	[Fact]
	public void WebRequestUtil_fragt_lokalen_Dienst()
	{
		// The port is chosen at random from 18000 to 18999, and HttpListener serves exactly one
		// request on the thread below.
		int port = 18000 + new Random().Next(1000);
		var listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		string empfangen = null;
		var t = new Thread(() =>
		{
			HttpListenerContext ctx = listener.GetContext();
			// Records the method and the body so the test can check what PerformCommand sent.
			empfangen = ctx.Request.HttpMethod + " " + new StreamReader(ctx.Request.InputStream).ReadToEnd();
			byte[] antwort = Encoding.UTF8.GetBytes("{\"ok\":true}");
			// This response sets a length. The later test covers the chunked case, which has none.
			ctx.Response.ContentLength64 = antwort.Length;
			ctx.Response.OutputStream.Write(antwort, 0, antwort.Length);
			ctx.Response.Close();
		});
		t.Start();
		WebRequestUtil.TimeoutInSekunden = 10;
		string res = WebRequestUtil.PerformCommand("POST", "http://127.0.0.1:" + port + "/termine", "application/json", null, "{\"a\":1}");
		// The thread is joined before empfangen is read, so its write is visible here.
		t.Join();
		listener.Stop();
		Assert.Equal("{\"ok\":true}", res);
		Assert.Equal("POST {\"a\":1}", empfangen);
	}

	static TerMedAccountSettings MitTokens()
	{
		// The asserts below match "uid", "access", "refresh" and 30 to the user id, the two tokens
		// and the timeout, in this order.
		return TerMedAccountSettings.FromOrderedStringArray(new[] { "uid", "pwd", "access", "refresh", "30" });
	}

	[Fact]
	public void TerMedAccount_Speichern_und_Laden_behaelt_Tokens()
	{
		// GetParametersList has to produce the order that FromOrderedStringArray reads. Otherwise
		// the tokens would end up in other fields.
		TerMedAccountSettings geladen = TerMedAccountSettings.FromOrderedStringArray(MitTokens().GetParametersList());
		Assert.Equal("access", geladen.AccessTokenEncrypted);
		Assert.Equal("refresh", geladen.RefreshTokenEncrypted);
		Assert.Equal(30, geladen.TimeoutInSekunden);
	}

	[Fact]
	public void TerMedAccount_FromOrderedArray_liest_die_Felder_der_Nachricht()
	{
		// The message starts with a command name and a count, so FromOrderedArray is told to start
		// reading the fields at index 2.
		var nachricht = new ArrayList { "SAVETERMEDSETTINGS", "5" };
		nachricht.AddRange(MitTokens().GetParametersList());
		TerMedAccountSettings s = TerMedAccountSettings.FromOrderedArray(nachricht, 2);
		Assert.Equal("uid", s.UserIdEncrypted);
		Assert.Equal("access", s.AccessTokenEncrypted);
		Assert.Equal("refresh", s.RefreshTokenEncrypted);
		Assert.Equal(30, s.TimeoutInSekunden);
	}

	[Fact]
	public void Encryptor_und_DB_BEN_Utility()
	{
		// Encrypt must not return the plain text, and Decrypt must give it back with the umlaut
		// intact.
		string geheim = Encryptor.Encrypt("Passwort ä");
		Assert.NotEqual("Passwort ä", geheim);
		Assert.Equal("Passwort ä", Encryptor.Decrypt(geheim));

		// The day number and the time value have to agree across GetDBDate, GetDateTimeMitUhrzeit
		// and GetUserDate in both directions.
		int tag = DB_BEN_Utility.GetDBDate(new DateTime(2026, 12, 14).ToShortDateString());
		Assert.Equal(31368, tag);
		Assert.Equal(new DateTime(2026, 12, 14, 8, 30, 0), DB_BEN_Utility.GetDateTimeMitUhrzeit(tag, 511));
		Assert.Equal("8:30", DB_BEN_Utility.GetUserDate(511, DB_BEN_Utility.DBDatenArt.Uhrzeit));
		Assert.Equal(511, DB_BEN_Utility.GetDBDate("08:30", garviLin.dbDatenArt.mdlUhrzeit));
	}

	/// <summary>
	/// ReadFromFile fills this property from the key Verbindung.
	/// </summary>
	public class VerbindungIni : BaseIni { public string Verbindung { get; set; } }

	[Fact]
	public void Ini_Werte_mit_Gleichheitszeichen_und_Patch()
	{
		string ini = Path.Combine(dir, "a.ini");
		// Only the first '=' splits the line, so the connection string keeps its own '=' signs.
		File.WriteAllLines(ini, new[] { "Verbindung=Data Source=srv;Initial Catalog=MO", "Patch=patch.exe" });
		Assert.Equal("Data Source=srv;Initial Catalog=MO", BaseIni.ReadFromFile<VerbindungIni>(ini).Verbindung);
		string err;
		// UpdateIni reads the same file and picks up the Patch key.
		Assert.Equal("patch.exe", UpdateIni.FromFile(ini, out err).Patch);
	}

	[Fact]
	public void Settings_laden_waehrend_ein_anderer_sie_liest()
	{
		new MEDorganizerLayoutSettings().Save(dir);
		new MEDorganizerUserSettings().Save(dir);
		string xml = Path.Combine(dir, "Beispiel.xml");
		XmlSettingsCreator.Save(new WartezimmerSettings { AmpelGruenbisMinuten = 7 }, xml);
		// Other handles hold the files open with FileShare.Read. The loads below succeed only if
		// they open the files for reading and share read access.
		using (File.Open(Path.Combine(dir, "LayoutSettings.xml"), FileMode.Open, FileAccess.Read, FileShare.Read))
		using (File.Open(Path.Combine(dir, "UserSettings.xml"), FileMode.Open, FileAccess.Read, FileShare.Read))
		using (File.Open(xml, FileMode.Open, FileAccess.Read, FileShare.Read))
		{
			Assert.NotNull(MEDorganizerLayoutSettings.Load(dir));
			Assert.NotNull(MEDorganizerUserSettings.Load(dir));
			Assert.Equal(7, XmlSettingsCreator.Load<WartezimmerSettings>(xml).AmpelGruenbisMinuten);
		}
	}

	[Fact]
	public void TerMed_Luecken_beachten_eine_frueher_begonnene_laengere_Belegung()
	{
		DateTime tag = new DateTime(2026, 3, 2);
		// Turns pairs of hours into busy spans for one day and returns the free gaps between 8 and
		// 18 as "HH:mm-HH:mm".
		Func<double[], string[]> lücken = belegungen =>
		{
			var belegt = AngeordneteZeitabschnitteFürEinenTag.GibAngeordneteTerMedEventsFürEinenTag(tag, new List<TerMedCalendar>());
			for (int i = 0; i < belegungen.Length; i += 2)
				belegt.AddItem(tag.AddHours(belegungen[i]), tag.AddHours(belegungen[i + 1]));
			return belegt.GibLücken(new Zeitabschnitt(tag.AddHours(8), tag.AddHours(18))).ConvertAll(z => z.Von.ToString("HH:mm") + "-" + z.Bis.ToString("HH:mm")).ToArray();
		};
		// 9-12 covers 10-10.5 and overlaps 11-13, so the busy time runs from 9 to 13 and the gaps
		// are 8-9 and 13-18.
		Assert.Equal(new[] { "08:00-09:00", "13:00-18:00" }, lücken(new[] { 9, 12, 10, 10.5, 11, 13 }));
		// The short span 10-10.5 inside 9-12 must not end the busy time early, so the second gap
		// starts at 12.
		Assert.Equal(new[] { "08:00-09:00", "12:00-18:00" }, lücken(new[] { 9, 12, 10, 10.5 }));
	}

	[Fact]
	public void TerMedCalendar_liest_LastModified()
	{
		TerMedCalendar cal = TerMedCalendar.FromCalendarData(new TerMedCalendarData(1, "BEGIN:VEVENT\r\nUID:a1\r\n" +
			"DTSTART;TZID=Europe/Berlin:20260302T090000\r\nLAST-MODIFIED:20260301T081500Z\r\nEND:VEVENT"), s => { });
		// The value reads back with the clock time exactly as written.
		Assert.Equal(new DateTime(2026, 3, 1, 8, 15, 0), cal.LastModified.Date);
	}

	[Fact]
	public void WebRequestUtil_liest_Antwort_ohne_ContentLength()
	{
		// The port is chosen at random from 19000 to 19999.
		int port = 19000 + new Random().Next(1000);
		var listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		var t = new Thread(() =>
		{
			HttpListenerContext ctx = listener.GetContext();
			// With SendChunked set there is no Content-Length, so the client has to read until the
			// stream ends.
			ctx.Response.SendChunked = true;
			byte[] antwort = Encoding.UTF8.GetBytes("[1,2]");
			ctx.Response.OutputStream.Write(antwort, 0, antwort.Length);
			ctx.Response.Close();
		});
		t.Start();
		WebRequestUtil.TimeoutInSekunden = 10;
		// A GET request with no body, so the last argument is null.
		string res = WebRequestUtil.PerformCommand("GET", "http://127.0.0.1:" + port + "/termine", "application/json", null, null);
		t.Join();
		listener.Stop();
		Assert.Equal("[1,2]", res);
	}
}
