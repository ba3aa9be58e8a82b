/*
 * Sends the client's version parts (major, minor and revision, all strings) to the praxis service
 * and defines the result, which can return an UpdateIni and a list of files to install. The
 * result's ClientUpdate properties have private getters, so code outside the class can set them
 * but not read them. UpdateInformation is a separate serializable holder that pairs an UpdateIni
 * with the required files kept as one string rather than a list.
 */
using System;
using System.Collections.Generic;
using de.syriRia.Settings;
using System.Runtime.Serialization;

namespace de.syriRia.Net
{
    [Serializable]
    public class CheckClientUpdateRequest : CommandRequest
    {
        public override CommandTypeConstants CommandType
        {
            get { return CommandTypeConstants.CommandServicePraxis; }
        }

        /// <summary>
        /// Die Pointer des Updates
        /// </summary>
        public String ClientMajor { get; private set; }
        /// <summary>
        /// Minor and revision complete the version sent with the major part; the constructor stores
        /// all three unchanged, nulls included.
        /// </summary>
        public String ClientMinor { get; private set; }
        public String ClientRevision { get; private set; }

        public CheckClientUpdateRequest(string clientMajor, string clientMinor, string clientRevision)
        {
            ClientMajor = clientMajor;
            ClientMinor = clientMinor;
            ClientRevision = clientRevision;
        }

        protected CheckClientUpdateRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override CommandResult CreateResult()
        {
            return new CheckClientUpdateResult(this);
        }
    }

    [Serializable]
    public class CheckClientUpdateResult : CommandResult
    {
        public override CommandTypeConstants CommandType
        {
            get { return CommandTypeConstants.CommandServicePraxis; }
        }

        /// <summary>
        /// Das verfügbare Update
        /// </summary>
public UpdateIni UpdateIni { get; set; }

        /// <summary>
        /// Liste der Dateien, die installiert werden müssen
        /// </summary>
        public List<string> RequiredFiles { get; set; }

        /// <summary>
        /// Die Updatepointer des Clients
        /// </summary>
        public String ClientUpdateMajor { private get; set; }
        public String ClientUpdateMinor { private get; set; }
        public String ClientUpdateRevision { private get; set; }


protected CheckClientUpdateResult(SerializationInfo info, StreamingContext context)
: base(info, context)
{
}

        /// <summary>
        /// Binds the result to its request through the base; UpdateIni and RequiredFiles stay null
        /// until they are set.
        /// </summary>
        public CheckClientUpdateResult(CheckClientUpdateRequest request) : base(request)
        {
          
        }

}


    [Serializable]
    public class UpdateInformation
    {
        public UpdateIni UpdateIni { get; set; }
        public String RequiredFiles { get; set; }
    }

}
