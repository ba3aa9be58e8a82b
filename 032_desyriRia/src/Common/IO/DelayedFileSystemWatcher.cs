/*
 * Debounces LastWrite notifications. Each change to a matching file restarts a one-shot 250 ms
 * timer kept per full path, and Changed fires only once a path sees no further change for that
 * long. Start must run before events arrive.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;


namespace de.syriRia.Common.IO{
	/// <summary>
	/// Raises Changed once a watched file has not been written for a short delay.
	/// </summary>
	public class DelayedFileSystemWatcher
	{
		private FileSystemWatcher mFileSystemWatcher;
		private int mDelay = 250; // miliseconds

		public event EventHandler<EventArgs<string>> Changed;

		private Dictionary<string, Timer> mFilenames = new Dictionary<string, Timer>();

		public DelayedFileSystemWatcher()
		{
		}

		public void Start(bool subDirs, string path, string filter)
		{

			mFileSystemWatcher = new FileSystemWatcher();

			mFileSystemWatcher.Changed += new FileSystemEventHandler(mFileSystemWatcher_Changed);

			mFileSystemWatcher.Filter = filter;
			mFileSystemWatcher.IncludeSubdirectories = subDirs;
			mFileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
			mFileSystemWatcher.Path = path;
			mFileSystemWatcher.EnableRaisingEvents = true;
		}

		private void mFileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
		{
			// Locked because watcher callbacks and timer ticks run on thread-pool threads.
			lock(mFilenames)
			{
				if (!mFilenames.ContainsKey(e.FullPath))
				{
					mFilenames.Add(e.FullPath, new Timer(new TimerCallback(Tick), e.FullPath, Timeout.Infinite, Timeout.Infinite));
				}

				// Example: writes at 0, 100 and 200 ms push the tick to 450 ms, giving one event.
				mFilenames[e.FullPath].Change(mDelay, Timeout.Infinite);
			}
		}

		private void Tick(object state)
		{
			string filename = (string)state;
			lock(mFilenames)
			{
				mFilenames.Remove(filename);
			}

			this.OnChanged(new EventArgs<string>(filename));
		}

		protected virtual void OnChanged(EventArgs<string> e)
		{
			if(Changed != null)
			{
				Changed(this, e);
			}
		}
	}
}
