/*
 * Abstract connection that re-raises every event of an attached ServiceProvider as its own event,
 * with itself as the sender. A derived class assigns the provider through the protected setter and
 * calls RegisterEvents on it. Each private relay handler then forwards to a protected virtual
 * On... method, which subclasses may override and which raises the matching public event when it
 * has subscribers. UnregisterEvents must be called with the old provider before it is replaced, or
 * that provider keeps calling into this object. Connection state is read live from the provider,
 * except for the abort flag, which is captured when the abort event passes through.
 */
using System;

namespace de.syriRia.Net
{
    public abstract class ConnectionBase : MarshalByRefObject
    {
        #region Private Fields

        /// <summary>
        /// Copy of the provider's IsAborted, taken in OnAssociationAborted; it is never reset here,
        /// so IsAborted also depends on the connection state.
        /// </summary>
        private bool mIsAborted;
        /// <summary>
        /// Provider whose events are relayed; null until a derived class assigns it.
        /// </summary>
        private ServiceProvider mServiceProvider;

        #endregion

        #region Public Fields

        /// <summary>
        /// Public lock object for callers and derived classes; nothing in this class locks on it.
        /// </summary>
        public object SyncRoot = new object();

        #endregion

        #region Constructor, Destructor

        public ConnectionBase()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Assigning a provider does not subscribe to its events; the derived class must pair it
        /// with RegisterEvents and UnregisterEvents itself.
        /// </summary>
        public ServiceProvider ServiceProvider
        {
            get { return mServiceProvider; }
            protected set { mServiceProvider = value; }
        }

        /// <summary>
        /// True only while disconnected and after the last abort event found the provider aborted;
        /// after a reconnect this reads false even though mIsAborted stays set.
        /// </summary>
        public bool IsAborted
        {
            get { return !IsConnected && mIsAborted; }
        }

        /// <summary>
        /// The type test doubles as a null check: with no provider this is false instead of
        /// throwing.
        /// </summary>
        public bool IsConnected
        {
            get { return mServiceProvider is ServiceProvider && mServiceProvider.IsConnected; }
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Virtual so derived classes can obtain the session another way; the base version throws
        /// NullReferenceException when no provider is set.
        /// </summary>
        protected virtual Common.Session GetSession()
        {
            return ServiceProvider.GetSession();
        }

        /// <summary>
        /// Subscribes all sixteen relay handlers; a null provider is ignored. Calling it twice for
        /// the same provider subscribes each handler twice, so every event is raised twice.
        /// </summary>
        protected void RegisterEvents(ServiceProvider provider)
        {
            if (provider is ServiceProvider)
            {
                provider.AssociationAborted += new EventHandler<AssociationAbortedEventArgs>(ServiceProvider_AssociationAborted);
                provider.AssociationAccepted += new EventHandler(ServiceProvider_AssociationAccepted);
                provider.AssociationRejected += new EventHandler<AssociationRejectedEventArgs>(ServiceProvider_AssociationRejected);
                provider.AssociationReleased += new EventHandler(ServiceProvider_AssociationReleased);
                provider.AssociationRequested += new EventHandler<AssociationRequestedEventArgs>(ServiceProvider_AssociationRequested);
                provider.DataReceived += new DataReceivedHandler(ServiceProvider_DataReceived);
                provider.PreLoginRequest += new PreLoginRequestHandler(ServiceProvider_PreLoginRequest);
                provider.LoginRequest += new LoginRequestHandler(ServiceProvider_LoginRequest);
                provider.LoginResult += new LoginResultHandler(ServiceProvider_LoginResult);
                provider.LogoutRequest += new LogoutRequestHandler(ServiceProvider_LogoutRequest);
                provider.EnterSessionRequest += new EnterSessionRequestHandler(provider_EnterSessionRequest);
                provider.EnterSessionResult += new EnterSessionResultHandler(provider_EnterSessionResult);
                provider.LeaveSessionRequest += new LeaveSessionRequestHandler(provider_LeaveSessionRequest);
                provider.Notification += new Common.NotificationCommandHandler(ServiceProvider_Notification);
                provider.AccessStatusChanged += new EventHandler<Common.EventArgs<AccessConstants>>(ServiceProvider_AccessStatusChanged);
                provider.Disconnected += new EventHandler(ServiceProvider_Disconnected);
            }
        }

        /// <summary>
        /// Delegate removal matches by target and method, so these fresh delegate instances remove
        /// the ones added in RegisterEvents; each call removes one subscription per event. A null
        /// provider is ignored.
        /// </summary>
        protected void UnregisterEvents(ServiceProvider provider)
        {
            if (provider is ServiceProvider)
            {
                provider.AssociationAborted -= new EventHandler<AssociationAbortedEventArgs>(ServiceProvider_AssociationAborted);
                provider.AssociationAccepted -= new EventHandler(ServiceProvider_AssociationAccepted);
                provider.AssociationRejected -= new EventHandler<AssociationRejectedEventArgs>(ServiceProvider_AssociationRejected);
                provider.AssociationReleased -= new EventHandler(ServiceProvider_AssociationReleased);
                provider.AssociationRequested -= new EventHandler<AssociationRequestedEventArgs>(ServiceProvider_AssociationRequested);
                provider.DataReceived -= new DataReceivedHandler(ServiceProvider_DataReceived);
                provider.PreLoginRequest -= new PreLoginRequestHandler(ServiceProvider_PreLoginRequest);
                provider.LoginRequest -= new LoginRequestHandler(ServiceProvider_LoginRequest);
                provider.LoginResult -= new LoginResultHandler(ServiceProvider_LoginResult);
                provider.LogoutRequest -= new LogoutRequestHandler(ServiceProvider_LogoutRequest);
                provider.EnterSessionRequest -= new EnterSessionRequestHandler(provider_EnterSessionRequest);
                provider.EnterSessionResult -= new EnterSessionResultHandler(provider_EnterSessionResult);
                provider.LeaveSessionRequest -= new LeaveSessionRequestHandler(provider_LeaveSessionRequest);
                provider.Notification -= new Common.NotificationCommandHandler(ServiceProvider_Notification);
                provider.AccessStatusChanged -= new EventHandler<Common.EventArgs<AccessConstants>>(ServiceProvider_AccessStatusChanged);
                provider.Disconnected -= new EventHandler(ServiceProvider_Disconnected);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The base version does nothing with either the connection or the exception; any
        /// disconnect behaviour comes from overrides.
        /// </summary>
        public virtual void Disconnect(Exception ex)
        {
        }
        #endregion

        #region Protected Event Fire Methods

        /// <summary>
        /// Like every On... method below, it invokes subscribers synchronously on the thread that
        /// delivered the provider's event, and does nothing when there are none.
        /// </summary>
        protected virtual void OnNotification(Common.NotificationEventArgs e)
        {
            if (Notification != null)
                Notification(this, e);
        }

        /// <summary>
        /// The flag is copied before subscribers run, so IsAborted is already current inside their
        /// handlers; this assumes a provider is set.
        /// </summary>
        protected virtual void OnAssociationAborted(AssociationAbortedEventArgs e)
        {
            mIsAborted = mServiceProvider.IsAborted;
            if (AssociationAborted != null)
                AssociationAborted(this, e);
        }

        protected virtual void OnAssociationAccepted(EventArgs e)
        {
            if (AssociationAccepted != null)
                AssociationAccepted(this, e);
        }

        protected virtual void OnAssociationRejected(AssociationRejectedEventArgs e)
        {
            if (AssociationRejected != null)
                AssociationRejected(this, e);
        }

        protected virtual void OnAssociationReleased(EventArgs e)
        {
            if (AssociationReleased != null)
                AssociationReleased(this, e);
        }

        protected virtual void OnAssociationRequested(AssociationRequestedEventArgs e)
        {
            if (AssociationRequested != null)
                AssociationRequested(this, e);
        }

        protected virtual void OnDataReceived(DataReceivedEventArgs e)
        {
            if (DataReceived != null)
                DataReceived(this, e);
        }

        protected virtual void OnPreLoginRequest(PreLoginRequestEventArgs e)
        {
            if (PreLoginRequest != null)
                PreLoginRequest(this, e);
        }

        protected virtual void OnLoginRequest(LoginRequestEventArgs e)
        {
            if (LoginRequest != null)
                LoginRequest(this, e);
        }

        protected virtual void OnLoginResult(LoginResultEventArgs e)
        {
            if (LoginResult != null)
                LoginResult(this, e);
        }

        protected virtual void OnLogoutRequest(LogoutRequestEventArgs e)
        {
            if (LogoutRequest != null)
                LogoutRequest(this, e);
        }

        protected virtual void OnEnterSessionRequest(EnterSessionRequestEventArgs e)
        {
            if (this.EnterSessionRequest != null)
                this.EnterSessionRequest(this, e);
        }

        protected virtual void OnEnterSessionResult(EnterSessionResultEventArgs e)
        {
            if (this.EnterSessionResult != null)
                this.EnterSessionResult(this, e);
        }

        protected virtual void OnLeaveSessionRequest(LeaveSessionRequestEventArgs e)
        {
            if (this.LeaveSessionRequest != null)
                this.LeaveSessionRequest(this, e);
        }

        /// <summary>
        /// Unlike the abort path, a plain disconnect leaves mIsAborted unchanged.
        /// </summary>
        protected virtual void OnDisconnected(EventArgs e)
        {
            if (Disconnected != null)
                Disconnected(this, e);
        }

        protected virtual void OnAccessStatusChanged(Common.EventArgs<AccessConstants> e)
        {
            if (AccessStatusChanged != null)
                AccessStatusChanged(this, e);
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// The relay handlers drop the provider as sender and pass the same args object on, so any
        /// field a subscriber sets on e is set on the provider's args object too.
        /// </summary>
        private void ServiceProvider_Notification(object sender, Common.NotificationEventArgs e)
        {
            OnNotification(e);
        }

        private void ServiceProvider_AssociationAborted(object sender, AssociationAbortedEventArgs e)
        {
            OnAssociationAborted(e);
        }

        private void ServiceProvider_AssociationAccepted(object sender, EventArgs e)
        {
            OnAssociationAccepted(e);
        }

        private void ServiceProvider_AssociationRejected(object sender, AssociationRejectedEventArgs e)
        {
            OnAssociationRejected(e);
        }

        private void ServiceProvider_AssociationReleased(object sender, EventArgs e)
        {
            OnAssociationReleased(e);
        }

        private void ServiceProvider_AssociationRequested(object sender, AssociationRequestedEventArgs e)
        {
            OnAssociationRequested(e);
        }
        private void ServiceProvider_DataReceived(object sender, DataReceivedEventArgs e)
        {
            OnDataReceived(e);
        }

        private void ServiceProvider_PreLoginRequest(object sender, PreLoginRequestEventArgs e)
        {
            OnPreLoginRequest(e);
        }

        private void ServiceProvider_LoginRequest(object sender, LoginRequestEventArgs e)
        {
            OnLoginRequest(e);
        }

        private void ServiceProvider_LoginResult(object sender, LoginResultEventArgs e)
        {
            OnLoginResult(e);
        }

        private void ServiceProvider_LogoutRequest(object sender, LogoutRequestEventArgs e)
        {
            OnLogoutRequest(e);
        }

        /// <summary>
        /// No access modifier means private in C#, the same as the other relay handlers.
        /// </summary>
        void provider_EnterSessionRequest(object sender, EnterSessionRequestEventArgs e)
        {
            OnEnterSessionRequest(e);
        }

        void provider_EnterSessionResult(object sender, EnterSessionResultEventArgs e)
        {
            OnEnterSessionResult(e);
        }

        void provider_LeaveSessionRequest(object sender, LeaveSessionRequestEventArgs e)
        {
            OnLeaveSessionRequest(e);
        }

        private void ServiceProvider_Disconnected(object sender, EventArgs e)
        {
            OnDisconnected(e);
        }

        private void ServiceProvider_AccessStatusChanged(object sender, Common.EventArgs<AccessConstants> e)
        {
            OnAccessStatusChanged(e);
        }
        #endregion

        /// <summary>
        /// Subscribers attach to these rather than to the provider, so they stay attached when a
        /// derived class swaps providers and re-registers.
        /// </summary>
        public event EventHandler AssociationAccepted;
        public event EventHandler<AssociationRejectedEventArgs> AssociationRejected;
        public event EventHandler<AssociationAbortedEventArgs> AssociationAborted;
        public event EventHandler AssociationReleased;
        public event EventHandler<AssociationRequestedEventArgs> AssociationRequested;
        public event DataReceivedHandler DataReceived;
        public event PreLoginRequestHandler PreLoginRequest;
        public event LoginRequestHandler LoginRequest;
        public event LoginResultHandler LoginResult;
        public event LogoutRequestHandler LogoutRequest;
        public event LeaveSessionRequestHandler LeaveSessionRequest;
        public event EnterSessionRequestHandler EnterSessionRequest;
        public event EnterSessionResultHandler EnterSessionResult;
        public event Common.NotificationCommandHandler Notification;
        public event EventHandler<Common.EventArgs<AccessConstants>> AccessStatusChanged;
        public event EventHandler Disconnected;

    }


}
