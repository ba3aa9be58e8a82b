using System;
using System.IO;

namespace de.syriRia.Common
{
	/// <summary>
	/// Löscht eine Datei im Destruktor automatisch
	/// </summary>
	public sealed class AutoDeleteFile : IDisposable
	{
		#region private data
		private string mFullname;
		#endregion

		/// <summary>
		/// Initialisiert eine neue Instanz der AutoDeleteFile-Klasse.
		/// </summary>
		/// <param name="fullname">Dateiname</param>
		public AutoDeleteFile(string fullname)
		{
			mFullname = fullname;
		}

		/// <summary>
		/// Löscht die Datei.
		/// </summary>
		~AutoDeleteFile() { Dispose(); }

		#region IDisposable Members
		/// <summary>
		/// Löscht die Datei sofort.
		/// </summary>
		public void Dispose()
		{
			// The file is deleted only if it exists, and the delete is retried.
			if (File.Exists(mFullname))
			{
				Utility.RepeatingFileDelete(mFullname, 10, 100);
			}
			// Stops the finalizer from running the deletion a second time after an explicit
			// Dispose.
			GC.SuppressFinalize(this);
		}
		#endregion

		/// <summary>
		/// Dateiname und Pfad.
		/// </summary>
		public string Fullname
		{
			get { return mFullname; }
		}
	}
}
