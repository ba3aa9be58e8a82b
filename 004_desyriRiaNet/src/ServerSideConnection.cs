/*
 * Server end of a symmetric connection. Notification register and unregister messages raise the
 * Register, Unregister and UnregisterAll events and send replies. Pre-login, login, logout and
 * session requests are executed against the plugin instances in mInstances. Along the way it
 * tracks the remote host information and the logged-in user id. On a master server it also
 * broadcasts each session-state change through Notify. Intercept and HasInterceptors let callers
 * ask those same plugins whether a command is intercepted.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Diagnostics;

using de.syriRia.Common;
using de.syriRia.Common.PlugIn;
using de.syriRia.Diagnostics;


namespace de.syriRia.Net
{
	public class ServerSideConnection : SymmetricConnection
	{
		public event EventHandler<EventArgs<Type>> Register;
		public event EventHandler<EventArgs<Type>> Unregister;
		public event EventHandler<EventArgs<Type>> UnregisterAll;

		private int					mLoggedInUserID;
		private string				mKey;


		/// <summary>
		/// Gets the key of the remote end point
		/// </summary>
		public string Key
		{
			// The key is built from RemoteEndPoint on the first read after an endpoint is known.
			// It is then cached for later reads.
			get
			{
				// if we dont read it yet, do it now
				if (RemoteEndPoint != null && string.IsNullOrEmpty(mKey))
				{
					mKey = RemoteEndPoint.ToString();
				} //end-if

				return mKey;
			}
		}

		public int LoggedInUserID
		{
			get
			{
			  return mLoggedInUserID;
			}
		}


		HostInformation mRemoteHostInformation;

		public HostInformation RemoteHostInformation
		{
			get
			{
				return mRemoteHostInformation;
			}
		}

		public ServerSideConnection(ServiceProvider serviceProvider) : 
			base(serviceProvider)
		{}


		private void Notify(SessionChangeState state)
		{
			Notify(state, false);
		}

		/// <summary>
		/// Passing true sends a clone of the session instead of the live object. Exceptions are
		/// logged and swallowed, so a failed notification never escapes into the request handler
		/// that called it.
		/// </summary>
		private void Notify(SessionChangeState state, bool cloneSession)
		{
			try
			{
				Session s = ServiceProvider.GetSession();
				
				if (cloneSession)
				{
					s = Utility.Clone(s);
				} //end-if

				// nur auf dem Master aktivieren
				if (MdApplicationContext.Host.OpMode == ModeOfOperation.MasterServer)
				{
					PluginBase.ServerContext.SendNotification(new SessionStateChangedNotification(s, state));
				} //end-if
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
			} //end-try-catch
		} //end-method

		protected override void OnDisconnected(EventArgs e)
		{
			base.OnDisconnected (e);
		}

		/// <summary>
		/// closes the current connection
		/// </summary>
		/// <param name="ex">can be null</param>
		public override void Disconnect(Exception ex)
		{
			// The service provider first releases the association and then disconnects, with any
			// error logged. base.Disconnect runs in every case, even when ServiceProvider is null
			// or one of those calls throws.
			try
			{
				if (this.ServiceProvider != null)
				{
				  this.ServiceProvider.AReleaseRequest();

					this.ServiceProvider.Disconnect(ex);
				} //end-if
			}
			catch (Exception eX)
			{
				Verboser.WriteLineError(eX);
			} //end-try-catch

			base.Disconnect(ex);
		}//end-method



		/// <summary>
		/// Returns true as soon as any plugin has an interceptor for the given issuer name, and
		/// false when none does.
		/// </summary>
		public bool HasInterceptors(string issuerName)
		{
			foreach (KeyValuePair<PluginBase, FunctionList> pair in mInstances)
			{
				MethodInfo methodInfo = pair.Value.GetInterceptor(pair.Key, issuerName);
				
				if (methodInfo != null)
				{
					return true;
				} //end-if
			} //end-foreach

			return false;
		} //end-method


		/// <summary>
		/// Plugins are tried in order, and only those with an interceptor for the command's full
		/// type name are called. The first one that returns an InterceptionResult is counted once
		/// and passes on its Canceled flag, and then the loop stops. A plugin returning anything
		/// else is skipped. An exception is stored on the result rather than thrown.
		/// </summary>
		public InterceptionResult Intercept(CommandBase command)
		{
			InterceptionResult result = new InterceptionResult(command);
			try
			{
				foreach (KeyValuePair<PluginBase, FunctionList> pair in mInstances)
				{
					MethodInfo methodInfo = pair.Value.GetInterceptor(pair.Key, command.GetType().FullName);
					
					if (methodInfo != null)
					{
						InterceptionResult i = pair.Value.Intercept(pair.Key, command) as InterceptionResult;

						if (i != null)
						{
							result.IncreaseInterception();

							if (i.Canceled)
							{
								result.Canceled = true;
							} //end-if

							break;
						} //end-if
					} //end-if
				}//end-foreach
			}
			catch (Exception ex)
			{
			  result.Exception = ex;
			}//end-try-catch
				
			return result;
		}//end-method


		protected virtual void OnRegister(Type t)
		{
			if (Register != null)
			{
				Register(this, new EventArgs<Type>(t));
			} //end-if
		} //end-method

		protected virtual void OnUnregister(Type t)
		{
			if(Unregister != null)
			{
				Unregister(this, new EventArgs<Type>(t));
			} //end-if
		} //end-method

		protected virtual void OnUnregisterAll()
		{
			if(UnregisterAll != null)
			{
				// UnregisterAll is raised with a null type, because it applies to all notification
				// types.
				UnregisterAll(this, new EventArgs<Type>(null));
			} //end-if
		} //end-mehtod

		/// <summary>
		/// Handled is set up front and reset only for unknown types, so base.OnDataReceived can see
		/// whether this class consumed the message. Incoming result messages are consumed with no
		/// further action.
		/// </summary>
		protected sealed override void OnDataReceived(DataReceivedEventArgs e)
		{
			e.Handled = true;

			if (e.Typename == typeof(RegisterNotificationRequest).FullName)
			{
				RegisterNotificationRequest rgreq = e.Data as RegisterNotificationRequest;
				OnRegister(rgreq.NotificationType);

				if (!e.DontSendResult)
				{
					// Only the register branch checks DontSendResult. The two unregister branches
					// below always reply.
					Send(new RegisterNotificationResult(rgreq));
				} //end-if

			} //end-if

			else if (e.Typename == typeof (RegisterNotificationResult).FullName)
			{

			} // end-else-if

			else if (e.Typename == typeof (UnregisterNotificationRequest).FullName)
			{
				UnregisterNotificationRequest urreq = e.Data as UnregisterNotificationRequest;
				OnUnregister(urreq.NotificationType);

				Send (new UnregisterNotificationResult (urreq)); 
			} // end-else-if

			else if (e.Typename == typeof (UnregisterNotificationResult).FullName)
			{

			} // end-else-if

			else if (e.Typename == typeof (UnregisterAllNotificationsRequest).FullName)
			{
				UnregisterAllNotificationsRequest uareq = e.Data as UnregisterAllNotificationsRequest; ;
				OnUnregisterAll();

				Send (new UnregisterAllNotificationsResult(uareq));
				
			} // end-else-if
			else if (e.Typename == typeof (UnregisterAllNotificationsResult).FullName)
			{

			} // end-else-if

			else
			{
				e.Handled = false;
			} // end-else

			base.OnDataReceived(e);				
		} //end-method



		/// <summary>
		/// The login is executed only when a result is expected. With DontSendResult, the request
		/// counts as granted and the user id becomes 0.
		/// </summary>
		protected override void OnLoginRequest(LoginRequestEventArgs e)
		{
			LoginResult result = null;

			if (!e.DontSendResult)
			{
				result = Execute(e.LoginRequest) as LoginResult;
			} //end-if

			// On success the remote host and user id are stored and LoggedIn is notified.
			// Otherwise both are cleared and no notification is sent.
			if (e.DontSendResult || result.Result == AccessConstants.Granted)
			{
				mRemoteHostInformation = e.LoginRequest.HostInformation;
				mLoggedInUserID = result != null ? result.BenutzerID : 0;
				Notify(SessionChangeState.LoggedIn);
			} //end-if
			else
			{
				mRemoteHostInformation = null;
				mLoggedInUserID = 0;
			} //end-else

			base.OnLoginRequest(e);
		}


		/// <summary>
		/// If no plugin returns a LogoutResponse, an empty one is built so that a reply is still
		/// sent. State is cleared and LoggedOut is notified whether or not a reply was requested.
		/// </summary>
		protected override void OnLogoutRequest(LogoutRequestEventArgs e)
		{
			if (!e.DontSendResult)
			{
				LogoutResponse response = Execute(e.LogoutRequest, mInstances) as LogoutResponse;

				if (response == null)
				{
					response = new LogoutResponse(e.LogoutRequest);
				} //end-if
			
				Send(response);
			} //end-if

			mRemoteHostInformation = null;
			mLoggedInUserID = 0;
			Notify(SessionChangeState.LoggedOut);
			base.OnLogoutRequest (e);
		} //end-method


		protected override void OnPreLoginRequest(PreLoginRequestEventArgs e)
		{
			// Only a master server builds and sends a pre-login reply. Every host still records
			// the remote host information below.
			if (MdApplicationContext.Host.OpMode == ModeOfOperation.MasterServer)
			{
				Exception exception = null;
				UpdateInformationSyriRia info = new UpdateInformationSyriRia(false);
				List<LogOnInformation> list = new List<LogOnInformation>();

				foreach (KeyValuePair<PluginBase, FunctionList> pair in mInstances)
				{
					// A plugin that returns a failed PreLoginResult stops the loop, and its
					// exception is attached to the reply. A successful one appends its log-on
					// entries, and its UpdateInformation replaces any earlier one, so the last
					// successful plugin wins.
					PreLoginResult result = pair.Value.Invoke(pair.Key, e.PreLoginRequest) as PreLoginResult;

					if (result != null)
					{
						if (!result.Success)
						{
							exception = result.Exception;
							break;
						} //end-if

						list.AddRange(result.LogOnInformations.GetRange(0, result.LogOnInformations.Count));
						info = result.UpdateInformation;
					} //end-if
					else
					{
						PluginState pi = pair.Value.PluginState;

						// Plugins that return no result contribute each domain whose key is not
						// yet listed. Example: two plugins that both report domain key "A" yield
						// one entry. These entries use an empty product, the public RSA part only
						// (ExportParameters(false)) and auto-log-on id 0.
						for (int i = 0; i < pi.DomainStates.Length; i++)
						{
							bool found = false;

							for (int j = 0; j < list.Count; j++)
							{
								if (list[j].Key == pi.DomainStates[i].Domain.Key)
								{
									found = true;
									break;
								} //end-if
							} //end-for

							if (!found)
							{
								list.Add(new LogOnInformation("", pi.DomainStates[i].Domain.Key,
									pi.DomainStates[i].Domain.DisplayName,
									pi.DomainStates[i].Domain.RSA.ExportParameters(false), 0));
							} //end-if
						} //end-for
					} //end-else
				} //end-foreach

				PreLoginResult r = new PreLoginResult(e.PreLoginRequest, list, info);

				if (exception != null)
				{
					r.Exception = exception;
				} //end-if

				// The reply is sent asynchronously before Connected is notified.
				ServiceProvider.BeginSendCommand(r);
				Notify(SessionChangeState.Connected);
			} //end-if

			mRemoteHostInformation = e.PreLoginRequest.HostInformation;

			base.OnPreLoginRequest(e);
		}


		protected override void OnEnterSessionRequest(EnterSessionRequestEventArgs e)
		{
			EnterSessionResult result = null;

			result = Execute(e.Request) as EnterSessionResult;

			// EnteredSession is notified only when the executed request succeeds.
			if (result.Success)
			{
				Notify(SessionChangeState.EnteredSession);
			} //end-if

			base.OnEnterSessionRequest(e);
		}

		protected override void OnLeaveSessionRequest(LeaveSessionRequestEventArgs e)
		{
			LeaveSessionResult result = null;

			result = Execute(e.Request) as LeaveSessionResult;

			// LeftSession is notified whatever the executed request returned.
			Notify(SessionChangeState.LeftSession);
			base.OnLeaveSessionRequest(e);
		} //end-method	
	}
}
