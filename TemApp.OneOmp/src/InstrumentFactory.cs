/*
 * Picks the instrument implementation for the running system and owns it until it is torn down.
 * The constructor registers a factory delegate for each candidate and builds the shared platform
 * access. IsSupported connects a throwaway IOM4 instrument to check the TEM server version. Create
 * then builds every candidate and keeps the first one that connects. Destroy, which also runs when
 * the dispose stack is disposed, releases the platform access and the kept instrument.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Generic;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp
{
    /// <summary>
    /// The InstrumentFactory determines, based on available systems, which InstrumentImplementation to use.
    /// </summary>
    public sealed class InstrumentFactory : DisposableObjectBase, IInstrumentFactory
    {
        #region Properties

        /// <summary>
        /// Candidate constructors, tried by Create in the order they were added; each call builds a
        /// new, unconnected instance.
        /// </summary>
        private List<Func<InstrumentConstructorArgs, InstrumentBase>> AvailableInstruments { get; } = new List<Func<InstrumentConstructorArgs, InstrumentBase>>();

        /// <summary>
        /// Set only by Create on a successful connection; Destroy uses null here as its "nothing to
        /// release" signal.
        /// </summary>
        private IInstrument Instrument { get; set; }

        private IPlatformAccess PlatformAccess { get; set; }

        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(InstrumentFactory));

        #endregion

        #region Constructor

        /// <summary>
        /// The file system provider and config helper may be null; they are passed unchanged to
        /// PlatformAccess.
        /// </summary>
        public InstrumentFactory(IDisposeStack disposeStack, IFileSystemProvider fileSystemProvider=null, IConfigHelper configHelper=null)
            : base(disposeStack)
        {
            // IOM4 is the only implementation registered, so Create has a single candidate.
            AvailableInstruments.Add(args => new IOM4.Instrument(args));
            InitializePlatform(fileSystemProvider, configHelper);

            // Registering Destroy here means the instrument and platform access are released when
            // the caller disposes the stack, even if Destroy is never called through the
            // interface.
            DisposeStack.Push(new DisposableAction(Destroy));
        }

        #endregion

        #region Initialization

        #region Platform

        private void InitializePlatform(IFileSystemProvider fileSystemProvider=null, IConfigHelper configHelper=null)
        {
            PlatformAccess = new PlatformAccess(DisposeStack, fileSystemProvider, configHelper);
        }

        #endregion

        #region Evaluate IOM Version

        private Result IsSupported()
        {
            Version minimalTemServerVersion = Constants.TEM717;
            // Uses a fresh default configuration, so the probe ignores the configuration later
            // passed to Create.
            InstrumentConstructorArgs args = (DisposeStack, (IOmpConfiguration)new OmpConfigurationBase(), PlatformAccess);
            var iom4Instrument = new IOM4.Instrument(args);
            
            try
            {
                Result result = iom4Instrument.InstrumentConnectionItf.Connect();
                if (!result.Succeeded)
                {
                    return Result.Failed($"Can not connect to IOM4 Instrument ({result.Message})");
                }
                // The version must be at least 7.17, the TEM717 constant; for example, a server
                // reporting 7.16 fails here while 7.17 or 7.22 passes.
                if (iom4Instrument.InstrumentItf.Configuration.TemServerVersion < minimalTemServerVersion)
                {
                    return Result.Failed($"Current TEM server version ({iom4Instrument.InstrumentItf.Configuration.TemServerVersion}) is not supported by OneOMP (>= {minimalTemServerVersion}).");
                }
                return Result.Ok();
            }
            finally
            {
                // The probe instance is disposed on every path, including failures and exceptions,
                // so Create later starts from a new connection.
                DisposeStack.DisposeItem(iom4Instrument);
            }
        }

        #endregion

        #endregion

        #region Create / Destroy

        #region Create

        /// <summary> Determines which TEM configuration is available on the 'system' and initializes the correct TEM implementation </summary>
        /// <returns> An Instrument implementation that works on the 'system'. </returns>
        /// <exception cref="ArgumentException"></exception>
        private IInstrument Create(IOmpConfiguration ompConfiguration)
        {
            // Builds every candidate up front, all sharing the same dispose stack, configuration
            // and platform access.
            var availableInstances = AvailableInstruments
                .Select(constructor => constructor(((InstrumentConstructorArgs)(DisposeStack, ompConfiguration, PlatformAccess))))
                .ToList();

            var instanceIds = availableInstances.Select(x => x.InstrumentConnectionItf.Details.Id).ToArray();
            Log.Developer2.Information("Trying to find a matching IInstrument implementation in following order:" + Environment.NewLine +
                                       instanceIds.ToDelimitedString(", "));

            foreach (var instanceId in instanceIds)
            {
                // If two candidates share an Id, this picks the first one each time.
                var instance = availableInstances.FirstOrDefault(x => x.InstrumentConnectionItf.Details.Id == instanceId);
                if (instance == null)
                {
                    throw new ArgumentException(instanceId + " is not a valid Instrument");
                }

                Result connectionResult = instance.InstrumentConnectionItf.Connect();
                if (connectionResult.Succeeded)
                {
                    // The losing candidates are disposed so only the connected instance stays
                    // alive.
                    foreach (var instanceToBeDisposed in availableInstances.Except(new[] { instance }))
                    {
                        TemApp.Core.Utilities.Dispose.DisposeUtils.TryDispose(DisposeStack, instanceToBeDisposed);
                    }
                    Log.Developer2.Information("Using " + instance.InstrumentConnectionItf.Details.Id + ", " +
                                               instance.InstrumentConnectionItf.Details.Description + ".");
                    Log.Developer2.Information($"TEMVersion: {instance.InstrumentItf.Configuration.TemServerVersion}.");
                    Instrument = instance;
                    return Instrument;
                }

                Log.Developer2.Information("Instrument " + instance.InstrumentConnectionItf.Details.Id + ", " + instance.InstrumentConnectionItf.Details.Description + " can not connect." + Environment.NewLine + "\t" +connectionResult.Message);
                // A candidate that fails to connect is disposed before the next one is tried.
                DisposeUtils.TryDispose(DisposeStack, instance);
            }

            // Reached when no candidate connects; by then every built instance has been disposed.
            throw new InvalidOperationException("Not able to use an Instrument implementation");
        }

        #endregion

        #region Destroy

        private void Destroy()
        {
            // Also makes a second call harmless, because both references are cleared below.
            if (Instrument == null) return;
            //Destroy connection objects
            DisposeUtils.TryDispose(DisposeStack, PlatformAccess);
            PlatformAccess = null;
            DisposeUtils.TryDispose(DisposeStack, Instrument);
            Instrument = null;
        }

        #endregion

        #region IInstrumentFactory

        /// <summary>
        /// The explicit interface members forward to the private implementations.
        /// </summary>
        IInstrument IInstrumentFactory.Instrument => Instrument;

        Result IInstrumentFactory.IsSupported()
        {
            return IsSupported();
        }

        IInstrument IInstrumentFactory.Create(IOmpConfiguration ompConfiguration)
        {
            return Create(ompConfiguration);
        }

        void IInstrumentFactory.Destroy()
        {
            Destroy();
        }

        #endregion

        #endregion
    }
}
