/*
 * Thirteen monochromator states, EmissionOff (0) to UpgradeRequired (12). Undefined is 11, so a
 * default-initialised value reads as EmissionOff, not Undefined.
 */
namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum MonochromatorState
    {
        EmissionOff,
        EmissionOn,
        EmissionStandby,
        EmissionStandbyDewarTemperatureError,
        EmissionStandbyEmergency,
        EmissionStandbyHighVoltageOffByUser,
        EmissionStandbyVentError,
        EmissionSwitchingOff,
        EmissionSwitchingOn,
        Initialized,
        SystemError,
        Undefined,
        UpgradeRequired
    }
}
