/*
 * Event handler signature for notifications received with NotificationEventArgs.
 */
namespace de.syriRia.Common
{
	public delegate void NotificationCommandHandler(object sender, NotificationEventArgs e);
}
