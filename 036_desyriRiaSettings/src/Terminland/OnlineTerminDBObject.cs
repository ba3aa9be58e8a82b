/*
 * Carries one online appointment record: its stored XML, online and local method, practitioner and
 * appointment IDs, status, creation and change timestamps, and the deserialized event and calendar
 * objects.
 */
using System;

namespace de.syriRia.Settings.Terminland
{
	public class OnlineTerminDBObject
	{		
		public string TerminlandID { get; set; }
		public string XML { get; set; }
		public int Datum { get; set; }

		public string OnlineMethodeID { get; set; }
		public string OnlineBehandlerID { get; set; }

		public int MEDorganizerMethodeID { get; set; }
		public int MEDorganizerBehandlerID { get; set; }
		public int MEDorganizerTerminID { get; set; }

		public TerminlandTerminStatus TLStatus { get; set; }

		public DateTime ErstelltAm { get; set; }
		public DateTime GeändertAm { get; set; }

        public TLVEvent TLVEvent { get; set; }

        public TerMed.TerMedCalendar TerMedCalendar { get; set; }
    }
}
