/*
 * Locates a vibration manager service through SKY service discovery and wraps it in an
 * application-level VibrationManager. GetVibrationManager turns any exception along the way into a
 * failed Result. Finding no suitable running product also gives a failed Result, with a message
 * and no exception. Discovery clients, the connected channel and a cleanup action are pushed onto
 * the caller's dispose stack rather than disposed here, so releasing them is left to whoever
 * disposes that stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Sky.Rpc;
using Sky.RootServiceDiscovery;
using Sky.ServiceDiscovery;
using Sky.ServiceDiscovery.Model;
using Sky.Logging;

namespace TemApp.OneOmp.Sky.VibrationManagement
{
    public static class VibrationManagerProvider
    {
        /// <summary>
        /// Matched case-insensitively against each running product's tags to pick the product that
        /// hosts the vibration manager.
        /// </summary>
        private const string VibrationManagerTag = "VibrationManagerIOM";

        /// <summary>
        /// Looked up within the chosen product's run id to get the address the channel connects to.
        /// </summary>
        private const string VibrationManagerServiceName = "VibrationManagerService";

        public static Result<IVibrationManager> GetVibrationManager(IDisposeStack disposeStack, Interfaces.IPlatformAccess platformAccess)
        {
            try
            {
                return GetVibrationManagerConnectedToSky(disposeStack, platformAccess);
            }
            catch ( Exception exception )
            {
                var message = $"Error accessing SKY interface.{Environment.NewLine}{exception}";
                Log.Developer1.Error(nameof(GetVibrationManager), message);
                return new Result<IVibrationManager>(false, (IVibrationManager)null, exception.Message);
            }
        }

        private static Result<IVibrationManager> GetVibrationManagerConnectedToSky(IDisposeStack disposeStack, Interfaces.IPlatformAccess platformAccess)
        {
            var vibrationManager = GetSkyVibrationManager(disposeStack);
            // Null means no tagged, running product was found; this is reported as an ordinary
            // failure and logged at Information, not Error.
            if ( vibrationManager == null )
            {
                Log.Developer2.Information(nameof(GetVibrationManager), "VibrationManager is not available via SKY.");
                return new Result<IVibrationManager>(false, (IVibrationManager)null, "VibrationManager is not available via SKY.");
            }

            var managedVibrationManager = new VibrationManager(disposeStack, platformAccess, vibrationManager);
            return Result.Ok<IVibrationManager>(managedVibrationManager);
        }

        private static global::VibrationManagement.IVibrationManager? GetSkyVibrationManager(IDisposeStack disposeStack)
        {
            var serviceDiscovery = GetServiceDiscovery(disposeStack);
            var allRunningProducts = GetRunningProducts(serviceDiscovery);
            // Takes the first product whose tags include the tag in any letter case and whose
            // status is Running; if several match, enumeration order decides.
            var runningProduct = allRunningProducts.FirstOrDefault(x => x.Tags.Contains(VibrationManagerTag, StringComparer.OrdinalIgnoreCase) && x.Status == ProductState.Running);
            if ( runningProduct == null )
            {
                return null;
            }

            var runId = runningProduct.RunId;
            var serviceAddress = serviceDiscovery.GetServiceAddress(runId, VibrationManagerServiceName);

            var vibrationManagerChannel = ChannelFactory.CreateAndConnectChannel(serviceAddress);

            var scope = ScopeFactory.CreateScope("SkyApp", new EmptyLogger());

            var vibrationManager = global::VibrationManagement.ClientVibrationManagerFactory.CreateVibrationManager(vibrationManagerChannel, scope);
            // The client is disconnected before the channel it runs over.
            disposeStack.Push(new Core.Utilities.Dispose.DisposableAction(() =>
                                                                          {
                                                                              vibrationManager.Disconnect();
                                                                              vibrationManager.TraceLevel = global::Sky.Logging.TraceLevel.RAW_MESSAGES;
                                                                              vibrationManagerChannel.Disconnect();
                                                                          }));

            return vibrationManager;
        }

        private static global::Sky.ServiceDiscovery.IServiceDiscoveryProvider GetServiceDiscovery(IDisposeStack disposeStack)
        {
            var serviceDiscoveryUrl = ServiceDiscoveryClient.GetDefaultAddress();
            // Push returns the pushed object, so each client is registered for disposal and used
            // in one step; the first client only serves to find the product-level discovery
            // address.
            var serviceDiscovery = disposeStack.Push(new ServiceDiscoveryClient(serviceDiscoveryUrl));

            var productServiceDiscoveryAddress = serviceDiscovery.GetServiceDiscoveryServiceAddress();
            var serviceDiscoveryProvider = disposeStack.Push(new ServiceDiscoveryProvider(productServiceDiscoveryAddress.Uri));

            return serviceDiscoveryProvider;
        }

        private static IEnumerable<RunningProductData> GetRunningProducts(global::Sky.ServiceDiscovery.IServiceDiscoveryProvider serviceDiscovery)
        {
            // Running products are queried by the machine id that discovery itself reports.
            var machineId = serviceDiscovery.GetMachineId();
            return serviceDiscovery.GetRunningProductsByMachineId(machineId);
        }

        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(VibrationManagerProvider));
    }
}
