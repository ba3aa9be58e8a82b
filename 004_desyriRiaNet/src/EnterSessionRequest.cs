using System;
using de.syriRia.Common;
using System.Security.Permissions;
using System.Runtime.Serialization;
using de.syriRia.Common.Interfaces;

namespace de.syriRia.Net
{
	/// <summary>
	/// Nach erfolgreicher Anmeldung, sollte ein Client, der Zugriff
	/// auf Daten aus dem DataHort haben möchte, eine Sitzung eröffnen.
	/// Dabei wird die Benutzerberechtigung für alle weiteren Zugriffe festgelegt.
	/// </summary>
	[Serializable]
	public class EnterSessionRequest : CommandRequest
	{
		private bool mIsFloating;
	    private HostInformation mFloatingHost;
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

	    public EnterSessionRequest()
		{
		}

        /// <summary>
        /// IsFloating has a private setter, so only this constructor sets it. The parameterless one
        /// leaves it false and FloatingHost null.
        /// </summary>
        public EnterSessionRequest(bool isFloating, HostInformation host)
        {
            FloatingHost = host;
            IsFloating = isFloating;
        }

        protected EnterSessionRequest(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Pairs the request with its result type. BeginSendCommand stores this result on the
        /// SendResult before sending.
        /// </summary>
        public override CommandResult CreateResult()
        {
            return new EnterSessionResult(this);
        }
    }
}
