namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Kommado zum Anzeigen einer Meldung auf der Anzeige
	/// </summary>
	public class TLAlert
	{
		/// <summary>
		/// Alert command; Data and Text are optional, their meaning set on the portal side.
		/// </summary>
		private long mCmdID;
		private long mData;
		private string mText;

		/// <summary>
		/// Die CmdID muss auf 0 gesetzt sein.
		/// </summary>
		public long CmdID
		{
			get { return mCmdID; }
			set { mCmdID = value; }
		}

		/// <summary>
		/// Optionaler Zusatzwert
		/// Wie der Text der Meldung sich zusammensetzt wird über einen Block innerhalb des Terminlandsystems
		/// gesteuert
		/// </summary>
		public long Data
		{
			get { return mData; }
			set { mData = value; }
		}

		/// <summary>
		/// Optionaler Text
		/// Wie der Text der Meldung sich zusammensetzt wird über einen Block innerhalb des Terminlandsystems
		/// gesteuert
		/// </summary>
		public string Text
		{
			get { return mText; }
			set { mText = value; }
		}

		public TLAlert()
		{
		}

		public TLAlert(long cmdID, long data, string text)
		{
			CmdID = cmdID;
			Data = data;
			Text = text;
		}
	}
}
