/*
 * Event data with no fields; raising the event is itself the whole signal.
 */
using System;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{
	public class CanConfirmArrivalEventArgs : EventArgs
	{
		public CanConfirmArrivalEventArgs()
		{
		}
	}
}
