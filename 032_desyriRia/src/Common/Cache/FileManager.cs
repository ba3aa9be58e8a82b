/*
 * Writes a BulkData's content to a file under the temp folder and records that file's
 * RawFileProvider in the data. Store first calls PrepareStore. PrepareStore reuses the
 * RawFileProvider already in data.Extension when it has a path, truncating that file. Otherwise it
 * has CreateTempPath build a new, not yet existing random file name. Either way it creates the
 * target directory. Store then writes part 1 of the data into the file, sets Extension to the
 * provider and clears HashCode. Manages reports whether the data carries a non-empty file
 * extension.
 */
using System;
using de.syriRia.Common.Interfaces;
using System.IO;

namespace de.syriRia.Common.Cache
{
	public class FileManager 
    {
        /// <summary>
        /// One shared generator for all callers, seeded from the current millisecond.
        /// </summary>
        private static Random mRandom = new Random(DateTime.Now.Millisecond);

        public static Boolean Manages(BulkData data)
        {
            if (String.IsNullOrEmpty(data.FileExtension)==false)
                return true;

            return false;
        }

        /// <returns>Pfad zum Wurzelverzeichnis</returns>
        static public String GetRootPath()
        {
            return Utility.GetTempFolderPath();
        }

        static private RawFileProvider CreateTempPath(BulkData data)
        {
            RawFileProvider rawFileProvider = data.Extension as RawFileProvider;
            String tempPath = GetRootPath();

            String path;

            // Dateiname erzeugen
            do
            {
                // The name is "md" plus a random number from 0 to 999998 (Next excludes its upper
                // bound), e.g. md4711, or md4711.dcm with an extension; the loop draws again while
                // that file exists.
                path = Path.Combine(tempPath, "md" + mRandom.Next(0, 999999).ToString());

                if (!string.IsNullOrEmpty(data.FileExtension))
                    path += "." + data.FileExtension;

            } while (File.Exists(path));

            // Liefere eine neue IBulkDataRawFileProvider-Implementation

            return new RawFileProvider(path);

        }

        static private RawFileProvider PrepareStore(BulkData data)
        {
            RawFileProvider rawFileProvider = data.Extension as RawFileProvider;

            String dir;

            if (rawFileProvider == null)
                rawFileProvider = CreateTempPath(data);

            else if (rawFileProvider.Path == null)
            {
                // IBulkDataRawFileProvider ohne Inhalt

                rawFileProvider = CreateTempPath(data);
            }
            else
            {
                FileStream os = new FileStream(rawFileProvider.Path, FileMode.Create, FileAccess.Write, FileShare.None, 65536);
                os.Close(); // löscht alten Inhalt
            }

            // Ziel-Ordner anlegen
            dir = Path.GetDirectoryName(rawFileProvider.Path);

            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            return rawFileProvider;

        }

        static public void Store(BulkData data, string path)
		{
			FileStream file = null;

            IBulkDataRawFileProvider storeProvider = PrepareStore(data);

			try
			{
                if (storeProvider != null)
                {

                    file = new FileStream(storeProvider.Path, FileMode.Create, FileAccess.Write, FileShare.None, 65536);

                    // Daten in Datei schreiben...
                    data.SavePart(file, 1);

                    // Pfad zum Verzeichnis merken (in den Beitrag schreiben)

                    data.HashCode = null;
                    // Extension is only replaced after SavePart returns, so if writing throws the
                    // data keeps its earlier provider.
                    data.Extension = storeProvider;
                }
				
			}
			catch 
			{
				throw;
			}
			finally
			{
				// The stream is closed in finally whether or not SavePart throws; the catch block
				// only rethrows.
				if (file != null)
					file.Close();
			}
		}

	}
}
