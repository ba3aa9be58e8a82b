namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Kalender
	/// </summary>
	public class TLCalendar
	{
		/// <summary>
		/// Source is the local ID, Target the portal's ID for the same calendar.
		/// </summary>
		private string mSource;
		private string mTarget;
		private string mTitle;

		/// <summary>
		/// ID im Quellsystem
		/// </summary>
		public string Source
		{
			get { return mSource; }
			set { mSource = value; }
		}

		/// <summary>
		/// ID im Zielsystem
		/// </summary>
		public string Target
		{
			get { return mTarget; }
			set { mTarget = value; }
		}

		/// <summary>
		/// Name des Kalenders
		/// </summary>
		public string Title
		{
			get { return mTitle; }
			set { mTitle = value; }
		}
	}
}
