/*
 * Holds a wait time for a message dialog as a settable TimeSpan.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
public interface IMessageDialogWaitTime
{
    TimeSpan WaitTime { get; set; }
}
