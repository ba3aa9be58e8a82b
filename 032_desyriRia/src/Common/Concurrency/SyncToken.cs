using System;
using System.IO;
using System.Threading;

namespace de.syriRia.Common.Concurrency
{
    /// <summary>
    /// Sperre auf eine Datei über Prozessgrenzen hinweg: eine exklusiv geöffnete Sperrdatei neben
    /// der Datei, die beim Freigeben gelöscht wird.
    /// </summary>
    public sealed class SyncToken : IDisposable
    {
        private const int Attempts = 100;
        private const int Delay = 100;

        private FileStream mLockFile;

        private SyncToken(FileStream lockFile)
        {
            mLockFile = lockFile;
        }

        /// <summary>
        /// Wartet bis zu 10 s auf die Sperre; gibt null zurück, wenn sie nicht zu bekommen ist.
        /// </summary>
        public static SyncToken Acquire(string path)
        {
            string lockPath = path + ".lock";
            for (int i = 0; i < Attempts; i++)
            {
                try
                {
                    return new SyncToken(new FileStream(lockPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None, 1, FileOptions.DeleteOnClose));
                }
                catch (IOException)
                {
                    Thread.Sleep(Delay);
                }
            }
            return null;
        }

        public void Dispose()
        {
            if (mLockFile != null)
            {
                mLockFile.Dispose();
                mLockFile = null;
            }
        }
    }
}
