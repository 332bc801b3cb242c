/*
 * Declares a notification hub. A caller opens a pipeline by name, gets back the pipeline object,
 * passes it to info, warning or error calls and later hands it to ClosePipeline. Pipelines and
 * entries are exposed as lists, each with its own change event. Every Notify method takes an
 * isDebugMessage flag that defaults to false, next to a CaptureDebugMessages switch, a toggle for
 * showing entries and Clear.
 */
namespace Maps.Plugins.Interfaces.Services.NotificationsService
{
    using System;
    using System.Collections.Generic;

    public interface INotificationsService
    {
        event EventHandler PipelinesChanged;
        event EventHandler EntriesChanged;

        bool ShowNotificationEntries { get; set; }

        bool CaptureDebugMessages { get; set; }

        IList<INotificationPipeline> Pipelines { get; }
        IList<INotificationEntry> Entries { get; }

        INotificationPipeline OpenPipeline(string pipelineName);
        void ClosePipeline(INotificationPipeline pipeline);

        void NotifyInfo(INotificationPipeline pipeline, string message, bool isDebugMessage = false);
        void NotifyWarning(INotificationPipeline pipeline, string message, bool isDebugMessage = false);
        void NotifyError(INotificationPipeline pipeline, string message, bool isDebugMessage = false);

        void Clear();
    }
}
