/*
 * Message content with an icon, a message and object arguments held alongside that message.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.Contents;

public interface ISimpleMessageContentViewModel : IViewModel
{
    DialogIcon DialogIcon { get; set; }
    string Message { get; set; }
    object[] MessageArgs { get; set; }
}
