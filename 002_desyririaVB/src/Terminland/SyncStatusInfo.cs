/*
 * Immutable snapshot of the Terminland sync state: when the last successful sync happened, how
 * many appointments still need confirming, and a log text.
 */
using System;

namespace de.syriria.VB.Terminland
{
	public class SyncStatusInfo
	{
		public SyncStatusInfo(string letzterSync, int anzahlTermine, string protokollText)
		{
			// The encoded timestamp is decoded once here; the property keeps only the decoded
			// string.
			LetzterErfolgreicherSync = syriRia.Settings.Datum_Uhrzeit_Encoding.ZeitpunktDekodieren(letzterSync);
			AnzahlZuBestätigenderTermine = anzahlTermine;
			ProtokollText = protokollText;
		}

		/// <summary>
		/// String-Repräsentation des letzten erfolgreichen Termin-Sync (Format "Tag.Monat.Jahr Stunde:Minute")
		/// </summary>
		public String LetzterErfolgreicherSync { get; private set; }

		public int AnzahlZuBestätigenderTermine { get; private set; }

		public String ProtokollText { get; private set; }
	}
}
