/*
 * Describes an action (hide, logoff, shutdown) aimed at a host, with its mode, state and
 * countdown, and supplies localized display text for states and actions. The public constructor
 * derives the starting state from the mode. Binary serialization goes through a custom constructor
 * and GetObjectData, both handing the work to Utility. DefendIntervention loads its message text
 * from resources once.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace de.syriRia.Common
{
	[Serializable]
	public class Intervention : ISerializable
	{
		HostInformation mHost;

		InterventionAction mAction;
		InterventionMode mMode;

		InterventionState mState;

		int mCountdown;

		/// <summary>
		/// Turns a state into resource text for display. Revoked and any value not listed give an
		/// empty string instead of a resource lookup.
		/// </summary>
		public static string StateDisplayName(InterventionState state)
		{
			switch (state)
			{
				case InterventionState.Undefined:	return ResourceManager.GetResourceString("str186StateUndef");
				case InterventionState.Accepted:	return ResourceManager.GetResourceString("str187StateAccep");
				case InterventionState.Prepared:	return ResourceManager.GetResourceString("str188StatePrep");
				case InterventionState.Rejected: 	return ResourceManager.GetResourceString("str189StateReject");
				case InterventionState.Revoked:		return "";
				case InterventionState.Waiting:		return ResourceManager.GetResourceString("str190StateWaiting");
				default:							return "";
			}
		}

		/// <summary>
		/// Same pattern for actions. Any action outside the four listed gives an empty string.
		/// </summary>
		public static string ActionDisplayName(InterventionAction action)
		{
			switch (action)
			{
				case InterventionAction.Hide: return ResourceManager.GetResourceString("str191ActionHide");
				case InterventionAction.Logoff: return ResourceManager.GetResourceString("str192ActinLogoff");
				case InterventionAction.Shutdown: return ResourceManager.GetResourceString("str193ActionShutdown");
				case InterventionAction.ShutdownNewVersion: return ResourceManager.GetResourceString("str194ActionShNewVers");
				default: return "";
			}
		}

		public Intervention(HostInformation host, InterventionAction action, InterventionMode mode, int countdown)
		{
			Host = host;
			Action = action;
			Mode = mode;
			Countdown = countdown;

			// Only Prepare and Revoke get their own starting state. Every other mode value ends up
			// Waiting.
			if (Mode == InterventionMode.Prepare) 
			{																		// Prepare (to execute intervention)
				State = InterventionState.Prepared;
			}
			else if(Mode == InterventionMode.Revoke)
			{																		// Revoke
				State = InterventionState.Revoked;
			}
			else  
			{																		// Execute
				State = InterventionState.Waiting;
			}
		}

		/// <summary>
		/// The formatter calls this when deserializing, so the mode-to-state logic above does not
		/// run. State comes only from what Utility restores.
		/// </summary>
		protected Intervention(SerializationInfo info, StreamingContext context)
		{
			Utility.SetObjectData(this, info, context);
		}

		public HostInformation Host
		{
			get { return mHost; }
			set { mHost = value; }
		}

		public InterventionAction Action
		{
			get { return mAction; }
			set { mAction = value; }
		}

		public InterventionMode Mode
		{
			get { return mMode; }
			set { mMode = value; }
		}

		public InterventionState State
		{
			get { return mState; }
			set { mState = value; }
		}

		public int Countdown
		{
			get { return mCountdown; }
			set { mCountdown = value; }
		}

		public override string ToString()
		{
			// Reads Host.Key, so Host must be set before calling this.
			return String.Format("Intervention: Host={0}, Action={1}, Mode={2}, State={3}", this.Host.Key, this.Action, this.Mode, this.State);
		}

		/// <summary>
		/// Must stay in step with the deserializing constructor, since both rely on Utility for the
		/// field layout.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Utility.GetObjectData(this, info, context);
		}
	}
	
	public class DefendIntervention : CriticalOperation<DefendIntervention>
	{
		/// <summary>
		/// Runs once, before the type is first used, so Message is filled before anything reads it
		/// through this type.
		/// </summary>
		static DefendIntervention()
		{
			DefendIntervention.Message = ResourceManager.GetResourceString("str195DefendInterv");
		}
	}
}
