/*
 * Holds the user's choice to enable automatic updates as a settable flag.
 */
namespace Maps.Plugins.Interfaces.Services.AutoUpdateService;

public interface IAutoUpdateSettings
{
    bool IsAutoUpdateEnabledByUser { get; set; }
}
