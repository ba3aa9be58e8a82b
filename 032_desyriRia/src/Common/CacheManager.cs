#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using de.syriRia.Diagnostics;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Central admninistrative class for caching.
    /// </summary>
    /// <remarks>
    /// Manages the cache data on disk but also the garbage colleting process of the cache
    /// by the background process with the name 'whiper'.
    /// </remarks>
    public class CacheManager
    {
        #region Properties

        private static CacheManager mManager = null;
        private static Timer mWhipeTimer = null;
        private string mCachePath = null;
        private CacheSettings mSettings = null;

        private static CacheManager Manager
        {
            get
            {
                if (mManager == null)
                {
                    // Every static member except Init, Enabled and the whiper methods throws until
                    // Init has run.
                    throw new Exception(ResourceManager.GetResourceString("strCacheManagerNotInitialized"));
                }
                return mManager;
            }
        }

        /// <summary>
        /// Initialisiert den Cache-Manager.
        /// </summary>
        /// <param name="settings"></param>
        public static void Init(CacheSettings settings)
        {
            // Only the first call has an effect; later settings are ignored. The check is not
            // synchronized.
            if (mManager == null)
            {
                mManager = new CacheManager(settings);
                StartWhiper();
            }
        }


        /// <summary>
        /// Cleanup starts above 512 MB and deletes down to 256 MB, so it does not run again right
        /// after one file is added.
        /// </summary>
        private static int HighwaterMarkMB = 512;
        private static int LowwaterMarkMB = 256;
        private static TimeSpan InitalDelay = new TimeSpan(0, 0, 10);
        private static TimeSpan Period = new TimeSpan(1, 0, 0);

        /// <summary>
        /// Starts the whiper
        /// </summary>
        public static void StartWhiper()
        {
            if (mWhipeTimer == null)
            {
                // A period of -1 ms makes this a one-shot timer; the callback re-arms itself for
                // Period, so runs never overlap.
                mWhipeTimer = new Timer(WhiperCallback, null, InitalDelay, new TimeSpan(-1));

                // Stops the timer on process exit so that no callback runs while shutting down.
                AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
            }
        }

        /// <summary>
        /// Stoppt den WhiperThread.
        /// </summary>
        public static void StopWhiper()
        {
            if (mWhipeTimer != null)
            {
                AppDomain.CurrentDomain.ProcessExit -= CurrentDomain_ProcessExit;
                mWhipeTimer.Dispose();
                mWhipeTimer = null;
            }
        }

        private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            try
            {
                StopWhiper();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pauses 500 ms after each deletion to limit disk load during cleanup.
        /// </summary>
        private static int SleepTime = 500;

        /// <summary>
        /// Gibt an, ob der Cache√ºberhaupt aktiviert ist.
        /// </summary>
        public static bool Enabled
        {
            get { return mManager != null; }
        }

        /// <summary>
        /// Gibt die Einstellung des Cache-Managers an.
        /// </summary>
        public static CacheSettings Settings
        {
            get { return Manager.mSettings; }
        }

        #endregion

        #region Methods

        #region Common

        /// <summary>
        /// Gibt den Pfad f√ºr die gespeicherten Daten zur√ºck.
        /// </summary>
        /// <param name="info">Die ausschla√ggebenden Informationen.</param>
        /// <param name="ext">Die Dateiendung der gew√ºnschte Datei.</param>
        /// <returns>Der erstellte Pfad.</returns>
        public static string GetPath(CacheInfo info, string ext)
        {
            return Manager.GetItemPath(info, ext);
        }

        /// <summary>
        /// Gibt den vollst√§ndigen Pfad f¸r die Cache-Daten zur¸ck oder null, wenn nicht verf¸gbar.
        /// </summary>
        /// <param name="key">Der Schl¸ssel.</param>
        /// <param name="type">Der Typ (z.B. <see cref="DataTypeConstants.Document"/>.</param>
        public static string FindPath(int key, DataTypeConstants type)
        {
            return Manager.FindItemPath(key, type);
        }

        /// <summary>
        /// Pr√ºft, ob der Cache Daten mit den spezifizierten Werten enth√§lt.
        /// </summary>
        /// <param name="key">Der Schl√ºssel.</param>
        /// <param name="type">Der Typ (z.B. <see cref="DataTypeConstants.Document"/>.</param>
        /// <param name="ext">Die ermittelte Dateierweiterung.</param>
        /// <returns><c>true</c>, wenn die Daten im Cache sind.</returns>
        public static bool Contains(int key, DataTypeConstants type, out string ext)
        {
            ext = null;
            var path = FindPath(key, type);
            if (null != path)
            {
                // Returns the extension without the dot, or null if the file has none, for example
                // "123_Image.jpg" gives "jpg".
                ext = Path.GetExtension(path);
                if (string.IsNullOrEmpty(ext))
                {
                    ext = null;
                }
                else
                {
                    ext = ext.Substring(1);
                }
            }
            return null != path;
        }

        private static bool Contains(string path)
        {
            bool contains = false;
            if (File.Exists(path))
            {
                //im Cache vorhanden
                File.SetLastAccessTime(path, DateTime.Now);
                contains = true;
            }
            return contains;
        }

        /// <summary>
        /// Pr√ºft ob der Cache f√ºr einen Typ zust√§ndig ist.
        /// </summary>
        /// <param name="type">Der Typ.</param>
        /// <returns><c>true</c>, wenn der Cache zust√§ndig ist.</returns>
        public static bool Manages(DataTypeConstants type)
        {
            return Manager.CacheTypes.ContainsKey(type);
        }

        /// <summary>
        /// √úbernimmt diese Daten in den Cache.
        /// </summary>
        /// <param name="data">Die zu √ºbernehmenden Daten.</param>
        public static void Store(BulkData data)
        {
            string path = null;
            FileStream outStream = null;

            path = Manager.PrepareStore(data);

            if (path != null)
            {
                try
                {
                    // Only creates or truncates an empty file; no data is written.
                    outStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None, 1048576);
                }
                catch
                {
                }
                finally
                {
                    if (outStream != null)
                    {
                        outStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// √úbernimmt diese Daten in den Cache.
        /// </summary>
        /// <param name="data">Die zu √ºbernehmenden Daten.</param>
        /// <param name="length">Die zu √ºbernehmende L√§nge.</param>
        public static void Store(BulkData data, int length)
        {
            string path = null;
            FileStream outStream = null;

            path = Manager.PrepareStore(data);

            if (path != null)
            {
                try
                {
                    outStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None, 1048576);
                    // Write errors are swallowed; a partially written file is deleted.
                    data.ForwardAll(outStream);
                }
                catch
                {
                    // A partially written file is removed so that it is not served later.
                    try
                    {
                        if (outStream != null)
                        {
                            outStream.Close();
                        }
                    }
                    catch
                    {
                    }
                    outStream = null;
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    if (outStream != null)
                    {
                        outStream.Close();
                    }
                }
            }
        }

        #endregion

        #region Nonstatic

        private CacheManager(CacheSettings settings)
        {
            if (settings == null)
            {
                mSettings = Utility.LoadSettings<CacheSettings>();
            }
            else
            {
                mSettings = settings;
            }

            foreach (string typestr in this.mSettings.CacheTypes)
            {
                // Enum.Parse throws for an unknown type name, so a bad settings entry makes the
                // construction fail.
                this.CacheTypes.Add((DataTypeConstants)Enum.Parse(typeof(DataTypeConstants), typestr, true), true);
            }
        }

        private string CachePath
        {
            get
            {
                if (mSettings != null)
                {
                    return mSettings.Path;
                }
                return null;
            }
            // The setter writes mCachePath, but the getter reads only mSettings.Path.
            set { mCachePath = value; }
        }


        private Dictionary<DataTypeConstants, bool> mCacheTypes = new Dictionary<DataTypeConstants, bool>();

        private Dictionary<DataTypeConstants, bool> CacheTypes
        {
            get { return mCacheTypes; }
        }

        private string GetItemPath(CacheInfo info, string ext)
        {
            string path = null;
            if (info != null)
            {
                if (string.IsNullOrEmpty(ext))
                {
                    // The name is "<Id>_<Type>" with an optional ".<ext>", for example
                    // "42_Document.pdf".
                    path = Path.Combine(CachePath, info.Id.ToString() + "_" + info.Type.ToString());
                }
                else
                {
                    path = Path.Combine(CachePath, info.Id.ToString() + "_" + info.Type.ToString() + "." + ext);
                }
            }
            return path;
        }

        private string FindItemPath(int key, DataTypeConstants type)
        {
            // The pattern "<key>_<Type>.*" requires a dot, so files stored without an extension
            // are not found; if there are several matches, the first one wins.
            string search = (key.ToString() + "_" + type.ToString() + ".*");
            var dir = new DirectoryInfo(CachePath);
            if (dir.Exists)
            {
                FileInfo[] infos = dir.GetFiles(search);
                if (infos.Length > 0)
                {
                    return infos[0].FullName;
                }
                return null;
            }
            return null;
        }

        private string PrepareStore(BulkData data)
        {
            CacheInfo info = null;
            string path = null;
            if (data != null)
            {
                info = data.CacheInfo;
                path = GetItemPath(info, data.FileExtension);

                // Throws if info is null, because path is then null.
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
            }
            return path;
        }

        /// <summary>
        /// L√∂scht so lange Dateien bis die Gesamtgr√∂√üe kleiner als markMB ist.
        /// </summary>
        /// <param name="sortedFiles">Die nach Zugriffszeit sortierten Dateien.</param>
        /// <param name="markMB">Max. Verzeichnisgr√∂√üe in MByte.</param>
        /// <param name="totalSizeKB">Gesamtgr√∂√üe der Dateien in KByte.</param>
        private static bool DeleteUntil(SortedList<string, FileInfo> sortedFiles, int markMB, ref long totalSizeKB)
        {
            bool Success = false;

            // Integer division in MB: 256.9 MB counts as 256 and stops the loop at a mark of 256.
            // If every file is failing or the list is empty, Keys[0] throws.
            while ((totalSizeKB / 1024) > markMB)
            {
                Success = true;
                string currentKey = sortedFiles.Keys[0];
                FileInfo BeforeInfo = sortedFiles[currentKey];
                var CurrentInfo = new FileInfo(BeforeInfo.FullName);

                // A file accessed since the scan is skipped and removed from the list, not
                // deleted; its size is recalculated.
                if (CurrentInfo.LastAccessTime != BeforeInfo.LastAccessTime)
                {
                    //Datei wurde neu angefordert
                    sortedFiles.Remove(currentKey);
                    totalSizeKB -= (BeforeInfo.Length / 1024);
                    if (CurrentInfo.Exists)
                    {
                        totalSizeKB += (CurrentInfo.Length / 1024);
                    }
                }
                else if (Utility.RepeatingFileDelete(CurrentInfo.FullName, 3, 100) >= 0)
                {
                    Trace.WriteLine("Delete " + CurrentInfo.FullName);
                    sortedFiles.Remove(currentKey);
                    totalSizeKB -= (CurrentInfo.Length / 1024);
                    if (SleepTime > 0)
                    {
                        System.Threading.Thread.Sleep(SleepTime);
                    }
                }
                else
                {
                    // The file could not be deleted; it is skipped in this run.
                    sortedFiles.Remove(currentKey);
                    totalSizeKB -= (BeforeInfo.Length / 1024);
                }
            }
            return Success;
        }

        private static void WhiperCallback(object state)
        {
            try
            {
                bool Success = false;
                var dirFiles = new SortedList<string, FileInfo>();
                long totalSizeKB = 0;
                var dirInfo = new DirectoryInfo(Manager.CachePath);
                if (dirInfo.Exists)
                {
                    FileInfo[] files = dirInfo.GetFiles();
                    foreach (FileInfo info in files)
                    {
                        totalSizeKB += (info.Length / 1024);
                        // The key starts with the access time in yyyyMMddHHmmss, so the oldest
                        // file sorts first; the name suffix keeps keys with equal times unique.
                        dirFiles.Add(info.LastAccessTime.ToString("yyyyMMddHHmmss") + "-" + info.Name, info);
                    }
                    // Deletion starts only above the high-water mark, for example at 600 MB, and
                    // deletes down to 256 MB.
                    if ((totalSizeKB / 1024) > HighwaterMarkMB)
                    {
                        Success |= DeleteUntil(dirFiles, LowwaterMarkMB, ref totalSizeKB);
                    }
                }
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
            }
            finally
            {
                // Always re-arms the timer, even after an error, unless StopWhiper has
                // already stopped it.
                var timer = mWhipeTimer;
                if (timer != null)
                {
                    try
                    {
                        timer.Change(Period, new TimeSpan(-1));
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
