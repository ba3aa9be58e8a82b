namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Ändern der Kalenderöffnungszeiten
	/// </summary>
	public class TLReplace
	{
		/// <summary>
		/// Replaces a calendar's opening times; CmdID 0 for new entries.
		/// </summary>
		private long mCmdID;
		private TLOpeningTime mOpeningTime;
		private TLVEvent mVEvent;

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
		/// Neue Öffnungszeitenwerte
		/// </summary>
		public TLOpeningTime OpeningTime
		{
			get { return mOpeningTime; }
			set { mOpeningTime = value; }
		}

		/// <summary>
		/// Beschreibt das anzulegende oder hinzuzufügende Event.
		/// </summary>
		public TLVEvent VEvent
		{
			get { return mVEvent; }
			set { mVEvent = value; }
		}
	}
}
