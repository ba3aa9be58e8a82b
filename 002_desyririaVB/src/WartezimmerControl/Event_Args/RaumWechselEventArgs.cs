/*
 * Event data wrapping the RaumWechselData that describes a room change.
 */
using de.syriRia.Settings;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{
	public class RaumWechselEventArgs
	{
		public RaumWechselData Data { get; private set; }

		public RaumWechselEventArgs(RaumWechselData data)
		{
			Data = data;
		}
	}
}
