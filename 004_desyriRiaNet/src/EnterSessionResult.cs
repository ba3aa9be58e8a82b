/*
 * Carries the server's answer to an EnterSessionRequest: the access control, a map from string
 * keys to expiry times, the list of connected hosts and the session state.
 * EnterSessionRequest.CreateResult builds it through the request constructor, so the result starts
 * out tied to that request. The server fills the properties afterwards.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.Collections.Generic;

using de.syriRia.Common;

namespace de.syriRia.Net
{
	/// <summary>
	/// Antwort nach Eröffnung einer Sitzung
	/// </summary>
	/// <returns>Antwort</returns>
	[Serializable]
	public class EnterSessionResult : CommandResult
	{
		/// <summary>
		/// Starts as a new SessionState, so State is not null by default. AccessControl, Expiring
		/// and ConnectedHosts start as null until they are assigned.
		/// </summary>
		SessionState mState = new SessionState();

        private MdAccessControl mAccessControl;
        private Dictionary<string, DateTime> mExpiring;
        private List<MdLicenseAccessKey> mConnectedHosts;

        public MdAccessControl AccessControl
        {
            get { return mAccessControl; }
            set { mAccessControl = value; }
        }

        public Dictionary<string, DateTime> Expiring
        {
            get { return mExpiring; }
            set { mExpiring = value; }
        }

        public List<MdLicenseAccessKey> ConnectedHosts
	    {
            get { return mConnectedHosts; }
            set { mConnectedHosts = value; }
	    }

	    public SessionState State
	    {
	        get { return mState; }
	        set { mState = value; }
	    }

	    public EnterSessionResult(EnterSessionRequest request) : base(request)
        {
        }
        
        /// <summary>
        /// Deserialization constructor that only hands the data to the base class and restores
        /// nothing itself.
        /// </summary>
        protected EnterSessionResult(SerializationInfo info,
                                     StreamingContext context)
            : base(info, context)
        {
        }
    }
}
