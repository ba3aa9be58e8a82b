/*
 * Mutable event data for a message the server pushes to a client. It holds an action code, its
 * string payload, a server identifier and a row count.
 */
using System;
using System.Runtime.InteropServices;

namespace de.syriRia.Net
{
    [System.Runtime.InteropServices.GuidAttribute("3A6B08B0-F65F-4B2E-9EEB-BDFC1FDF03CC")]
    [ComVisible(true)]
    public class ServerToClientEventArgs : EventArgs
    {
        private EnmServerToClientAction mAction;
        private string[] mData;
        private string mServerkennung;
        private int mZeilen;

        #region Properties

        public EnmServerToClientAction Action
        {
            get { return mAction; }
            set { mAction = value; }
        }


        /// <summary>
        /// The array reference is returned as stored, so a handler reads items at positions the
        /// sender defines; for SMSRemainingSMS that is six items.
        /// </summary>
        public string[] Data
        {
            get { return mData; }
            set { mData = value; }
        }


        public string Serverkennung
        {
            get { return mServerkennung; }
            set { mServerkennung = value; }
        }


        public int Zeilen
        {
            get { return mZeilen; }
            set { mZeilen = value; }
        }
        #endregion
    }
}
