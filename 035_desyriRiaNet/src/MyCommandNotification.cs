namespace de.syriRia.Net
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// A request
    /// </summary>
    [Serializable()]
    public class MyCommandNotification : CommandNotification
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public MyCommandNotification()
            : base(true)
        {

        }

        /// <summary>
        /// Ctor for serialization.
        /// </summary>
        protected MyCommandNotification(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }



    }
}
