namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// A request
    /// </summary>
    [Serializable()]
    public class ServerToClientRequest : CommandRequest
    {

        /// <summary>
        /// Action selects what the client does with Data; TerMedCommunicator handles only
        /// TerMedStatus.
        /// </summary>
        private EnmServerToClientAction mAction = default(EnmServerToClientAction);
        private string[] mData = null;
        private string mServerKennung = null;
        /// <summary>
        /// The constructor never sets Zeilen, so it stays 0 unless set later.
        /// </summary>
        private int mZeilen = 0;


        /// <summary>
        /// Gets or sets the Action property.
        /// Gets or sets the text for Action.
        /// </summary>
        public EnmServerToClientAction Action
        {
            get
            {
                return mAction;
            }

            set
            {
                mAction = value;
            }
        }


        /// <summary>
        /// Gets or sets the Data property.
        /// Gets or sets the text for Data.
        /// </summary>
        public string[] Data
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


        /// <summary>
        /// Gets or sets the ServerKennung property.
        /// Gets or sets the text for ServerKennung.
        /// </summary>
        public string ServerKennung
        {
            get
            {
                return mServerKennung;
            }

            set
            {
                mServerKennung = value;
            }
        }



        /// <summary>
        /// Gets or sets the Zeilen property.
        /// Gets or sets the text for Zeilen.
        /// </summary>
        public int Zeilen
        {
            get
            {
                return mZeilen;
            }

            set
            {
                mZeilen = value;
            }
        }
        #region Construction

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected ServerToClientRequest(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }


        /// <summary>
        /// Ctor.
        /// </summary>
        public ServerToClientRequest(EnmServerToClientAction action, string[] data, string SrvKennung)
        {
            Action = action;
            Data = data;
            ServerKennung = SrvKennung;
            // DontQueue is set to false so that the request can be queued on the base request.
            DontQueue = false;

        }

        /// <summary>
        /// Creates a new Result.
        /// </summary>
        public override CommandResult CreateResult()
        {
            return new ServerToClientResult(this);
        }

        #endregion

        /// <summary>
        /// Reported as a simple command, the same as RemoteFileReadAsyncRequest.
        /// </summary>
        public override CommandTypeConstants CommandType
        {
            get
            {
                return CommandTypeConstants.SimpleComand;
            }
        }

    }
}
