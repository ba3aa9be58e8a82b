using System.Xml.Serialization;

namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Attribut mit Liste von Tagen
	/// </summary>
	public class TLAttribute_Value
	{
		private string mSource;
		private string mTarget;
		private string mTitle;
		/// <summary>
		/// Day strings must use YYYY-MM-DD; they are not checked here.
		/// </summary>
		private string[] mDayList;

		/// <summary>
		/// ID des Attributes im Quellsystem
		/// </summary>
		public string Source
		{
			get { return mSource; }
			set { mSource = value; }
		}

		/// <summary>
		/// ID des Attributes im Zielsystem
		/// </summary>
		public string Target
		{
			get { return mTarget; }
			set { mTarget = value; }
		}

		/// <summary>
		/// Name des Attributes
		/// </summary>
		public string Title
		{
			get { return mTitle; }
			set { mTitle = value; }
		}

		/// <summary>
		/// Liste von Werten
		/// Format: YYYY-MM-DD
		/// </summary>
		[XmlElement]
		public string[] Day
		{
			get { return mDayList; }
			set { mDayList = value; }
		}
	}
}
