/*
 * Describes a notification pipeline, identified by a Guid and a name, with nullable open and close
 * times and a read-only nullable Duration.
 */
namespace Maps.Plugins.Interfaces.Services.NotificationsService
{
    using System;

    public interface INotificationPipeline
    {
        Guid Guid { get; set; }
        string Name { get; set; }
        DateTime? OpenedAt { get; set; }
        DateTime? ClosedAt { get; set; }
        TimeSpan? Duration { get; }
    }
}
