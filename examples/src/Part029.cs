// Example of part 029: plays the desktop front end. It creates the patient and the place list by ProgId, as the host does,
// connects them to the scheduler server on 127.0.0.1, shows each list, searches, takes the row found and reads the selected
// object, then presses OK. Arguments: [port of the scheduler server, default 15030: the README's 030] [search text].
using System;
using System.Windows.Forms;
using de.syriRia.Net;
using de.syriRia.PatListClient;
using Microsoft.VisualBasic;

namespace Examples
{
	public static class Part029
	{
		public static int Run(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 15030;
			string suche = args.Length > 1 ? args[1] : "";
			ServiceProviderWrapper connector = new ServiceProviderWrapper();
			connector.Connect("localhost", "127.0.0.1", port);
			if (!connector.IsConnected)
			{
				Console.WriteLine("Keine Verbindung zum Terminserver 127.0.0.1:" + port);
				return 1;
			}
			Form hauptfenster = new Form();   // the front end's main window, owner of the lists
			hauptfenster.Text = "Front-End";
			hauptfenster.Show();
			// A warning box the list shows (e.g. when the server does not answer its commands) is closed after 5 s,
			// as a user would click it away.
			Timer wegklicken = new Timer();
			wegklicken.Interval = 5000;
			wegklicken.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (!(f is frmDBObjectList) && f != hauptfenster) { Console.WriteLine("Meldung geschlossen: " + f.Text); f.Close(); break; }
			};
			wegklicken.Start();
			foreach (string progId in new[] { "de.syriRia.PatListClient.frmPatientList", "de.syriRia.PatListClient.frmOrtList" })
			{
				frmDBObjectList liste = (frmDBObjectList)Interaction.CreateObject(progId);
				liste.TxtBtnOK = "Übernehmen";
				liste.TxtBtnCancel = "Abbrechen";
				liste.ButtonPressed += e => Console.WriteLine("ButtonPressed " + e.BtnIndex);
				liste.Closed += () => Console.WriteLine(progId + ": Closed, Auswahl " + liste.SelectedObjectXMLStr);
				string error;
				if (!liste.Init(connector, suche, false, ZugangsModeConstant.Standard, out error))
				{
					Console.WriteLine(progId + ": Init fehlgeschlagen: " + error);
					continue;
				}
				liste.DoShow(hauptfenster.Handle.ToInt32());
				Application.DoEvents();
				Console.WriteLine(progId + ": Suche \"" + suche + "\", ausgewählt: \"" + liste.SelectedObjectXMLStr + "\"");
				liste.AcceptButton.PerformClick();
				Application.DoEvents();
				Console.WriteLine(progId + ": DialogResult " + liste.DialogResult);
			}
			connector.Disconnect();
			return 0;
		}
	}
}
