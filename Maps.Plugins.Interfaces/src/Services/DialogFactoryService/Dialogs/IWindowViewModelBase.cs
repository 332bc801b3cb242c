/*
 * Shared window view model contract: title, content, synchronous and modal flags, and control over
 * closing. It also has hide and close operations with HideRequested and Closed events, a settable
 * IsClosed flag and a close command.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;

using System.Windows.Input;
using Rendario.Applications.Perseus.Base.Interfaces;

public interface IWindowViewModelBase : IViewModel, IClosing
{
    string Title { get; set; }
    IViewModel Content { get; set; }
    bool IsSynchronous { get; set; }
    bool IsModal { get; set; }
    bool AllowClosing { get; set; }
    event EventHandler HideRequested;
    void Hide();
    void Close();
    event EventHandler Closed;
    bool IsClosed { get; set; }
    ICommand CloseCommand { get; }
}
