/*
 * Queues the events that a running command sends back through its receiver, keeping a key per
 * event so a caller can pull one event forward. The constructor subscribes to the receiver's
 * message and done events and to the provider's disconnect event. Start then sends the request
 * asynchronously. Each arriving message is added to the queue, either the events of a multi event
 * in order at the tail, or a single event at the head or tail as the subclass decides. An optional
 * external wait handle is then set. Consumers take events with Dequeue or reorder with
 * MoveItemAtFirst. The done event unsubscribes and stores the command result, while a disconnect
 * only unsubscribes.
 */
using System;
using System.Collections.Generic;
using ScsdNet = de.syriRia.Common;
using System.Threading;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
    /// <summary>
    /// klasse analog zu ReceiverQueue jedoch mit einer keysortierten Liste (auch NICHT thread-safe!!!)
    /// aber zusätzlich ermöglicht es eine key position an die queue position 0 zu verschieben
    /// </summary>
    /// <typeparam name="TEvent"></typeparam>
    /// <typeparam name="TResult"></typeparam>
    public abstract class ReceiverListQueue<TEvent, TResult>
        where TEvent : CommandEvent
        where TResult : CommandResult
    {
        /// <summary>
        /// mList and mKeys are read by index together: every event added in the message handler
        /// (also each one of a multi event) goes into both lists at the same index, and every
        /// removal below takes the same index from both.
        /// </summary>
        List<TEvent> mList = new List<TEvent>();
        /// <summary>
        /// Key of each queued event, held at the same index as the event in mList; MoveItemAtFirst
        /// searches this list.
        /// </summary>
        List<int> mKeys = new List<int>();
        ReceiverBase mReceiver;
        ScsdNet.IServiceProviderBase mServiceProvider;
        TResult mResult;
        IAsyncResult mAsyncResult;
        /// <summary>
        /// Lock taken by every member that changes mList and mKeys, so both lists change together.
        /// </summary>
        object mListSync = new object();
        /// <summary>
        /// Optional handle set after each arrival so a consumer thread can wait for work instead of
        /// polling Count.
        /// </summary>
        EventWaitHandle mExternQueueFilledWaitHandle;

        /// <summary>
        /// Supplies the key stored with each event; when keys repeat, MoveItemAtFirst finds the
        /// first match.
        /// </summary>
        public abstract int GetKeyOf(TEvent item);
        /// <summary>
        /// Decides, for single events only, whether the event goes to the head of the queue; events
        /// inside a multi event are always appended.
        /// </summary>
        public abstract bool InsertInQueueFirst(TEvent item);

        #region property
        public ReceiverBase Receiver
        {
            get { return mReceiver; }
        }

        ScsdNet.IServiceProviderBase ServiceProvider
        {
            get { return mServiceProvider; }
            set { mServiceProvider = value; }
        }

        public TResult Result
        {
            get { return mResult; }
            private set { mResult = value; }
        }
       
        IAsyncResult AsyncResult
        {
            get { return mAsyncResult; }
            set { mAsyncResult = value; }
        }

        #endregion property

        #region function
        /// <summary>
        /// Sends the request with this queue's receiver; the service provider must be set, which
        /// the constructor does.
        /// </summary>
        public void Start(CommandRequest request)
        {
            AsyncResult = ServiceProvider.BeginSendCommand(request, Receiver, null);
        }

        public int Count
        {
            get { return mList.Count; }
        }

        /// <summary>
        /// Handlers are attached here, before Start, so no message of the command can arrive
        /// unhandled; the message handler has a separate branch for multi events.
        /// </summary>
        public ReceiverListQueue(ScsdNet.IServiceProviderBase sp)
        {
            mReceiver = new ReceiverBase();
            mReceiver.CanHandleMultiEvent = true; // Geht nicht anders (Problem mit dependency der commandinitialisierung)
            this.ServiceProvider = sp;
            this.ServiceProvider.Disconnected += new EventHandler(ServiceProvider_Disconnected);
            Receiver.MessageAsyncEvent += new EventHandler<CommandEventArgs>(Receiver_MessageAsyncEvent);
            Receiver.DoneAsyncEvent += new EventHandler<CommandEventArgs>(Receiver_DoneAsyncEvent);
        }

        /// <summary>
        /// Setter is public so a consumer can hand in its own handle; leaving it null just skips
        /// the signal.
        /// </summary>
        public EventWaitHandle ExternQueueFilledWaitHandle
        {
            protected get { return mExternQueueFilledWaitHandle; }
            set { mExternQueueFilledWaitHandle = value; }
        }

        /// <summary>
        /// A disconnect only detaches the handlers; queued events stay and Result keeps its
        /// previous value.
        /// </summary>
        void ServiceProvider_Disconnected(object sender, EventArgs e)
        {
            ServiceProvider.Disconnected -= new EventHandler(ServiceProvider_Disconnected);
            Receiver.MessageAsyncEvent -= new EventHandler<CommandEventArgs>(Receiver_MessageAsyncEvent);
            Receiver.DoneAsyncEvent -= new EventHandler<CommandEventArgs>(Receiver_DoneAsyncEvent);
        }

        /// <summary>
        /// Only empties the queue; the sent command itself is not stopped.
        /// </summary>
        public void Cancel()
        {
            Clear();
        }

        public void Clear()
        {
            lock (mListSync)
            {
                mList.Clear();
                mKeys.Clear();
            }
        }

        /// <summary>
        /// Wird ausgelöst, wenn der Thread der den commandreceiver instanziiert hat fertig ist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Receiver_DoneAsyncEvent(object sender, CommandEventArgs e)
        {
            // Runs once when the command finishes: detaches the handlers so no later message is
            // queued, then fetches the result; a result of another type leaves Result null.
            try
            {
                ServiceProvider.Disconnected -= new EventHandler(ServiceProvider_Disconnected);
                Receiver.MessageAsyncEvent -= new EventHandler<CommandEventArgs>(Receiver_MessageAsyncEvent);
                Receiver.DoneAsyncEvent -= new EventHandler<CommandEventArgs>(Receiver_DoneAsyncEvent);

                Result = ServiceProvider.EndSendCommand(AsyncResult) as TResult;
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                throw ex;

            }
        }

        void Receiver_MessageAsyncEvent(object sender, CommandEventArgs e)
        {
            // Every event of a multi event is appended in order under one lock, and the external
            // handle is set once for the whole batch.
            if (e.Command is MultiCommandEvent)
            {
                lock (mListSync)
                {
                    foreach (TEvent multiItem in ((MultiCommandEvent)e.Command).EventList as IEnumerable<TEvent>)
                    {
                        mList.Add(multiItem);
                        mKeys.Add(GetKeyOf(multiItem));
                    }
                }
                if (ExternQueueFilledWaitHandle != null) {
                    ExternQueueFilledWaitHandle.Set();
                }
            }
            else
            {
                try
                {
                    TEvent item = e.Command as TEvent;

                    lock (mListSync)
                    {
                        // The key is taken before insertion so both lists receive matching entries
                        // at the same index.
                        int key = GetKeyOf(item);
                        
                        // den event in die queue einfügen:
                        if (InsertInQueueFirst(item))
                        {
                            mList.Insert(0, item);
                            mKeys.Insert(0, key);
                        }
                        else
                        {
                            mList.Add(item);
                            mKeys.Add(key);
                        }

                        // Warten auf Aufmerksamkeit des Empfängers
                        if (this.ExternQueueFilledWaitHandle != null)
                        {
                            this.ExternQueueFilledWaitHandle.Set();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Verboser.WriteLineError(ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// nimm ein Item aus der Queue
        /// </summary>
        /// <returns></returns>
        public bool Dequeue(out TEvent item)
        {
            // Takes the head event; on an empty queue it returns false and item stays null.
            bool bReturn = false;
            item = null;
            if (mList.Count > 0 && mKeys.Count > 0)
            {
                lock (mListSync)
                {
                    item = mList[0];
                    mList.RemoveAt(0);
                    mKeys.RemoveAt(0);
                    bReturn = true;
                }
            }
            // Ergebnis:
            return bReturn;
        }

        /// <summary>
        /// item mit Schlüssel key an queue position 0 verschieben
        /// </summary>
        /// <param name="key"></param>
        public bool MoveItemAtFirst(int key)
        {
            bool bReturn = false;
            lock (mListSync)
            {
                // Moves the entry by inserting a copy at 0 and removing the old one, now one place
                // further. Example: keys 7,3,9 and key 9 gives 9,7,3,9 and then 9,7,3; an entry
                // already at 0 returns true unchanged, and a missing key returns false.
                int iIndex = mKeys.IndexOf(key);
                if (iIndex > -1)
                {
                    if (iIndex > 0)
                    {
                        mList.Insert(0, mList[iIndex]);
                        mKeys.Insert(0, mKeys[iIndex]);
                        mList.RemoveAt(iIndex + 1);
                        mKeys.RemoveAt(iIndex + 1);
                    }
                    bReturn = true;
                }
            }
            // Ergebnis
            return bReturn;
        }
        #endregion function

    }
}
