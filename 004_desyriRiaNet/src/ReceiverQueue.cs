using System;
using System.Runtime.CompilerServices;

namespace de.syriRia.Net
{
    using de.syriRia.Common;
    using de.syriRia.Diagnostics;
    /// <summary>
    /// Queue zum empfang von Events über ein ReceiverBase Objekt bei asynchronen Commands. Alle Events
    /// werden in eine Queue gelegt und können anschliessend dequeued werden.
    /// </summary>
    /// <typeparam name="TEvent">Type des zu empfangenden Events</typeparam>
    /// <typeparam name="TResult">Type des erwarteten Ergebnis des abgeschlossenen Kommandos</typeparam>
    public class ReceiverQueue<TEvent, TResult> : SyncQueue<TEvent>
        where TEvent : CommandEvent
        where TResult : CommandResult
    {
        #region fields

        ReceiverBase mReceiver;
        IServiceProviderBase mServiceProvider;
        TResult mResult;
        IAsyncResult mAsyncResult;
        /// <summary>
        /// True while the three handlers are attached. Setup and Term check it so that handlers are
        /// never attached twice or removed when absent.
        /// </summary>
        bool mReady;

        #endregion fields

        #region propéerty
        bool Ready {
            get { return mReady; }
            set { mReady = value; }
        }

        public ReceiverBase Receiver
        {
            get { return mReceiver; }
        }


        IServiceProviderBase ServiceProvider
        {
            get { return mServiceProvider; }
            set { mServiceProvider = value; }
        }

        public TResult Result
        {
            get { return mResult;}
            private set { mResult = value; }
        }

        IAsyncResult AsyncResult
        {
            get { return mAsyncResult; }
            set { mAsyncResult = value; }
        }

        #endregion propéerty

        #region function
        public void Start(CommandRequest request)
        {
            // Handlers are attached before the command is sent so that no event raised after
            // sending is missed. While Ready is true, Setup neither re-subscribes nor calls Reset.
            Setup();
            AsyncResult = ServiceProvider.BeginSendCommand(request, Receiver, null);
        }


        void Setup() 
        {
            if (!Ready)
            {
                ServiceProvider.Disconnected += new EventHandler(ServiceProvider_Disconnected);
                Receiver.MessageAsyncEvent += new EventHandler<CommandEventArgs>(Receiver_MessageAsyncEvent);
                Receiver.DoneAsyncEvent += new EventHandler<CommandEventArgs>(Receiver_DoneAsyncEvent);
                Reset();
                Ready = true;
            }
        }

        void Term()
        {
            if (Ready)
            {
                ServiceProvider.Disconnected -= new EventHandler(ServiceProvider_Disconnected);
                Receiver.MessageAsyncEvent -= new EventHandler<CommandEventArgs>(Receiver_MessageAsyncEvent);
                Receiver.DoneAsyncEvent -= new EventHandler<CommandEventArgs>(Receiver_DoneAsyncEvent);
                Ready = false;
            }
        }
        #endregion function

        #region constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ReceiverQueue(IServiceProviderBase sp)
        {
            // Handlers are attached in Setup, not here, so constructing the queue does not
            // subscribe to the service provider.
            mReceiver = new ReceiverBase();

            ServiceProvider = sp;
        }

        #endregion constructor

        #region event handling
        /// <summary>
        /// Event handler für den Disconnected Event des ServiceProviders
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ServiceProvider_Disconnected(object sender, EventArgs e)
        {
            // Handlers are removed before Cancel so that no message is enqueued after the queue
            // has been cancelled.
            Term();
            Cancel(new Exception(de.syriRia.Resources.strDisconnected));
        }

        /// <summary>
        /// Wird ausgelöst, wenn der Thread der den commandreceiver instanziiert hat fertig ist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Receiver_DoneAsyncEvent(object sender, CommandEventArgs e)
        {
            try
            {
                Term();
                // Result is set before Complete so that a consumer that sees the queue completed
                // finds Result filled. Result is null when the result is not a TResult.
                Result = ServiceProvider.EndSendCommand(AsyncResult) as TResult;

                Complete();
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                Cancel(ex);
                throw ex;

            }
        }

        /// <summary>
        /// Wird ausgelöst, wenn im Thread des CommandReceivers eine neue Message angekommen ist.
        /// Diese Message wird dann in die Queue übernommen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Receiver_MessageAsyncEvent(object sender, CommandEventArgs e)
        {
            try
            {
                // An event that is not a TEvent is enqueued as null.
                Enqueue(e.Command as TEvent);
            }
            catch (Exception ex)
            {
                Verboser.WriteLineError(ex);
                throw ex;

            }
        }
        #endregion

    }
}
