/*
 * Gates EDS acquisition on the installed microscope. The constructor finds the microscope version,
 * checks it against the minimum for its major version, and checks that ChemiSem is installed. Only
 * when all of these pass does it create a MicroscopeProvider; any failed check logs a message and
 * leaves the service disabled. Prepare runs on a thread-pool thread under the same lock as
 * Dispose, switches the microscope to EDS and returns a TileAcquisition built on a new context.
 */
using System;
using System.Threading.Tasks;
using ChemiSemSal.Services;

namespace ChemiSemSal.EdsAcquisition.Interface
{
    public class AcquisitionService : IAcquisitionService
    {
        #region -- Fields --

        /// <summary>
        /// This stays null when a startup check fails, and is set back to null by Dispose, so
        /// IsEnabled reads false in both cases.
        /// </summary>
        private MicroscopeProvider _provider;

        private bool _disposed;
        /// <summary>
        /// Serializes Prepare against Dispose so the provider cannot be disposed while a tile is
        /// being prepared.
        /// </summary>
        private readonly object _mutex = new object();

        #endregion

        #region -- Ctors --

        public AcquisitionService()
        {
            // Registration happens even when the service ends up disabled, and Dispose reports the
            // matching disposal.
            ObjectsLifeTimeTracker.NotifyObjectCreated(this);

            var microscopeVersion = MicroscopeVersionProvider.TryGetVersion();
            if (microscopeVersion == null)
            {
                LoggingService.Error("Microscope installation not found.");

                return;
            }

            var microscopeMinimalSupportedVersion = SupportedPlatformVersions.TryGetMinimalSupportedVersion(microscopeVersion.Major);
            if (microscopeMinimalSupportedVersion == null)
            {
                LoggingService.Warning($"Microscope '{microscopeVersion}' is not supported.");

                return;
            }

            // Versions are compared part by part, so 27.4.3.27000 is older than the 27.4.3.27628
            // minimum and is rejected.
            if (microscopeVersion < microscopeMinimalSupportedVersion)
            {
                LoggingService.Warning($"Microscope version '{microscopeVersion}' is too old." +
                                       $" Minimum supported version is '{microscopeMinimalSupportedVersion}'.");

                return;
            }

            if (!ChemiSemInstallation.IsChemiSemInstalled)
            {
                LoggingService.Warning("ChemiSem is not installed.");

                return;
            }

            _provider = new MicroscopeProvider(microscopeVersion.Major);
        }

        #endregion

        #region -- IAcquisitionService Implementation --

        public bool IsEnabled => (_provider != null);

        public Task<ITileAcquisition> Prepare()
        {
            return Task.Run<ITileAcquisition>(() =>
            {
                lock (_mutex)
                {
                    // The disposed check runs first, so a disposed service throws
                    // ObjectDisposedException instead of the disabled error.
                    EnsureValidUnsafe();

                    if (!IsEnabled)
                    {
                        throw new InvalidOperationException("Acquisition service is disabled.");
                    }

                    // The first read of Microscope loads the version-specific implementation into
                    // its own AppDomain.
                    var microscope = _provider.Microscope;

                    microscope.EnableEdsSource();
                    microscope.PauseCcdCamera();
                    microscope.ForceNewContext();

                    // The active context is read only after ForceNewContext, so the acquisition
                    // works on the newly forced context.
                    var context = microscope.GetActiveContext();
                    if (!context.IsValid)
                    {
                        throw new InvalidOperationException("Current context is already invalidated.");
                    }

                    var spectrumSource = microscope.GetSpectrumSource();

                    // The TileAcquisition takes over the context and disposes it in its own
                    // Dispose.
                    return new TileAcquisition(context, spectrumSource);
                }
            });
        }

        #endregion

        #region -- IDisposable Implementation --

        public void Dispose()
        {
            lock (_mutex)
            {
                // Calling Dispose more than once does nothing after the first call.
                if (!_disposed)
                {
                    if (_provider != null)
                    {
                        _provider.Dispose();
                        _provider = null;
                    }

                    ObjectsLifeTimeTracker.NotifyObjectDisposed(this);

                    _disposed = true;
                }
            }
        }

        #endregion

        #region -- Utilities --

        private void EnsureValidUnsafe()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException($"{GetType().Name} was already disposed.");
            }
        }

        #endregion
    }
}
