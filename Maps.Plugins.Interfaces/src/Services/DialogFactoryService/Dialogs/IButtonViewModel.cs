/*
 * A dialog button view model with enabled, default, cancel and text state, plus a countdown timer
 * start.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;

public interface IButtonViewModel : IViewModel
{
    bool IsEnabled { get; set; }
    bool IsDefault { get; set; }
    bool IsCancel { get; set; }
    string Text { get; set; }

    void StartTimer(TimeSpan countDown);
}
