/*
 * Implements ISerializableCacheItem with explicit Serialize and Deserialize methods that do
 * nothing, reading and writing no bytes of the stream.
 */
using System.IO;

namespace de.syriRia.Common.Cache
{
    public class DummyCacheItem : ISerializableCacheItem
    {
        #region ISerializableCacheItem Members

        void ISerializableCacheItem.Serialize(Stream stream)
        {
        }



        void ISerializableCacheItem.Deserialize(Stream stream)
        {
        }

        #endregion
    }
}
