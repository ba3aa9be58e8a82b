/*
 * Carries an item id to NeedDataItem handlers and brings back their answer: a handler sets Data to
 * the item's stream, which FCDataInfoList.WriteData then reads and closes.
 */
using System;

using System.IO;

namespace de.syriRia.Common.IO
{
    public class FCDataItemEventArgs : System.EventArgs
    {
        private long mID;
        private Stream mData;

        public long ID
        {
            get
            {
                return mID;
            }
        }

        public Stream Data
        {
            get
            {
                return mData;
            }
            set
            {
                mData = value;
            }
        }

        public FCDataItemEventArgs(long id)
        {
            mID = id;
        }

    }
}
