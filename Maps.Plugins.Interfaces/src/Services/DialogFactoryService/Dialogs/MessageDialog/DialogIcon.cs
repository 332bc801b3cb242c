/*
 * Dialog icons; later names alias earlier ones, so Ok and Information both equal Info, which is 5.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

public enum DialogIcon
{
    None,
    Warning,
    Error,
    Custom,
    Question,
    Info,
    Information = Info,
    Exclamation = Warning,
    Ok = Info,
    WARNING = Warning,
}
