#region

using System.Collections.Generic;
using System.Runtime.Serialization;
using de.syriRia.Diagnostics;

#endregion

namespace de.syriRia.Common
{
    /// <summary>
    /// Erm‰glicht die Serialisierung von <see cref="BulkData"/> ¸ber ein <see cref="NetDataContractSerializer"/>.
    /// </summary>
    public sealed class BulkDataSurrogate : ISerializationSurrogate, IBulkDataProvider
    {
        #region Properties

        /// <summary>
        /// Created lazily on first access, so a surrogate that never touches any data allocates no
        /// list.
        /// </summary>
        private List<BulkData> mBulkDatas;

        private List<BulkData> BulkDatas
        {
            get
            {
                if (mBulkDatas == null)
                {
                    // Not thread-safe; concurrent first access could create two lists and lose
                    // entries.
                    mBulkDatas = new List<BulkData>();
                }
                return mBulkDatas;
            }
        }
        #endregion


        /// <summary>
        /// F¸gt einem <see cref="SerializationInfo"/> Objekt einen Datensatz zur Serialisierung hinzu.
        /// </summary>
        /// <param name="obj">Das zu serialisierende <see cref="BulkData"/>-Objekt.</param>
        /// <param name="info">Der anzuf¸gende <see cref="SerializationInfo"/>.</param>
        /// <param name="context">Der Serialisierungskontext.</param>
        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            // A null object is only logged, and nothing is written into info.
            if (obj == null)
            {
                Verboser.WriteLineInfo("PROT", string.Format("BulkDataSurrogate - Serialize (BulkData)null"));
                return;
            }
            if (obj is BulkData)
            {
                var data = obj as BulkData;
                // The lock on SyncRoot keeps the data state from changing while its fields are
                // copied into info.
                lock (data.SyncRoot)
                {
                    Verboser.WriteLineInfo("PROT", string.Format("BulkDataSurrogate - Serialize BulkData[{0}]", data.Ordinal));
                    data.GetObjectData(info);
                }
                // Added after the lock is released; the same instance is added again each time it
                // is serialized, so duplicates are possible.
                BulkDatas.Add(data);
            }
        }

        /// <summary>
        /// Erstellt ein neues <see cref="BulkData"/>-Objekt aus einem <see cref="SerializationInfo"/>.
        /// </summary>
        /// <param name="obj">Das neu zu erstellende <see cref="BulkData"/>-Objekt.</param>
        /// <param name="info">Der <see cref="SerializationInfo"/>, aus der das neue <see cref="BulkData"/>-Objekt erstellt wird.</param>
        /// <param name="context">Der Serialisierungskontext.</param>
        /// <param name="selector">Der <see cref="ISurrogateSelector"/> f¸r diese <see cref="ISerializationSurrogate"/>.</param>
        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context,
                                    ISurrogateSelector selector)
        {
            if (obj == null)
            {
                Verboser.WriteLineInfo("PROT", string.Format("BulkDataSurrogate - Deserialize (BulkData)null"));
            }
            else if (obj is BulkData)
            {
                var data = (BulkData)obj;

                // The object is filled before it is logged, so the ordinal in the log is the
                // deserialized value.
                data.SetObjectData(info);
                Verboser.WriteLineInfo("PROT", string.Format("BulkDataSurrogate - Deserialize BulkData[{0}]", data.Ordinal));
                BulkDatas.Add(data);
            }
            // Returns the same instance that was passed in, including null, so the formatter keeps
            // its own object.
            return obj;
        }

        /// <summary>
        /// Gibt alle vom <see cref="BulkDataSurrogate"/> erstellten und modifizierten <see cref="BulkData"/>-Objekte zur¸ck.
        /// </summary>
        /// <returns></returns>
        public List<BulkData> GetBulkData()
        {
            Verboser.WriteLineInfo("PROT", string.Format("BulkDataSurrogate - GetBulkData() count = {0} ", BulkDatas.Count));
            // Returns the live internal list rather than a copy; the caller's changes affect this
            // surrogate.
            return BulkDatas;
        }
    }
}
