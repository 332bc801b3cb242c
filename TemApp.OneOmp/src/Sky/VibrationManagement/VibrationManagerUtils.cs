/*
 * Chooses the vibration manager for a given TEM server version. It returns the SKY-backed manager
 * when the version is at least Constants.TEM719 and discovery succeeds, and otherwise the
 * UnAvailableVibrationManager instance.
 */
using System;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Generic.VibrationManagement;

namespace TemApp.OneOmp.Sky.VibrationManagement;

public static class VibrationManagerUtils
{
    public static IVibrationManager GetSupportedVibrationManager(IDisposeStack disposeStack, Interfaces.IPlatformAccess platformAccess, Version temServerVersion)
    {
        // Older servers skip discovery entirely, so no SKY clients are created or pushed onto the
        // dispose stack.
        if ( temServerVersion >= Constants.TEM719 )
        {
            var result = VibrationManagerProvider.GetVibrationManager(disposeStack, platformAccess);
            if ( result.Succeeded )
            {
                var supportedVibrationManager = result.Value;
                Log.Developer1.Information("Using " + supportedVibrationManager.GetType().FullName + " for VibrationManager support.");
                return supportedVibrationManager;
            }
        }

        // Reached both for older versions and for failed discovery; the failure message from the
        // Result is not logged here.
        Log.Developer1.Information(nameof(GetSupportedVibrationManager), "Vibration management not available, returning UnAvailableVibrationManager.");
        return UnAvailableVibrationManager.Instance;
    }

    private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(VibrationManagerUtils));
}
