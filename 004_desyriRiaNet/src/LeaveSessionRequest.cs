/*
 * Closes a session and has the same shape as EnterSessionRequest: a floating flag plus an optional
 * host. CreateResult pairs it with a LeaveSessionResult.
 */
using System;
using de.syriRia.Common;
using de.syriRia.Common.Interfaces;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace de.syriRia.Net
{
	/// <summary>
	/// Schliessung einer Sitzung
	/// </summary>
	/// <returns>Antwort</returns>
	[Serializable]
	public class LeaveSessionRequest : CommandRequest
	{
		private bool mIsFloating;
	    private HostInformation mFloatingHost;
	    /// <summary>
	    /// The setter is private, so only the two-argument constructor sets the flag. The
	    /// parameterless constructor leaves it false.
	    /// </summary>
	    public bool IsFloating
        {
            get { return mIsFloating; }
            private set { mIsFloating = value; }
        }

	    public HostInformation FloatingHost
	    {
	        get { return mFloatingHost; }
	        set { mFloatingHost = value; }
	    }

	    public LeaveSessionRequest()
		{
		}

        /// <summary>
        /// The host is stored as given, even when it is null, because there is no check.
        /// </summary>
        public LeaveSessionRequest(bool isFloating, HostInformation host)
        {
            FloatingHost = host;
            IsFloating = isFloating;
        }

        protected LeaveSessionRequest(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override CommandResult CreateResult()
        {
            return new LeaveSessionResult(this);
        }
    }
}
