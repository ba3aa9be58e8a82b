/*
 * Collects answers to a server broadcast and picks one server from them. A query subscribes to the
 * shared broadcaster and broadcasts. It then blocks for a fixed time while the answer handler
 * fills a list keyed by TCP end point. GetServer runs such a query and, on client-mode hosts,
 * filters the answers by operating mode and machine name. It takes the server automatically when
 * one answer remains or the host is not in client mode. Otherwise the user chooses from a modal
 * list. Instances live only inside the static QueryServers, whose using block unsubscribes from
 * the broadcaster again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using de.syriRia.Diagnostics;
using de.syriRia.Common; // EventArgs

namespace de.syriRia.Net
{
    public class Contacter : IDisposable
    {
        /// <summary>
        /// Broadcaster got in the constructor; its answer event feeds the handler below until
        /// Dispose unsubscribes and clears this field.
        /// </summary>
        Broadcaster mBroadcaster;
        /// <summary>
        /// Answers of the current query keyed by the end point's string form, so each end point is
        /// kept once and Values come back in the sort order of that string.
        /// </summary>
        SortedList<string, BroadcastAnswer> mAnswers;
        /// <summary>
        /// Wait handle created per query; inside this class nothing signals it, so waiting on it
        /// lasts the whole interval.
        /// </summary>
        System.Threading.ManualResetEvent mTimeOut;
        /// <summary>
        /// Wait time in milliseconds, overwritten by the timeout passed to each query.
        /// </summary>
        int mTimeOutInterval = 1000;
        #region constructor

        protected Contacter() 
        {
            mBroadcaster = Broadcaster.GetBroadcaster();
            mBroadcaster.BroadcastAnswer += new EventHandler<de.syriRia.Common.EventArgs<BroadcastAnswer>>(mBroadcaster_BroadcastAnswer);
        }
        #endregion constructor

        #region function

        /// <summary>
        /// Starts a fresh answer list and wait handle, sends the broadcast and then blocks the
        /// calling thread for timeout milliseconds while the event handler collects answers; the
        /// return value is always true.
        /// </summary>
        protected bool QueryServers(int timeout, ITaskProgress progress, bool ignoreKnownEndPoint) 
        {
            mAnswers = new SortedList<string, BroadcastAnswer>();
            mTimeOut = new System.Threading.ManualResetEvent(false);
            mTimeOutInterval = timeout;
            mBroadcaster.DoBroadcast(ignoreKnownEndPoint);
            if (mTimeOut != null)
            {
                mTimeOut.WaitOne(mTimeOutInterval, false);
            }
            Verboser.WriteLineInfo("NET", "Contacter::QueryServers done.");
            return true;
        }

        /// <summary>
        /// Copies the collected answers into a new list in key order; must follow QueryServers,
        /// since mAnswers is null before the first query and after Dispose.
        /// </summary>
        protected List<BroadcastAnswer> GetAnswers() {
            return new List<BroadcastAnswer>(mAnswers.Values);
        }

        /// <summary>
        /// Runs one query with a fixed 1000 ms wait on a temporary instance; the answers are copied
        /// before the using block disposes it, so the returned list outlives the instance.
        /// </summary>
        public static List<BroadcastAnswer> QueryServers(ITaskProgress progress, bool ignoreKnownEndPoint) 
        {
            List<BroadcastAnswer> result = null;
			using (Contacter contacter = new Contacter())
            {
                contacter.QueryServers(1000, progress, ignoreKnownEndPoint);
                result = contacter.GetAnswers();
			}
            return result;
        }
        #endregion function

        #region event handling
        /// <summary>
        /// Eventhandler für das Broadcastantwortevent des Broadcaster.
        /// Die Antworten der Server werden in die Abfrage der Server aufgenommen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mBroadcaster_BroadcastAnswer(object sender, Common.EventArgs<BroadcastAnswer> e)
        {
            
            // A repeated answer from the same end point is ignored, so the first answer received
            // for it is kept.
            if (!mAnswers.ContainsKey(e.Value.TcpEndPoint.ToString()))
            {
                mAnswers.Add(e.Value.TcpEndPoint.ToString(), e.Value);
            }
        }
        #endregion event handling

		#region GetServer

		/// <summary>
		/// Returns null when no server answers, no dialog row could be built or the user cancels;
		/// aborted becomes true only when the dialog is closed without OK.
		/// </summary>
		public static BroadcastAnswer GetServer(ITaskProgress progress, out bool aborted, IWin32Window owner, bool ignoreKnownEndPoint)
        {
            // These two flags describe the local host and decide below which kinds of answer
            // survive the filter.
            bool onlyClient	                = MdApplicationContext.Host.IsClient;
            bool isClientBridgeMachine      = MdApplicationContext.Host.IsClient || MdApplicationContext.Host.OpMode.IsBridge;

            List<BroadcastAnswer> answers   = null;
            BroadcastAnswer result          = null;
			aborted							= false;

			
			answers	= QueryServers(progress, ignoreKnownEndPoint);


            // Filtering only runs on client-mode hosts; on other hosts every answer stays a
            // candidate.
            if(MdApplicationContext.Host.OpMode.IsClient)
            {
                Queue<BroadcastAnswer>  isMasterQueue           = new Queue<BroadcastAnswer>();
                Queue<BroadcastAnswer>  isBridgeInSameLanQueue  = new Queue<BroadcastAnswer>();
                Queue<BroadcastAnswer>  removeQueue             = new Queue<BroadcastAnswer>();
                for(int i = 0; i < answers.Count; i++)
                {
                    BroadcastAnswer answer = answers[i];
                    ModeOfOperation modeOfOperation = answer.OpMode;
                    // Masters are kept for now; a bridge is kept only for a pure client host and
                    // only when it runs on this same machine; every other answer is marked for
                    // removal.
                    if(isClientBridgeMachine && modeOfOperation.IsMaster)
                    {
                        isMasterQueue.Enqueue(answer);
                    }
                    else if(onlyClient && modeOfOperation.IsBridge)
                    {
                        if(answer.MachineName == Environment.MachineName)  // gleiche Maschine
                        {
                            isBridgeInSameLanQueue.Enqueue(answer);
                        }
                        else
                        {
                            removeQueue.Enqueue(answer);
                        }
                    }
                    else
                    {
                        removeQueue.Enqueue(answer);
                    }
                }
                // Removal happens after the loop so the index-based loop is not shifted while it
                // runs.
                while(removeQueue.Count > 0) 
                {
                    answers.Remove(removeQueue.Dequeue());
                }
                // A bridge on this machine takes precedence over masters. Example: master A, local
                // bridge B, remote bridge C; the first pass drops C, this block drops A, leaving
                // only B.
                if(isBridgeInSameLanQueue.Count > 0) 
                {
                    while(isMasterQueue.Count > 0) 
                    {
                        answers.Remove(isMasterQueue.Dequeue());
                    }
                    // Andere Bridge Rechner entfernen:
                    for(int i = 0; i < answers.Count; i++) 
                    {
                        BroadcastAnswer answer = answers[i];
                        if(answer.MachineName != Environment.MachineName)
                        {
                            removeQueue.Enqueue(answer);
                        }
                    }
                    while(removeQueue.Count > 0) 
                    {
                        answers.Remove(removeQueue.Dequeue());
                    }
                }
            }

            if (answers.Count > 0)
            {
                // wenn nur eine Antwort, diese automatisch nehmen.
                if (answers.Count == 1 || (answers.Count > 1 && !MdApplicationContext.Host.OpMode.IsClient))
                {
                    result = answers[0];
                }
                else if (answers.Count > 1)
                {
                    // der Benutzer soll entscheiden
                    using(frmServerList serverList = new frmServerList())
                    {
                        // A failure while building one row is logged and the remaining answers are
                        // still added.
                        for(int i = 0; i < answers.Count; i++) 
                        {
                            try 
                            {
                                BroadcastAnswer answer  = answers[i];
                                System.Net.IPEndPoint tcpEndPoint = answer.TcpEndPoint;
                                // Adresse ermittlen:
                                string hostName;
                                try
                                {
                                    // Reverse DNS lookup for display; on SocketException the IP
                                    // text is shown as host name instead.
                                    hostName            = System.Net.Dns.GetHostEntry(tcpEndPoint.Address).HostName;
                                }
                                catch(System.Net.Sockets.SocketException)
                                {
                                    hostName            = tcpEndPoint.Address.ToString();
                                }
                                string ipAddress        = tcpEndPoint.Address.ToString();
                                string ipPort           = tcpEndPoint.Port.ToString();
                                // Liste in Dialog schreiben:
                                serverList.Add(hostName, ipAddress, ipPort, "", "", answer);
                            } 
                            catch(System.Exception ex) 
                            {
                                Verboser.WriteLineError(ex);
                            }
                        }
                        // When no row could be added the dialog is skipped, result stays null and
                        // aborted stays false.
                        if(serverList.ServerCount > 0) 
                        {
                            DialogResult res = FormManager.ShowModal(serverList, owner);
                            if (res == DialogResult.OK)
                            {
                                result = serverList.SelectedAnswer;
                            }
                            else 
                            {
                                aborted = true;
                            }
                        }
                    }
                }	
            }

            return result;
        }

		#endregion GetServer

        #region IDisposable Members

        /// <summary>
        /// Removes the handler with a new delegate for the same method and target, which matches
        /// the earlier subscription; a second call finds null fields and does nothing further.
        /// </summary>
        public void Dispose()
        {
            if (mBroadcaster != null)
            {
                mBroadcaster.BroadcastAnswer -= new EventHandler<Common.EventArgs<BroadcastAnswer>>(mBroadcaster_BroadcastAnswer);
                mBroadcaster = null;
            }
            mAnswers = null;
            if (mTimeOut != null)
            {
                mTimeOut.Close();
                mTimeOut = null;
            }
        }

        #endregion
    }
}
