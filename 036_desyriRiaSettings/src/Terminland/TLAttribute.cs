using System.Xml.Serialization;

namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Attribut mit Liste von Werten
	/// </summary>
	public class TLAttribute
	{
		/// <summary>
		/// Repeated Value elements are written without a wrapper element because of XmlElement.
		/// </summary>
		private string mSource;
		private string mTarget;
		private string mTitle;
		/// <summary>
		/// Null array writes no Value elements at all.
		/// </summary>
		private TLValue[] mValueList;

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
		/// </summary>
		[XmlElement]
		public TLValue[] Value
		{
			get { return mValueList; }
			set { mValueList = value; }
		}
	}
}
