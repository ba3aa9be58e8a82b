/*
 * Base for helpers that send text commands over a ServiceProviderWrapper set by Init and parse the
 * reply with ServerResponse.Split.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace de.syriRia.Net
{
    public abstract class CommunicationWrapperBase
    {
        protected ServiceProviderWrapper Connector { get; set; }

        /// <summary>
        /// Must run before any SendAndReceive; with no Connector, sending throws a
        /// NullReferenceException.
        /// </summary>
        public void Init(ServiceProviderWrapper spw)
        {
            this.Connector = spw;
        }

        protected ServerResponse SendAndReceive(string cmd )
        {
            return this.SendAndReceive( cmd, new string[] {});
        }

        protected ServerResponse SendAndReceive(string cmd, string[] parameters)
        {
            var cmdList = new List<string>();
            cmdList.Add(cmd);

            foreach (var param in parameters)
            {
                cmdList.Add(param);
            }

            return ServerResponse.Split(this.SendSequence(cmdList.ToArray()));
        }

        private string SendSequence(params string[] cmds)
        {
            var retstr = "";
            if (cmds.Length > 0)
            {
                // Lines are joined with CRLF and closed by an <EOF> line, e.g. command GET with
                // parameter 5 is sent as GET\r\n5\r\n<EOF>.
                var cmdSequence = string.Join("\r\n", cmds) + "\r\n<EOF>";
                retstr = this.Connector.Send(cmdSequence);
            }

            return retstr;
        }

    }
}
