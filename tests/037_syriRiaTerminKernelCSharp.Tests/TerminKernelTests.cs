// Jobs of the appointment kernel on master data held in memory, filled as the SQL loaders fill them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using syriRia.TerminKernelCSharp;
using Xunit;

/// <summary>
/// Every test builds its master data in memory; no database is involved.
/// </summary>
public class TerminKernelTests
{
	// Monday 07.01.2030 as day number (27.01.1941 = 1).
	static readonly int Montag = (new DateTime(2030, 1, 7) - new DateTime(1941, 1, 27)).Days + 1;

	// Open from 08:00 to 10:00 ('2' in five-minute slots 96..119) on Mondays only.
	static string Tag(bool offen) => new string('0', 96) + new string(offen ? '2' : '0', 24) + new string('0', 168);

	/// <summary>
	/// Gives the item an open window on Monday and leaves all other days closed.
	/// </summary>
	static void Woche(Item i)
	{
		i.Montag = Tag(true);
		i.Dienstag = i.Mittwoch = i.Donnerstag = i.Freitag = i.Samstag = i.Sonntag = Tag(false);
	}

	/// <summary>
	/// Sets up one method of 30 minutes with one treatment, one macro join linking it to person 3
	/// and room 5 with rank 1201, and room 5 itself. Both the macro join and the room are open only
	/// on Monday from 08:00 to 10:00.
	/// </summary>
	static LadenStammdaten Stammdaten()
	{
		var s = new LadenStammdaten();
		s.dirMethoden = new Directory<MethodenItem>();
		s.dirMethoden.Items.Add(1, new MethodenItem { ID = 1, Name = "Sono", Dauer = 30, Gesamtdauer = 30, AnzahlBehandlung = 1 });
		s.dirMakroJoin = new Directory<MakroJoinItem>();
		var mj = new MakroJoinItem { ID = 7, MethodenId = 1, PersonenId = 3, Raumid = 5, Rang = 1201 };
		Woche(mj);
		s.dirMakroJoin.Items.Add(7, mj);
		s.dirRaeume = new Directory<RaeumeItem>();
		var raum = new RaeumeItem { ID = 5, Name = "Raum 1" };
		Woche(raum);
		s.dirRaeume.Items.Add(5, raum);
		// After loading, the kernel holds the last (closed) reader of the loaders.
		s.myReader = (SqlDataReader)Activator.CreateInstance(typeof(SqlDataReader), BindingFlags.NonPublic | BindingFlags.Instance,
			null, new object[] { new SqlCommand(), CommandBehavior.Default }, null);
		return s;
	}

	[Fact]
	public void GeneriereBelegungNeu_legt_Zeile_je_Makro_und_offenem_Tag_an()
	{
		var s = Stammdaten();
		string fehler;
		// In this range only the Monday is open, so exactly one row is made.
		Assert.Equal(1, s.GeneriereBelegungNeu(Montag - 1, Montag + 5, out fehler));
		Assert.Equal("", fehler);
		var z = s.dirBelegungNeu.Items[1];
		Assert.Equal(Montag, z.Datum);
		// The occupancy string has one character per minute: 480 closed (5 × 96 slots), 120 free
		// (08:00-10:00), then 840 closed, 1440 in all.
		Assert.Equal(new string('0', 480) + new string('1', 120) + new string('0', 840), z.Belegung);
		// The 120 free minutes hold four appointments of 30 minutes each.
		Assert.Equal(4, z.AnzahlMethodenFrei);
		Assert.Equal(7, z.MakroJoinId);
	}

	[Fact]
	public void GibAnzahlTermine_findet_freie_Termine_und_BelegeTermin_sperrt_sie()
	{
		var s = Stammdaten();
		string fehler;
		s.GeneriereBelegungNeu(Montag, Montag, out fehler);
		s.GeneriereBelegungRaeume(Montag, Montag, out fehler);
		var vergabe = new TerminVergabe(s);
		SortedList<string, string> zeiten;
		Assert.Equal(4, vergabe.GibAnzahlTermine(Montag, 1, out zeiten, out fehler));
		// After the time come the macro join 7, person 3 and room 5 from the master data.
		Assert.Equal("08:00;7;3;5;0;0;0;0", zeiten.Values[0]);
		// The fourth slot starts at 09:30, the last one that ends by 10:00.
		Assert.Equal("09:30", zeiten.Values[3].Substring(0, 5));

		// 08:00 is minute position 481 (1-based).
		Assert.Equal(0, vergabe.BelegeTerminInBelegungneu(Montag, 481, 7, out fehler));
		Assert.Equal("", fehler);
		// Booking 08:00 uses one of the four places, so three are left and the first free time
		// moves to 08:30.
		Assert.Equal(3, s.dirBelegungNeu.Items[1].AnzahlMethodenFrei);
		Assert.Equal(3, vergabe.GibAnzahlTermine(Montag, 1, out zeiten, out fehler));
		Assert.Equal("08:30", zeiten.Values[0].Substring(0, 5));
	}

	// Free ('1') from each start to each end (exclusive), in a day of 1440 minutes.
	static string Frei(params int[] grenzen)
	{
		// Index m stands for minute m, counting from zero.
		var c = new string('0', 1440).ToCharArray();
		for (int i = 0; i < grenzen.Length; i += 2)
			for (int m = grenzen[i]; m < grenzen[i + 1]; m++) c[m] = '1';
		return new string(c);
	}

	[Fact]
	public void GibRaumundHauptbehandlerStartpos_gibt_nur_zueinander_passende_Positionen()
	{
		var vergabe = new TerminVergabe(new LadenStammdaten());
		int behandler, raum;
		// Treatment 2, room 4 with 2 of preparation: the practitioner is free at 10, 20 and from 31.
		Assert.True(vergabe.GibRaumundHauptbehandlerStartpos(Frei(14, 20, 28, 40), Frei(10, 12, 20, 22, 31, 40), 2, 4, 2, 0, out behandler, out raum));
		Assert.Equal(31, behandler);
		Assert.Equal(29, raum);
	}

	[Fact]
	public void GibAnzahlTermine_mit_spaeter_freiem_Nachbehandler_endet_und_findet_dessen_Zeiten()
	{
		var s = new LadenStammdaten();
		s.dirMethoden = new Directory<MethodenItem>();
		// Total duration 35 = 10 preparation + 20 treatment + 5 aftercare.
		s.dirMethoden.Items.Add(1, new MethodenItem { ID = 1, Vorbereitung = 10, Dauer = 20, Nachbehandlung = 5, Gesamtdauer = 35,
			AnzahlVorbereitung = 1, AnzahlBehandlung = 1, AnzahlNachbehandlung = 1 });
		s.dirBelegungNeu = new Directory<BelegungNeuItem>();
		// Room, practitioner, preparation person, and an aftercare person free only from 530.
		var zeilen = new[] { Tuple.Create(0, 0, Frei(400, 700)), Tuple.Create(1, 1201, Frei(480, 600)),
			Tuple.Create(1, 1101, Frei(400, 700)), Tuple.Create(1, 1301, Frei(530, 700)) };
		for (int i = 0; i < zeilen.Length; i++)
			s.dirBelegungNeu.Items.Add(i + 1, new BelegungNeuItem { LfdNummer = i + 1, Datum = Montag, RaumId = 5, PersonID = i + 1,
				MakroJoinId = i + 1, MethodeId = zeilen[i].Item1, Rang = zeilen[i].Item2, Belegung = zeilen[i].Item3 });
		var vergabe = new TerminVergabe(s);
		SortedList<string, string> zeiten = null;
		string fehler = null;
		// Runs on a task with a 10-second limit, so a search that never ends fails the test
		// instead of hanging it.
		Assert.True(System.Threading.Tasks.Task.Run(() => vergabe.GibAnzahlTermine(Montag, 1, out zeiten, out fehler)).Wait(10000));
		// Aftercare is free from 530 (08:50). A start at 08:20 puts preparation at 500-510,
		// treatment at 510-530 and aftercare at 530. The next starts follow every 35 minutes, and
		// 09:30 is the last whose treatment ends by 600, where the practitioner's free time ends.
		Assert.Equal(new[] { "08:20", "08:55", "09:30" }, zeiten.Values.Select(z => z.Substring(0, 5)));
	}
}
