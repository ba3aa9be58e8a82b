// Example for 037 (appointment kernel), playing the scheduler server's part: with a SQL Server connection string as
// argument it loads the master data from the database as the server does; without one it holds one day of
// occupancy in memory, as LadeBelegungNeu fills it from table Belegungneu, and then asks for free slots and books one.
using System;
using System.Collections.Generic;
using syriRia.TerminKernelCSharp;

namespace Examples
{
	public static class Part037
	{
		public static int Run(string[] args)
		{
			var stamm = new LadenStammdaten();
			string fehler;
			if (args.Length > 0)
			{
				stamm.activeSQLConnString = args[0];
				if (!stamm.OeffneSqlCon(args[0]))
				{
					Console.WriteLine("Keine Verbindung zu " + args[0]);
					return 1;
				}
				bool ok = stamm.LadeAlleTabellen(out fehler, null, null);
				Console.WriteLine("LadeAlleTabellen: " + ok + " " + fehler);
				return ok ? 0 : 1;
			}

			int datum = new garviLin.DBFORMAT().Ben_DB_Format("H", garviLin.dbDatenArt.mdldatum) + 1;   // morgen
			string frei8bis10 = new string('0', 480) + new string('1', 120) + new string('0', 840);
			stamm.dirMethoden = new Directory<MethodenItem>();
			stamm.dirMethoden.Items.Add(1, new MethodenItem { ID = 1, Name = "Sonographie", Dauer = 30, Gesamtdauer = 30, AnzahlBehandlung = 1 });
			stamm.dirBelegungNeu = new Directory<BelegungNeuItem>();
			stamm.dirBelegungNeu.Items.Add(1, new BelegungNeuItem { LfdNummer = 1, Datum = datum, MakroJoinId = 7, MethodeId = 1, PersonID = 3, RaumId = 5, Rang = 1201, Belegung = frei8bis10, AktuelleDauerderMethode = 30, AnzahlMethodenFrei = 4 });
			stamm.dirBelegungNeu.Items.Add(2, new BelegungNeuItem { LfdNummer = 2, Datum = datum, RaumId = 5, Belegung = frei8bis10 });

			var vergabe = new TerminVergabe(stamm);
			SortedList<string, string> zeiten;
			Console.WriteLine("Freie Termine: " + vergabe.GibAnzahlTermine(datum, 1, out zeiten, out fehler) + " " + fehler);
			foreach (string z in zeiten.Values)
				Console.WriteLine("  " + z);
			Console.WriteLine("Belege 08:00: " + vergabe.BelegeTerminInBelegungneu(datum, 481, 7, out fehler) + " " + fehler);
			Console.WriteLine("Freie Termine danach: " + vergabe.GibAnzahlTermine(datum, 1, out zeiten, out fehler));
			return 0;
		}
	}
}
