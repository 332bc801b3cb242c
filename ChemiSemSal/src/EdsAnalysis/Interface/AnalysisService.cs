/*
 * Owns the process-wide ChemiSem setup. The constructor creates the logger service, registers an
 * offline logger, enables the advanced license and creates the runtime, and Load opens tile
 * analyses from data folders. A shared mutex makes Load and Dispose exclusive, so Load fails with
 * ObjectDisposedException once Dispose has run.
 */
using System;
using Common.ComAdapters;
using BraroTec.Microanalysis.gen;
using ChemiSemSal.ComAdapters;
using ChemiSemSal.Services;

namespace ChemiSemSal.EdsAnalysis.Interface
{
    public class AnalysisService : IAnalysisService
    {
        private readonly object _mutex = new object();

        private readonly ComAdapter<LoggerService> _loggerService;
        private readonly OfflineChemiSemLogger _offlineChemiSemLogger;

        private readonly ComAdapter<IRuntime> _chemiSemRuntime;

        private bool _disposed;

        public AnalysisService()
        {
            ObjectsLifeTimeTracker.NotifyObjectCreated(this);

            _loggerService = new ComAdapter<LoggerService>(ComClasses.Create<LoggerService>(typeof(LoggerServiceClass)));

            _offlineChemiSemLogger = new OfflineChemiSemLogger();
            _loggerService.Call(service => service.RegisterLogger(_offlineChemiSemLogger));

            AdvancedChemiSemLicense.Enable();

            _chemiSemRuntime = new ComAdapter<IRuntime>(ComClasses.Create<IRuntime>(typeof(RuntimeClass)));
        }

        public ITileAnalysis Load(string dataPath, Resolution tileResolution)
        {
            lock (_mutex)
            {
                EnsureValidUnsafe();

                // The returned TileAnalysis has its own Dispose and is not tracked by this
                // service.
                return new TileAnalysis(dataPath, tileResolution);
            }
        }

        public void Dispose()
        {
            lock (_mutex)
            {
                if (!_disposed)
                {
                    // The runtime is released before the logger is unregistered, so the offline
                    // logger stays registered while the runtime exists.
                    _chemiSemRuntime.Dispose();

                    _loggerService.Call(service => service.UnregisterLogger(_offlineChemiSemLogger));
                    _loggerService.Dispose();

                    ObjectsLifeTimeTracker.NotifyObjectDisposed(this);

                    // Set last, so a second Dispose call does nothing.
                    _disposed = true;
                }
            }
        }

        private void EnsureValidUnsafe()
        {
            if (_disposed)
                throw new ObjectDisposedException($"{GetType().Name} was already disposed.");
        }
    }
}
