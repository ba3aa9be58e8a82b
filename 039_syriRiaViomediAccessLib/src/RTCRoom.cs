using System;

namespace syriRia.ViomediAccessLib
{
    /// <summary>
    /// Class for starting a viomedi-video conference.
    /// </summary>
    public class RTCRoom
    {
        /// <summary>
        /// Gets the room token.
        /// </summary>
        /// <value>The room token.</value>
        public String RoomToken { get; private set; }
        
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public String Id { get; private set; }

        /// <summary>
        /// Gets the user.
        /// </summary>
        /// <value>The user.</value>
        public String User { get; private set; }

        /// <summary>
        /// Gets the URI.
        /// </summary>
        /// <value>The URI of viomedi-video conference.</value>
        public String Uri { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="RTCRoom"/> is finished.
        /// </summary>
        /// <value><c>true</c> if finished; otherwise, <c>false</c>.</value>
        public bool Finished { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RTCRoom" /> class.
        /// </summary>
        /// <param name="roomToken">The room token.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="user">The user.</param>
        /// <param name="uri">The URI.</param>
        /// <param name="finished">Whether the room is finished.</param>
        public RTCRoom(String roomToken, String id, String user, String uri, bool finished)
        {
            // Values are stored exactly as given; nothing here checks them, and they can't be
            // changed after construction. Uri is built from the room token, not from the room id.
            RoomToken = roomToken;
            Id = id;
            User = user;
            Uri = uri;
            Finished = finished;
        }
    }
}
