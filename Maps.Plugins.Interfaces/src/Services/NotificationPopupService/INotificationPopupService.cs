/*
 * Shows a titled message popup; the second overload also takes hyperlink text and an Action.
 */
namespace Maps.Plugins.Interfaces.Services.NotificationPopupService
{
    using System;

    public interface INotificationPopupService
    {
        void Show(string title, string message);
        void Show(string title, string message, string hyperlinkText, Action hyperlinkAction);
    }
}
