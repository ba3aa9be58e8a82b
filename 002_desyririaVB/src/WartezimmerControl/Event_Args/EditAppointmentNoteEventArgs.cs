/*
 * Carries the id of the master appointment whose note is to be edited; unlike the other event data
 * here, it does not derive from EventArgs.
 */
namespace de.syriria.VB.WartezimmerControl.Event_Args
{
	public class EditAppointmentNoteEventArgs
	{
		public int BelTermineMasterId { get; set; }
		public EditAppointmentNoteEventArgs(int belTermineMasterId)
		{
			BelTermineMasterId = belTermineMasterId;
		}
	}
}
