/*
 * Bundles platform services shared by the adapters: a COM dispatcher, an event dispatcher, file
 * system access, energy filter support checks, configuration, the registry and UEC notifications.
 * VibrationManagerBase posts its events through EventDispatcher.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Types;

using TemApp.Core.Utilities.Dispatchers;

namespace TemApp.OneOmp.Interfaces
{
  public interface IPlatformAccess
  {
    /// <summary>
    /// COM and event work have separate dispatchers.
    /// </summary>
    IDispatcher COMDispatcher { get; }
    IDispatcher EventDispatcher { get; }
    IFileSystemProvider FileSystemProvider { get; }
    IEnergyFilterSupportProvider EnergyFilterSupportProvider { get; }
    IConfigHelper ConfigHelper { get; }

    IRegistryHelper RegistryHelper { get; }
    IUECNotifications UECNotifications { get; }
  }
}
