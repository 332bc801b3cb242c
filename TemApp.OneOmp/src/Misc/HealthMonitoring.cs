/*
 * Owns a HealthMonitor for one publisher name, starts it on request, and stops it on demand or
 * when the dispose stack is disposed. The monitor is pushed onto the dispose stack together with
 * an action that stops it, so disposing the stack both stops and disposes it.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Infra.InspectableData;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;

// ReSharper disable CheckNamespace

namespace TemApp.OneOmp.Misc
{
    public sealed class HealthMonitoring : DisposableObjectBase,
        IHealthMonitoring
    {
        #region Constructor

        public HealthMonitoring(IDisposeStack disposeStack, string publisherName) : base(disposeStack)
        {
            PublisherName = publisherName;

            HealthMonitor = base.DisposeStack.Push(new HealthMonitor());

            base.DisposeStack.Push(new DisposableAction(() => HealthMonitor?.StopMonitor()));
        }

        #endregion

        #region Private properties

        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(HealthMonitor));

        private string PublisherName { get; }
        private HealthMonitor HealthMonitor { get; }

        #endregion

        #region Public Methods

        public void StartHealthMonitoring()
        {
            // Without a publisher name, the start is skipped with a warning instead of throwing.
            if (string.IsNullOrEmpty(PublisherName))
            {
                Log.Developer1.Warning($@"Can not start Health Monitoring; no publisher name provided.");
                return;
            }

            HealthMonitor?.StartMonitor(PublisherName);
        }

        public void StopHealthMonitoring()
        {
            HealthMonitor?.StopMonitor();
        }

        #endregion
    }
}
