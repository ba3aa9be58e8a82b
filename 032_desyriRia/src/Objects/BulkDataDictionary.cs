/*
 * Groups BulkData objects by data type, with one list per type. Add creates the list the first
 * time a type appears and then appends, so repeated adds of one type accumulate. The byte-array
 * overload first wraps the buffer through BulkData.FromBuffer.
 */
using System;
using System.Collections.Generic;
using de.syriRia.Common;
using System.Runtime.Serialization;

namespace de.syriRia.Objects {
    [Serializable]
    public sealed class BulkDataDictionary : Dictionary<DataTypeConstants, List<BulkData>> {

        #region <<  Constructors  >>
        public BulkDataDictionary() : base() {

        }

        private BulkDataDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context) {

        }
        #endregion

        public void Add(DataTypeConstants type, BulkData data) {
            if(this.ContainsKey(type) == false)
                this.Add(type, new List<BulkData>());

            this[type].Add(data);
        }

        public void Add(DataTypeConstants type, byte[] data) {
            this.Add(type, BulkData.FromBuffer(type, data));
        }
    }
}
