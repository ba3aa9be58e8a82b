using System;
using System.IO;

namespace de.syriRia.Common.Cache
{
    /// <summary>
    /// Wann Einträge aus dem Speicher verfallen.
    /// </summary>
    public enum ExpirationModeConstant
    {
        None,
        Time,
        Amount
    }

    /// <summary>
    /// Eintrag, der sich selbst in einen Datenstrom schreibt und daraus liest.
    /// </summary>
    public interface ISerializableCacheItem
    {
        void Serialize(Stream stream);
        void Deserialize(Stream stream);
    }

    /// <summary>
    /// Schnittstelle eines Caches mit Schlüssel.
    /// </summary>
    public interface ICache<TKey, T>
    {
        event EventHandler<EventArgs<TKey>> ItemRemoved;
        event EventHandler<EventArgs<TKey>> ItemAdded;
        event EventHandler<EventArgs<TKey>> ItemAfterSet;
        event EventHandler<EventArgs<TKey>> ItemBeforeSet;
        event EventHandler ListCleared;

        void Set(TKey key, T item);
        void Add(TKey key, T item);
        T Get(TKey key);
        void Remove(TKey key);
        void Clear();
        bool Contains(TKey key);
        long Count { get; }
    }

    /// <summary>
    /// Cache mit einer Datei für große Daten: ReserveBytes legt am Ende der Datei einen Block an
    /// (die ersten 4 Bytes tragen seine Größe), WriteBytes füllt ihn. Die Einträge selbst hält er
    /// wie <see cref="MemoryCache{TKey,T}"/>.
    /// </summary>
    public class CacheEx<TKey, T> : MemoryCache<TKey, T> where T : class
    {
        private readonly FileStream mFile;
        private readonly object mFileLock = new object();

        public CacheEx(string path)
        {
            mFile = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
        }

        public ExpirationModeConstant MemoryExpirationMode { get; set; }

        /// <summary>
        /// Menge (Bytes) bzw. Zeit (ms), ab der Einträge im Speicher verfallen.
        /// </summary>
        public long MemoryExpirationAmount { get; set; }

        /// <summary>
        /// Reserviert size Bytes (nach 4 Bytes Größenangabe) und gibt den Beginn des Blocks zurück.
        /// </summary>
        public long ReserveBytes(int size)
        {
            lock (mFileLock)
            {
                long start = mFile.Length;
                mFile.SetLength(start + 4 + size);
                mFile.Position = start;
                mFile.Write(BitConverter.GetBytes(size), 0, 4);
                return start;
            }
        }

        public void WriteBytes(long position, byte[] buffer, int offset, int count)
        {
            lock (mFileLock)
            {
                mFile.Position = position;
                mFile.Write(buffer, offset, count);
            }
        }
    }
}
