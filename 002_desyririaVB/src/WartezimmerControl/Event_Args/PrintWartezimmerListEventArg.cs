/*
 * Bundles what printing the waiting-room list needs: the item models, the waiting-area name and
 * the active filter. The item sequence is stored as passed, so a lazy query runs only when it is
 * enumerated.
 */
using System.Collections.Generic;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{
	public class PrintWartezimmerListEventArg
	{
		public IEnumerable<DataLayer.WartezimmerItemModel> Items { get; private set; }

		public string WartebereichName { get; private set; }

		public syriRia.Settings.WartezimmerFilter Filter { get; private set; }

		public PrintWartezimmerListEventArg(IEnumerable<DataLayer.WartezimmerItemModel> items, string wartebereichName,
			syriRia.Settings.WartezimmerFilter filter)
		{
			Items = items;
			WartebereichName = wartebereichName;
			Filter = filter;
		}
	}
}
