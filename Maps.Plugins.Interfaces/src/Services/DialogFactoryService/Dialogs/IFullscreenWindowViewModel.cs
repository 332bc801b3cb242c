/*
 * A window view model shown with Show on a chosen Windows Forms Screen.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using System.Windows.Forms;

public interface IFullscreenWindowViewModel : IWindowViewModelBase
{
    void Show();
    Screen Screen { get; set; }
}
