/*
 * A window view model whose ShowDialog returns a message dialog Result, also kept in a settable
 * Result property.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using MessageDialog;

public interface IDialogViewModel : IWindowViewModelBase
{
    Result Result { get; set; }
    Result ShowDialog();
}
