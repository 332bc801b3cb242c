/*
 * Severity of a notification entry, used by INotificationEntry.EntryType.
 */
namespace Maps.Plugins.Interfaces.Services.NotificationsService
{
    public enum NotificationEntryType
    {
        Info,
        Warning,
        Error
    }
}
