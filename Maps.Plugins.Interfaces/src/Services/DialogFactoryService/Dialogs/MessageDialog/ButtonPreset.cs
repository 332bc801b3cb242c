/*
 * Dialog button layouts; OK, OKCancel, OkAndCancel and AskYesNo are aliases that share earlier
 * members' values.
 */
namespace Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
public enum ButtonPreset
{
    Ok,
    OkCancel,
    YesNo,
    YesNoCancel,
    Close,
    Custom,
    None,
    /// <summary>
    /// For example, Ok is 0, so OK is 0 too, and OkAndCancel equals OkCancel, which is 1.
    /// </summary>
    OK = Ok,
    OKCancel = OkCancel,
    OkAndCancel = OkCancel,
    AskYesNo = YesNo,
}
