using System.Xml.Serialization;

namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Bietet eine Array an Werten für Kalender an
	/// </summary>
	public class TLOpeningTime
	{
		/// <summary>
		/// Day lists per attribute for one calendar.
		/// </summary>
		private TLCalendar mCalendar;
		private TLAttribute_Value[] mAttribute_Value_List;

		/// <summary>
		/// Kalender der die ausgewiesenen Kalender enthält
		/// </summary>
		public TLCalendar Calendar
		{
			get { return mCalendar; }
			set { mCalendar = value; }
		}

		/// <summary>
		/// Attribute die für diesen Kalender verfügbar sind.
		/// Um schreibrechte auf den Kalender zu erhalten, müssen
		/// alle notwendigen Werte für die Attribute enthalten sein.
		/// </summary>
		[XmlElement]
		public TLAttribute_Value[] Attribute_Value
		{
			get { return mAttribute_Value_List; }
			set { mAttribute_Value_List = value; }
		}
	}
}
