/*
 * A message box dialog view model exposing typed custom content; TContent must be an IViewModel.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;

public interface ICustomContentDialogViewModel<TContent> : MessageDialog.IMessageBoxDialogViewModel<TContent> where TContent : IViewModel
{
    TContent Content { get; set; }
}
