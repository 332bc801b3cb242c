/*
 * Describes a notification entry: its pipeline, its Info, Warning or Error type, details, date and
 * a read-only Name.
 */
namespace Maps.Plugins.Interfaces.Services.NotificationsService
{
    using System;

    public interface INotificationEntry
    {
        INotificationPipeline Pipeline { get; set; }
        NotificationEntryType EntryType { get; set; }
        string Details { get; set; }
        DateTime Date { get; set; }
        string Name { get; }
    }
}
