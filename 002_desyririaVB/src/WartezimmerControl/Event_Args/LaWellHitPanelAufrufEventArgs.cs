/*
 * Event data holding a single patient id, fixed at construction.
 */
using System;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{ 
	public class LaWellHitPanelAufrufEventArgs : EventArgs
	{
		public int PatId { get; private set; }

		public LaWellHitPanelAufrufEventArgs(int patId)
		{
			PatId = patId;
		}
	}
}
