namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Man kann die Informationen über den aktuellen Zustand eines Termines zu einem oder mehreren
	/// Player übermitteln.
	/// </summary>
	public class TLMapReplace
	{
		/// <summary>
		/// Immutable once built; VEvent must not be null, since TLID and MOID read it.
		/// </summary>
		public TLMapReplace(long cmdID, TLVEvent vevent, TerminlandCmd cmd, TerminlandTerminStatus zielStatus)
		{
			CmdID = cmdID;
			VEvent = vevent;
			Cmd = cmd;
			ZielStatus = zielStatus;
		}

		public string TLID
		{
			get
			{
				return VEvent.Target;
			}
		}

		/// <summary>
		/// Source must be digits: "42" gives 42, an empty value gives 0, and other text throws
		/// FormatException.
		/// </summary>
		public int MOID
		{
			get
			{
				int moid = 0;

				if (!string.IsNullOrEmpty(VEvent.Source))
				{
					moid = int.Parse(VEvent.Source);
				}

				return moid;
			}
		}

		public long CmdID { get; private set; }

		public TLVEvent VEvent { get; private set; }

		public TerminlandCmd Cmd { get; private set; }

		public TerminlandTerminStatus ZielStatus { get; private set; }
	}
}
