/*
 * Builds the shared services handed out through IPlatformAccess: two dispatchers, each running on
 * its own MTA thread, one for COM calls and one for events, plus file system, configuration,
 * registry, energy filter and UEC notification helpers. Everything is created once in the
 * constructor and exposed through get-only properties, so every consumer of one instance shares
 * the same objects.
 */
using System.Threading;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Logging;
using TemApp.OneOmp.Generic.Pillar;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Generic
{
    /// <summary>
    /// One OMP service access methods
    /// </summary>
    public sealed class PlatformAccess : DisposableObjectBase, IPlatformAccess
    {
        public IDispatcher COMDispatcher { get; }
        
        public IDispatcher EventDispatcher { get; }

        public IFileSystemProvider FileSystemProvider { get; }

        public IEnergyFilterSupportProvider EnergyFilterSupportProvider { get; }

        public IConfigHelper ConfigHelper { get; }
        public IRegistryHelper RegistryHelper { get; }
        public IUECNotifications UECNotifications { get; }
        private static readonly LogMessage _log = new LogMessage(Constants.LogOriginator, typeof(PlatformAccess));

        /// <summary>
        /// Only the file system provider and the config helper can be supplied from outside.
        /// Passing null, or leaving them out, makes the constructor create the default
        /// implementations, while the other helpers are always created new here.
        /// </summary>
        public PlatformAccess(IDisposeStack disposeStack, IFileSystemProvider fileSystemProvider = null, IConfigHelper configHelper = null) : base(disposeStack)
        {
            COMDispatcher = new Dispatcher(DisposeStack, "COMDispatcher", "COM Dispatcher", ApartmentState.MTA);
            _log.Developer2.Information($"New Thread: '{COMDispatcher.Name}' with Id: {COMDispatcher.ThreadId}.");

            EventDispatcher = new Dispatcher(DisposeStack, "EventDispatcher", "Event Dispatcher", ApartmentState.MTA);
            _log.Developer2.Information($"New Thread: '{EventDispatcher.Name}' with Id: {EventDispatcher.ThreadId}.");

            EnergyFilterSupportProvider = new EnergyFilterSupportProvider();
            ConfigHelper = configHelper ?? new ConfigHelper();
            FileSystemProvider = fileSystemProvider ?? new FileSystemProvider();

            RegistryHelper = new RegistryHelper();
            UECNotifications = new UECNotifications();
        }
    }
}
