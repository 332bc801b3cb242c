/*
 * Service locator: services are registered as factory functions keyed by a type parameter and
 * fetched by type. Initialization is requested through InitializeServices and can be observed
 * through an event, a flag or a wait method.
 */
namespace Maps.Plugins.Interfaces.Services.ServiceLocator
{
    using System;

    public interface IPluginsServiceLocator
    {
        void RegisterService<T>(Func<object> serviceCreator);
        bool IsServiceRegistered<T>();
        T GetService<T>();

        void InitializeServices();

        event EventHandler ServicesIntitialized;

        bool IsServicesInitialized { get; }

        void WaitForServiceInitialized();
    }
}
