/*
 * Event data carrying the id of the double-clicked booked appointment.
 */
using System;

namespace de.syriria.VB.WartezimmerControl.Event_Args
{
	/// <summary>
	/// EventArgs für die DoubleClick-EventMethode
	/// </summary>
	public class AppointmentDoubleClickEventArgs : EventArgs
	{
		public int BelegteTerminId { get; private set; }
		public AppointmentDoubleClickEventArgs(int patId, int belegteTerminId)
		{
			BelegteTerminId = belegteTerminId;
		}
	}
}
