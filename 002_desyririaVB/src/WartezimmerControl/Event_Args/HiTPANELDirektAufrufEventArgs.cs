/*
 * Event data holding a patient id and a room id, both fixed at construction.
 */
using System;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{
	public class HiTPANELDirektAufrufEventArgs : EventArgs
	{
		public int PatId { get; private set; }
		public int RaumId { get; private set; }

		public HiTPANELDirektAufrufEventArgs(int patId, int raumId)
		{
			PatId = patId;
			RaumId = raumId;
		}

	}
}
