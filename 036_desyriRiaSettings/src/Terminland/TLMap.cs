namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Ein Kommando zum Replacen eines Termines.
	/// </summary>
	public class TLMap
	{
		/// <summary>
		/// Change command for an existing appointment, with new calendar and day values.
		/// </summary>
		private long mCmdID;
		private TLVEvent mVEvent;
		private TLCalendar mCalendar;
		private TLAttribute_Value mAttribute_Value;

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
		/// Das zu ändernde Event.
		/// </summary>
		public TLVEvent VEvent
		{
			get { return mVEvent; }
			set { mVEvent = value; }
		}

		/// <summary>
		/// Kalender für den das zu ändernde Event angelegt werden soll.
		/// </summary>
		public TLCalendar Calendar
		{
			get { return mCalendar; }
			set { mCalendar = value; }
		}

		/// <summary>
		/// Neuer Wert für die optionalen Werte des Ereignisses.
		/// </summary>
		public TLAttribute_Value Attribute_Value
		{
			get { return mAttribute_Value; }
			set { mAttribute_Value = value; }
		}
	}
}
