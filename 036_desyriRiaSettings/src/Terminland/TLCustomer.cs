namespace de.syriRia.Settings.Terminland
{
	/// <summary>
	/// Kunde
	/// </summary>
	public class TLCustomer
	{
		/// <summary>
		/// All fields are plain strings and unchecked; null fields are omitted from the XML.
		/// </summary>
		private string mTitle;
		private string mFirstName;
		private string mLastName;
		/// <summary>
		/// Birth date as a DD.MM.YYYY string, unlike the YYYY-MM-DD day lists.
		/// </summary>
		private string mDateOfBirth;
		private string mAddress;
		private string mPostalCode;
		private string mCity;
		private string mPhone;
		private string mEmail;

		/// <summary>
		/// Anrede
		/// (Herr, Frau)
		/// </summary>
		public string Title
		{
			get { return mTitle; }
			set { mTitle = value; }
		}

		/// <summary>
		/// Vorname
		/// </summary>
		public string FirstName
		{
			get { return mFirstName; }
			set { mFirstName = value; }
		}

		/// <summary>
		/// Nachname
		/// </summary>
		public string LastName
		{
			get { return mLastName; }
			set { mLastName = value; }
		}

		/// <summary>
		/// Geburtsdatum
		/// Format: DD.MM.YYYY
		/// </summary>
		public string DateOfBirth
		{
			get { return mDateOfBirth; }
			set { mDateOfBirth = value; }
		}
		/// <summary>
		/// Strasse und Hausnummer
		/// </summary>
		public string Address
		{
			get { return mAddress; }
			set { mAddress = value; }
		}

		/// <summary>
		/// Postleitzahl
		/// </summary>
		public string PostalCode
		{
			get { return mPostalCode; }
			set { mPostalCode = value; }
		}

		/// <summary>
		/// Stadt
		/// </summary>
		public string City
		{
			get { return mCity; }
			set { mCity = value; }
		}

		/// <summary>
		/// Telefonnummer
		/// </summary>
		public string Phone
		{
			get { return mPhone; }
			set { mPhone = value; }
		}

		/// <summary>
		/// Email Addresse
		/// </summary>
		public string Email
		{
			get { return mEmail; }
			set { mEmail = value; }
		}
	}
}
