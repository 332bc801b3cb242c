/*
 * A progress dialog view model with typed content, a cancel button and command, close and
 * visibility options, a cancellation token and a send-to-background event. Content and ShowDialog
 * are redeclared with new, hiding the IDialogViewModel members when used through this interface;
 * it is disposable.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog;

using System.Threading;
using System.Windows.Input;

public interface IProgressDialogViewModel<ContentType>:IDialogViewModel,IDisposable
    where ContentType : IViewModel
{
    new ContentType Content { get; set; }

    IButtonViewModel CancelButton { get; set; }

    bool CancelOnClose { get; set; }

    bool IsCancelVisible { get; set; }

    bool IsSendToBackgroundVisible { get; set; }

    new MessageDialog.Result ShowDialog();

    CancellationToken CancellationToken { get;  }

    ICommand CancelCommand { get; }

    event EventHandler SendToBackground;
}
