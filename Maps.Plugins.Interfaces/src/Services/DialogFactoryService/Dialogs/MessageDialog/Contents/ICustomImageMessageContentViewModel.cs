/*
 * Message content that shows a text message with an image named by a resource string.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.Contents;
public interface ICustomImageMessageContentViewModel : IViewModel
{
    string ImageResourceName { get; set; }
    string Message { get; set; }
}
