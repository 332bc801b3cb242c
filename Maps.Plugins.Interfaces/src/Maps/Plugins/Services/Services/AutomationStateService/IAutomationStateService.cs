/*
 * Exposes one read-only flag reporting whether the current run is an automation run.
 */
namespace Maps.Plugins.Services.Services.AutomationStateService
{
    public interface IAutomationStateService
    {
        bool IsThisAnAutomationRun { get; }
    }
}
