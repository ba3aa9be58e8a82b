/*
 * Persists a dialog's position, size and window state as ViomediPanelSettings.xml in the given
 * directory. A null or empty dir resolves to the current directory. Save overwrites the file and
 * ignores any error. LoadOrDefault returns null, not a default object, when the file is missing or
 * cannot be deserialized, so callers must supply defaults themselves.
 */
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace de.syriRia.Settings.Viomedi
{
	public class ViomediPanelDialogSettings
	{   
		public double Top;
		public double Left;
		public double Height = 600;
		public double Width = 1200;
		public WindowState WindowState;
        
        public ViomediPanelDialogSettings()
		{
		}

		private static string GetFileName(string dir)
		{
			const string filename = "ViomediPanelSettings.xml";
			if (string.IsNullOrEmpty(dir))
				return filename;

			return Path.Combine(dir, filename);
		}

		public void Save(string dir)
		{
			try
			{
				var serializer = new XmlSerializer(typeof(ViomediPanelDialogSettings));
				using (Stream stream = new FileStream(GetFileName(dir), FileMode.Create))
				{
					serializer.Serialize(stream, this);
				}
			}
			catch
			{
			}
		}

		public static ViomediPanelDialogSettings LoadOrDefault(string dir)
		{
			ViomediPanelDialogSettings result = null;
			try
			{
				var serializer = new XmlSerializer(typeof(ViomediPanelDialogSettings));
				var filePath = GetFileName(dir);

				if (File.Exists(filePath))
				{
					using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
					{
						result = (ViomediPanelDialogSettings)serializer.Deserialize(stream);
					}
				}
			}
			catch
			{
			}
			return result;
		}
	}
}
