/*
 * Holds two numbers taken from a session-start transfer file: the header's message ID and the
 * command ID of its first alert.
 */
using de.syriRia.Settings.Terminland;
using dalvoTo;
using System.Data.SqlClient;

namespace de.syriRia.Terminplaner.Terminland
{
    public class SessionStartInfo
    {
        private long mNumberOfXMLFile;
        public long NumberOfXMLFile
        {
            get { return mNumberOfXMLFile; }
            set { mNumberOfXMLFile = value; }
        }
        
        private long mCmdID;
        public long CmdID
        {
            get { return mCmdID; }
            set { mCmdID = value; }
        }

        /// <summary>
        /// Needs Header, Body and at least one Alert entry; otherwise the access throws.
        /// </summary>
        public static SessionStartInfo Create(TLUpDownFile sessionStart)
        {
            return new SessionStartInfo()
            {
                NumberOfXMLFile = sessionStart.Header.MsgID,
                CmdID = sessionStart.Body.Alert[0].CmdID
            };
        }
    }
}
