/*
 * Supplies the verbose log sinks and a stopwatch sample store. FileVerboseLog writes each line to
 * a dated text file and moves to an indexed file once the current one would exceed its size limit.
 * It trims the folder on a thread-pool thread when matching files grow past the folder limit, and
 * a semaphore serialises writes against Dispose. TraceVerboseLog forwards lines to
 * System.Diagnostics.Trace, DefaultVerboseLog discards them, and StopwatchData reports the mean
 * and spread of recorded intervals.
 */
namespace de.syriRia.Diagnostics
{
	using System;
	using System.IO;
	using System.Threading;
	using System.Collections.Generic;

	public class DefaultVerboseLog : VerboseLog
	{
		/// <summary>
		/// Accepts and drops the message, so a category bound to this log produces no output.
		/// </summary>
		public override void WriteLine(string msg)
		{
		}
	}

	public class FileVerboseLog : StreamVerboseLog
	{
		private string mFolder;
		private string mOrigRelativePath;

		private string mPrefix = "Log";
		private string mFilePrefix = "mdLog";
		private int mMaxSizeKBytes;
		private int mMaxFolderSizeKBytes;
		private string mLastFileName;
        private bool mIsDisposed = false;

        /// <summary>
        /// Percentage below the folder limit that trimming aims for: deleting stops once about 70
        /// percent of MaxFolderSizeKBytes would remain.
        /// </summary>
        private readonly int rDeleteMargin = 30;

		public FileVerboseLog()
			:
			this("", true)
		{
		}

        public FileVerboseLog(string relPath)
			:
			this(relPath, true)
		{
		}

		public FileVerboseLog(string relPath, bool autoFlush)
			:
			this(relPath, 1024, 10240, autoFlush)
		{
		}

        public FileVerboseLog(string relPath, int maxFileSizeKBytes, int maxFolderSizeKBytes)
			:
			this(relPath, maxFileSizeKBytes, maxFolderSizeKBytes, true)
		{
		}

        /// <summary>
        /// Index of the first file of the current day that may still have room; it only grows
        /// within a day, so files found full are not probed again.
        /// </summary>
        private int     mFullLogsLastDate = 0;
        private bool    mAutoFlush = true;
        private DateTime mLastDate = DateTime.MinValue;

        private object  mSync = new object();

        /// <summary>
        /// Binary semaphore shared by WriteLine and Dispose so the writer is not replaced while a
        /// line is being written.
        /// </summary>
        private Semaphore mWriterLock = new Semaphore(1, 1);

        /// <summary>
        /// Sizes are in kilobytes of 1024 bytes; the shorter constructors default to 1024 KB per
        /// file, 10240 KB per folder and auto-flush on.
        /// </summary>
        public FileVerboseLog(string relPath, int maxFileSizeKBytes, int maxFolderSizeKBytes, bool autoFlush)
		{
			mAutoFlush = autoFlush;
			mOrigRelativePath = relPath == null ? "" : relPath;
			mFolder = "";
			mMaxSizeKBytes = maxFileSizeKBytes;
            mMaxFolderSizeKBytes = maxFolderSizeKBytes;
		}

		public string Prefix
		{
			get { return mPrefix; }
			set { mPrefix = value; }
		}

		public string FilePrefix
		{
			get { return mFilePrefix; }
			set { mFilePrefix = value; }
		}

		private string LastFileName
		{
			get { return mLastFileName; }
			set { mLastFileName = value; }
		}

		public string OrigRelativePath
		{
			get { return mOrigRelativePath; }
		}

		public string Folder
		{
			get 
			{
                // Resolved lazily, and again whenever the cached directory no longer exists, from
                // CommonApplicationData combined with Prefix and the original relative path.
                if (string.IsNullOrEmpty(mFolder) || !Directory.Exists(mFolder))
                {
					mFolder = de.syriRia.Common.Utility.GetFolderPath(
                        Environment.SpecialFolder.CommonApplicationData,
						Path.Combine(Prefix, mOrigRelativePath), false);
                }

                return mFolder;
			}
		}

        public int MaxSizeKBytes
        {
            get { return mMaxSizeKBytes; }
        }

        public int MaxFolderSizeKBytes
        {
            get { return mMaxFolderSizeKBytes; }
        }

        public bool AutoFlush
        {
            get { return mAutoFlush; }
        }

		/// <summary>
		/// Probes GenFileName from the remembered index until a file is missing or stays below the
		/// limit with the message added; e.g. at 1024 KB an index-0 file of 1048500 bytes plus a
		/// 100-character message gives 1048600, not below 1048576, so the "_1" file is tried next.
		/// </summary>
		protected virtual string GenCorrectFileName(int messageSize)
		{
			string res = null;

            lock (mSync)
            {
                // A new calendar day restarts numbering at index 0.
                if (mLastDate != DateTime.Now.Date)
                {
                    mFullLogsLastDate = 0;
                    mLastDate = DateTime.Now.Date;
                }

                do
                {
                    res = GenFileName(mLastDate, mFullLogsLastDate);
			        FileInfo inf = new FileInfo(res);

			        if (!inf.Exists)
			        {
				        break;
			        }
			        else if ((inf.Length + messageSize) < mMaxSizeKBytes * 1024)
			        {
				        break;
			        }

			        mFullLogsLastDate++;
		        }
                while (true);
            }

			return res;
		}

		protected virtual string GenCorrectFileName()
		{
			return GenCorrectFileName(128);
		}

		protected virtual string GenFileName(DateTime date, int index)
		{
			// Name is FilePrefix, year, two-digit month, two-digit day, an "_index" suffix for a
			// nonzero index, then ".txt", inside Folder.
			return Path.Combine(Folder, string.Format("{4}{0}{1}{2}{3}.txt", date.Year, date.Month.ToString().PadLeft(2, '0'), date.Day.ToString().PadLeft(2, '0'), index == 0 ? "" : "_" + index.ToString(), mFilePrefix));
		}

        public override void Dispose()
        {
            // Set before taking the lock so WriteLine, which checks it first, stops starting new
            // writes.
            this.mIsDisposed = true;

            try
            {
                base.Dispose();

                // Waits at most one second; if the lock stays held the writer is left alone and
                // only the semaphore is closed in finally.
                if (mWriterLock != null && mWriterLock.WaitOne(1000, false))
                {
                    try
                    {
                        this.Writer = null;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        mWriterLock.Release();
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (mWriterLock != null)
                {
                    mWriterLock.Close();
                    mWriterLock = null;
                }
            }
        }

        private void DeleteWorker(object obj)
        {
            if (!String.IsNullOrEmpty(mFolder) && Directory.Exists(mFolder))
            {
                // Bytes still to remove; files are deleted in the order FilesDateComparer gives
                // until this drops to zero or the list ends.
                long remForDelete = (long)obj;
                DirectoryInfo info = new DirectoryInfo(mFolder);
                FileInfo[] files = info.GetFiles(this.mFilePrefix + "*.txt");

                Array.Sort(files, new de.syriRia.Common.FilesDateComparer());

                for (int i = 0; i < files.Length && remForDelete > 0; i++)
                {
                    try
                    {
                        // Only deletions reported as non-negative count toward the bytes freed;
                        // failing deletes are skipped.
                        if (de.syriRia.Common.Utility.RepeatingFileDelete(files[i].FullName, 10, 100) >= 0)
                        {
                            remForDelete -= files[i].Length;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void CheckFolderSize()
        {
            long total = 0;

            if (!String.IsNullOrEmpty(mFolder) && Directory.Exists(mFolder))
            {
                DirectoryInfo info = new DirectoryInfo(mFolder);
                FileInfo[] files = info.GetFiles(this.mFilePrefix + "*.txt");

                foreach (FileInfo inf in files)
                {
                    if (File.Exists(inf.FullName))
                    {
                        total += inf.Length;
                    }
                }

                if (total > mMaxFolderSizeKBytes * 1024)
                {
                    // E.g. a 10240 KB limit (10485760 bytes) with 11534336 bytes on disk asks to
                    // free 11534336 - 7340032 = 4194304 bytes.
                    System.Threading.ThreadPool.QueueUserWorkItem(DeleteWorker, (long)(total - (1d - rDeleteMargin/100d) * mMaxFolderSizeKBytes * 1024));
                }
            }
        }

		public override void WriteLine(string msg)
		{
            // If the lock cannot be taken within one second, the line is dropped.
            if (!this.mIsDisposed && mWriterLock.WaitOne(1000, false))
            {
                try
                {
                    string llFile = GenCorrectFileName(msg.Length);

                    // A different target file means a new day or a full file: a new appending
                    // writer is opened, an existing file first gets a 120-dash separator, and
                    // folder size is checked only on such switches.
                    if (llFile != LastFileName)
                    {
                        LastFileName = llFile;

                        bool bFlag = File.Exists(llFile);
                        Writer = new StreamWriter(llFile, true);

                        if (bFlag)
                        {
                            base.WriteLine("".PadLeft(120, '-'));
                        }

                        CheckFolderSize();
                    }

                    if (Writer != null)
                    {
                        base.WriteLine(msg);

                        if (AutoFlush)
                        {
                            Writer.Flush();
                        }
                    }
                }
                catch (Exception x)
                {
                    // Write failures go to Trace and are not rethrown.
                    System.Diagnostics.Trace.WriteLine(x.ToString());
                }
                finally
                {
                    mWriterLock.Release();
                }
            }
		}

        private void DoWrite()
        {
        }
	}

	public class TraceVerboseLog : VerboseLog
	{
		/// <summary>
		/// Shared by all instances: counts Add calls, and Dispose clears every Trace listener once
		/// it returns to zero.
		/// </summary>
		private static int Counter = 0;
		private static object SyncRoot = new object();

		private bool mShowTime = false;

		public bool ShowTime
		{
			get { return mShowTime; }
			set { mShowTime = value; }
		}

		public TraceVerboseLog(bool showTime)
		{
			ShowTime = showTime;
		}

		public void Add(System.Diagnostics.TraceListener listener)
		{
			lock (SyncRoot)
			{
				System.Diagnostics.Trace.Listeners.Add(listener);
				Counter += 1;
			}
		}

		public override void WriteLine(string msg)
		{
			System.Diagnostics.Trace.WriteLine(msg);
		}

		public override void Dispose()
		{
			lock (SyncRoot)
			{
				Counter -= 1;

				if (Counter == 0)
				{
					System.Diagnostics.Trace.Listeners.Clear();
				}
			}

			base.Dispose();
		}
	}

    /// <summary>
    /// Contains all data for managing stopwatch data.
    /// </summary>
    [Serializable]
    public sealed class StopwatchData
    {
        private List<double> mEllapsed = null;
        private List<double> Ellapsed
        {
            get
            {
                if (mEllapsed == null)
                {
                    mEllapsed = new List<double>();
                }

                return mEllapsed;
            }
        }

        public void Start(double ellapsed)
        {
            // The start time is stored negated until Stop replaces it with the interval.
            Ellapsed.Add(-ellapsed);
        }

        public void Stop(double ellapsed)
        {
            if (Ellapsed.Count > 0)
            {
                double interval = Ellapsed[Ellapsed.Count -1];
                // E.g. Start(10) stores -10 and Stop(25) turns it into 25 - 10 = 15.
                Ellapsed[Ellapsed.Count - 1] = ellapsed - (-interval);
            }
        }

        public void Clear()
        {
            Ellapsed.Clear();
        }

        public int Count
        {
            get { return Ellapsed.Count; }
        }

        /// <summary>
        /// Averages all entries, including unstopped ones; deri is the sample standard deviation
        /// over n-1, e.g. 2 and 4 give mean 3 and deri sqrt(2). With one entry deri stays 0.
        /// </summary>
        public double Mean(out double deri)
        {
            double mean = 0d;
            deri = 0d;

            if (Ellapsed.Count == 1)
            {
                mean = Ellapsed[0];
            }
            else if (Ellapsed.Count > 1)
            {
                for (int i = 0; i < Ellapsed.Count; ++i)
                {
                    mean += Ellapsed[i];
                }

                mean /= Ellapsed.Count;

                for (int i = 0; i < Ellapsed.Count; ++i)
                {
                    deri += (Ellapsed[i] - mean) * (Ellapsed[i] - mean);
                }

                deri /= (Ellapsed.Count - 1);
                deri = Math.Sqrt(deri);
            }

            return mean;
        }
    }
}
