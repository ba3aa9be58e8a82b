using System;
using de.syriRia.Settings.Terminland;
using System.Xml.Serialization;

namespace de.syriRia.Terminplaner.Terminland
{
	/// <summary>
	/// Hält die Daten, die für eine Sync-Session relevant sind<br>
	/// </summary>
	public class SessionInfo
    {
        private string mSessionID;

        /// <summary>
        /// SessionID muss vom Server zurückkommen, Client gibt diese einfach an weiter
        /// </summary>
		public string SessionID
		{
            get { return mSessionID; }
            set { mSessionID = value; }
        }

        private Int64 mMessageID;

		public long MessageID
		{
			get { return mMessageID; }
			set { mMessageID = value; }
		}
		
		/// <summary>
		/// The reply to this message is expected to carry the next consecutive ID, for example 5
		/// gives 6.
		/// </summary>
		public long ExpectedNextMsgID
		{
			get { return MessageID + 1; }
		}


		public SessionInfo(string sessionID, long messageID)
		{
			this.SessionID = sessionID;
			this.MessageID = messageID;
		}

		/// <summary>
		/// StatusErzeugen reads its MsgID for acknowledgements, so it must hold the most recent
		/// file received from TL.
		/// </summary>
		private TLUpDownFile mLastUpDownFile;
		public TLUpDownFile LastUpDownFile
		{
			get { return mLastUpDownFile; }
			set { mLastUpDownFile = value; }
		}
    }
}
