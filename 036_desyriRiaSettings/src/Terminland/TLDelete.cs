namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Kommando zum löschen eines Termines.
	/// </summary>
	public class TLDelete
	{
		/// <summary>
		/// Only the appointment named by VEvent.Target is deleted; other event data is ignored.
		/// </summary>
		private long mCmdID;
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
		/// Beschreibt das anzulegende Event.
		/// Es wird nur der unter Target beschriebene Termin behandelt.
		/// Alle anderen werden ignoriert.
		/// </summary>
		public TLVEvent VEvent
		{
			get { return mVEvent; }
			set { mVEvent = value; }
		}
	}
}
