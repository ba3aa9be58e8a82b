/*
 * Event data with the item in question and a settable CanRaumWechsel flag, false by default,
 * through which handlers answer whether the room may change.
 */
using de.syriria.VB.WartezimmerControl.ViewModel;
using System;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{
	public class CanRaumWechselEventArgs : EventArgs
	{
		public bool CanRaumWechsel { get; set; }

		public WartezimmerItemViewModel Item { get; private set; }

		public CanRaumWechselEventArgs(WartezimmerItemViewModel item)
		{
			Item = item;
		}
	}
}
