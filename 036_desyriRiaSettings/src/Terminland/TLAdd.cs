namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Ein Kommando zum hinzufügen eines Termines.
	/// </summary>
	public class TLAdd
	{
		/// <summary>
		/// Add command for the portal; CmdID must be 0 for a new appointment.
		/// </summary>
		private long mCmdID;
		private TLVEvent mVEvent;
		private TLCalendar mCalendar;
		private TLAttribute mAttribute;

		/// <summary>
		/// Die CmdID beim neu erstellen eines
		/// Terminlandtermins muss auf 0 gesetzt sein.
		/// </summary>
		public long CmdID
		{
			get { return mCmdID; }
			set { mCmdID = value; }
		}

		/// <summary>
		/// Beschreibt das anzulegende Event.
		/// </summary>
		public TLVEvent VEvent
		{
			get { return mVEvent; }
			set { mVEvent = value; }
		}

		/// <summary>
		/// Kalender für den das Event angelegt werden soll.
		/// </summary>
		public TLCalendar Calendar
		{
			get { return mCalendar; }
			set { mCalendar = value; }
		}

		/// <summary>
		/// Setzt attributspezifische Werte
		/// </summary>
		public TLAttribute Attribute
		{
			get { return mAttribute; }
			set { mAttribute = value; }
		}
	}
}
