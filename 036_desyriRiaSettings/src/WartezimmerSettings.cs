/*
 * Stores the waiting-room view's layout and behaviour: a width and display index for each grid
 * column, window bounds and state, traffic-light thresholds, arrival and refresh options, and text
 * colours. XmlSerializer writes every public field to WartezimmerSettings.xml and reads it back.
 * When the file is absent or fails to deserialize, loading falls back to a freshly constructed
 * instance with the defaults below. Reset deletes the file, so the next load yields those
 * defaults.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace de.syriRia.Settings
{
	public class WartezimmerSettings
	{   
        /// <summary>
        /// Column indexes default to 0 through 10 in the order declared here, giving each column
        /// its own position.
        /// </summary>
        public int ColUhrzeitWidth = 136;
		public int ColUhrzeitIndex;

		public int ColAnkunftszeitWidth = 95;
		public int ColAnkunftszeitIndex = 1;
		
        public int ColPatientWidth = 120;
		public int ColPatientIndex = 2;

        public int ColPatientExtIdWidth = 60;
        public int ColPatientExtIdIndex = 3;

        public int ColStatusWidth = 70;
		public int ColStatusIndex = 4;

        public int ColMethodeWidth = 120;
		public int ColMethodeIndex = 5;

        public int ColUntersucherWidth = 120;
		public int ColUntersucherIndex = 6;

        public int ColRaumWidth = 170;
		public int ColRaumIndex = 7;

        public int ColWartezeitWidth = 95;
		public int ColWartezeitIndex = 8;

        public int ColNachrichtETerminalWidth = 140;
        public int ColNachrichtETerminalIndex = 9;

        public int ColNotizWidth = 70;
        public int ColNotizIndex = 10;

        public int Top;
		public int Left;
		public int Height = 600;
		public int Width = 1200;
		public int WindowState;
		public int AmpelGruenbisMinuten;
		public int AmpelGelbbisMinuten;
		public bool MultiAnkunft;
		public int MultiAnkunftBisMinuten;
		public bool DarfRaumWechseln;
		public int RefreshWartezimmerMinuten;
		[OptionalField]
		public int TextColorStandard;
		[OptionalField]
		public int CalendarTextColorVIP;
		[OptionalField]
		public int CalendarTextColorPrivat;
		[OptionalField]
		public int CalendarTextColorRisiko;
		[OptionalField]
		public int CalendarTextColorNeu;
		[OptionalField]
		public int CalendarTextColorFrei1;
		[OptionalField]
		public int CalendarTextColorFrei2;

        public WartezimmerSettings()
		{
		}

		/// <summary>
		/// A null or empty dir yields the bare file name, which resolves against the process's
		/// current directory.
		/// </summary>
		private static string GetFileName(string dir)
		{
			const string filename = "WartezimmerSettings.xml";
			if (string.IsNullOrEmpty(dir))
				return filename;

			return Path.Combine(dir, filename);
		}

		public void Save(string dir)
		{
			try
			{
				var serializer = new XmlSerializer(typeof(WartezimmerSettings));
				using (Stream stream = new FileStream(GetFileName(dir), FileMode.Create))
				{
					serializer.Serialize(stream, this);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as LoadOrDefault(""), so the file is looked up in the current directory.
		/// </summary>
		public static WartezimmerSettings LoadOrDefault()
        {
			return LoadOrDefault("");
		}

		public static WartezimmerSettings LoadOrDefault(string dir)
		{
			WartezimmerSettings result = new WartezimmerSettings();
			try
			{
				var serializer = new XmlSerializer(typeof(WartezimmerSettings));
				var filePath = GetFileName(dir);

				if (File.Exists(filePath))
				{
					using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
					{
						result = (WartezimmerSettings)serializer.Deserialize(stream);
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Errors are swallowed, and File.Delete does nothing when the file does not exist.
		/// </summary>
		public static void Reset(string dir)
		{
			try
			{
                File.Delete(GetFileName(dir));
            }
			catch
			{
			}
		}
	}
}
