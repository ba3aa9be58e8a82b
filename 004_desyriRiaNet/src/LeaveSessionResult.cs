/*
 * Reply to a LeaveSessionRequest. It is built from the request by LeaveSessionRequest.CreateResult
 * and carries only an access control.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;

using de.syriRia.Common;

namespace de.syriRia.Net
{
	/// <summary>
	/// Antwort auf Schliessung einer Sitzung
	/// </summary>
	/// <returns>Antwort</returns>
	[Serializable]
	public class LeaveSessionResult : CommandResult
	{
        /// <summary>
        /// Stays null until the server assigns it.
        /// </summary>
        MdAccessControl mAccessControl;
        public MdAccessControl AccessControl
        {
            get { return mAccessControl; }
            set { mAccessControl = value; }
        }

        public LeaveSessionResult(LeaveSessionRequest request) : base(request)
        {
        }
        
        protected LeaveSessionResult(SerializationInfo info,
                                     StreamingContext context)
            : base(info, context)
        {
        }
    }
}
