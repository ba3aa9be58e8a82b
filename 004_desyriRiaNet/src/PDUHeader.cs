/*
 * Header sent ahead of a command's data. It copies the type name, PDU type, options, command ID
 * and command type from the command, plus the server time from the provider.
 */
using System;

#pragma warning disable 1591

namespace de.syriRia.Net
{
    [Serializable]
    public class PDUHeader
    {
        /// <summary>
        /// A fixed four-byte value, the same in every header.
        /// </summary>
        public readonly byte [] Magic = new byte[] { 0x4D, 0x44, 0x4F, 0x4B};
        public readonly ushort Version = 0x0200;
        public readonly PDUTypeConstants PDUType;
        /// <summary>
        /// Not readonly, unlike the other fields, so the options can still change after
        /// construction.
        /// </summary>
        public PDUOptions PDUOptions = PDUOptions.Default;
        public readonly bool DontQueue;
        public readonly Guid CommandID = CommandBase.UndefinedCommandID;
        public readonly string Typename = "";
        public readonly string HeaderAddOn;
		public readonly CommandTypeConstants CommandType;
        public readonly DateTime? ServerDateTime;

        /// <summary>
        /// If cmd is null, the command fields keep their defaults, and DontQueue stays false even
        /// when true is passed. The provider is always dereferenced, so it must not be null.
        /// </summary>
        public PDUHeader( CommandBase cmd, bool dontQueue, ServiceProvider provider )
        {
			if (cmd != null)
			{
				Typename = cmd.GetType().FullName;
				PDUType = cmd.PDUType;
				PDUOptions = cmd.PDUOptions;
				CommandID = cmd.CommandID;
				CommandType = cmd.CommandType;
				DontQueue = dontQueue;
			}

			ServerDateTime = provider.ServerDateTime;
        }
    }
}
