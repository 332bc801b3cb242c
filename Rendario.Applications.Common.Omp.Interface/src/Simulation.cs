using System.Configuration;

namespace Rendario.Applications.Common.Omp.Interface.Simulation
{
    /// <summary>
    /// Whether the application runs without an instrument: the "Simulation" application setting.
    /// </summary>
    public static class SimulationMode
    {
        public static bool IsApplicationInSimulation() =>
            bool.TryParse(ConfigurationManager.AppSettings["Simulation"], out var simulation) && simulation;
    }
}

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// The energy-filtered Falcon service is there when the application settings name its camera
    /// ("EfFalconServiceCameraName").
    /// </summary>
    public class EfFalconServiceAvailabilityProvider : IEfFalconServiceAvailabilityProvider
    {
        public string CameraName => ConfigurationManager.AppSettings["EfFalconServiceCameraName"];

        public bool IsAvailable => !string.IsNullOrEmpty(CameraName);
    }

    /// <summary>
    /// Reads the instrument server's settings in the registry.
    /// </summary>
    public class ServerRegistryReader
    {
        public const string ServerKey = @"SOFTWARE\Rendario\TEM Server";

        private readonly IRegistryHelper registryHelper;

        public ServerRegistryReader() : this(new RegistryHelper())
        {
        }

        public ServerRegistryReader(IRegistryHelper registryHelper)
        {
            this.registryHelper = registryHelper;
        }

        /// <summary>
        /// True when the server's "SmartStage" value says so; a missing value means a classic stage.
        /// </summary>
        public bool IsSmartStageAvailable() =>
            bool.TryParse(registryHelper.GetStringValue(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64, ServerKey, "SmartStage"), out var smartStage) && smartStage;
    }
}
