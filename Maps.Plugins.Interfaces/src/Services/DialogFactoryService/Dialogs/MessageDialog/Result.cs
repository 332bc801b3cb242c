/*
 * Dialog outcomes; OK and YES alias Ok (0) and Yes (3).
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
public enum Result
{
    Ok,
    Cancel,
    Close,
    Yes,
    No,
    Custom,
    OK = Ok,
    YES = Yes,
}
