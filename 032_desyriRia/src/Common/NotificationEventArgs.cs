/*
 * Event data exposing one command notification in a readonly public field fixed by the
 * constructor.
 */
using System;

using de.syriRia.Common.Interfaces;

namespace de.syriRia.Common {
    public class NotificationEventArgs : EventArgs {
        public readonly ICommandNotification Notification;
        public NotificationEventArgs(ICommandNotification notification) {
            Notification = notification;
        }
    }
}
