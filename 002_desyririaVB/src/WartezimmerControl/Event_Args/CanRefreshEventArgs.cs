/*
 * Event data with a settable CanRefresh flag, false by default, through which handlers give their
 * answer.
 */
using System;



namespace de.syriria.VB.WartezimmerControl.Event_Args
{

	public class CanRefreshEventargs : EventArgs
	{
		public bool CanRefresh { get; set; }

		public CanRefreshEventargs()
		{
		}
	}
}
