/*
 * A message box view model with typed content, buttons set from a preset or added one at a time, a
 * "not again" option, and commands for each standard answer. ShowDialog is redeclared with new, so
 * calls made through this interface bind to this member rather than to the IDialogViewModel one.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

using System.Collections.ObjectModel;
using System.Windows.Input;

public interface IMessageBoxDialogViewModel<ContentType> : IDialogViewModel
    where ContentType : IViewModel
{
    ContentType Content { get; set; }

    void SetButtonPreset(ButtonPreset buttonPreset);
    void AddCustomButton(string title, ICommand command, bool isDefault, bool isCancel, bool isEnabled, string tooltip, string automationId);
    ObservableCollection<IButtonViewModel> Buttons { get; }

    bool IsNotAgainVisible { get; set; }
    bool IsNotAgainChecked { get; set; }

    new Result ShowDialog();

    ICommand NoCommand { get; }
    ICommand YesCommand { get; }
    ICommand CancelCommand { get; }
    ICommand OkCommand { get; }
    ICommand ToggleNotAgainCommand { get; }
}
