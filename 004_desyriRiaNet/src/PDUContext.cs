/*
 * Holds the state for handling one protocol data unit: its header, the command, the input and
 * output object streams, error and backpack flags, and a string-keyed bag for any extra values. An
 * outgoing unit starts from a header and a command. An incoming unit starts from a stream alone,
 * and Header and Object are set later.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

using de.syriRia.Common.Interfaces;

#pragma warning disable 1591

namespace de.syriRia.Net
{
    public sealed class PDUContext
    {
        #region Construction / Destruction
        /// <summary>
        /// Both public constructors chain here, so the data bag is never null.
        /// </summary>
        PDUContext()
        {
            mData = new Dictionary<string, object>();
        }

        public PDUContext(PDUHeader header, ICommand data)
            : this()
        {
            this.Header = header;
			this.Object = data;
        }

        /// <summary>
        /// InStream has no setter, so only this constructor can supply it. In the other constructor
        /// it stays null.
        /// </summary>
        public PDUContext(ObjectStream stream)
            : this()
        {
            mInStream = stream;
        }
        #endregion

        #region Members
        PDUHeader mPDUHeader;
		ICommand mPDUData;
        ObjectStream mInStream;
        ObjectStream mOutStream;
        /// <summary>
        /// Both backpack flags default to true until a caller turns them off.
        /// </summary>
        bool mReadBackpack = true;
        bool mWriteBackpack = true;
        bool mErrorOccured;
        Dictionary<string, object> mData;
		#endregion

        #region Properties
        public PDUHeader Header
        {
            get { return this.mPDUHeader; }
            set { this.mPDUHeader = value; }
        }

        public ICommand Object
        {
            get { return this.mPDUData; }
            set { this.mPDUData = value; }
        }

        public ObjectStream InStream
        {
            get { return this.mInStream; }
        }

        public ObjectStream OutStream
        {
            get { return this.mOutStream; }
            set { this.mOutStream = value; }
        }

        public bool ReadBackpack
        {
            get { return this.mReadBackpack; }
            set { this.mReadBackpack = value; }
        }

        public bool WritesBackpack
        {
            get { return this.mWriteBackpack; }
            set { this.mWriteBackpack = value; }
        }

        public bool ErrorOccured
        {
            get { return this.mErrorOccured; }
            set { this.mErrorOccured = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns null for a key that is missing and also for a key stored with null, so the two
        /// cases look the same. A null key makes the dictionary throw.
        /// </summary>
        public object GetData(string key)
        {
            if (mData.ContainsKey(key))
            {
                return mData[key];
            }
            return null;
        }

        /// <summary>
        /// Uses the indexer, so storing a key twice overwrites the old value and does not throw.
        /// </summary>
        public void SetData(string key, object data)
        {
            mData[key] = data;
        }
        #endregion
    }
}
