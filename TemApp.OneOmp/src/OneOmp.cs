using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using System;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp
{
    /// <summary>OneOmp is a static class for creating and destroying an oneOmp</summary>
    public static class OneOmpFactory
    {
        #region Properties

        /// <summary>
        /// Owns everything created by CreateOneOMP; it is replaced on each create and disposed on
        /// failure or on destroy.
        /// </summary>
        private static DisposeStack DisposeStack { get; set; }

        public static IInstrument Instrument { get; private set; }

        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(OneOmpFactory));

        #endregion

        #region Public Methods

        /// <summary>Determines which TEM configuration is available on the 'system' and initializes the correct TEM implementation</summary>
        /// <param name="setInstrumentInOmpFactory">Setting this property allows other code 
        /// 	<b>(ie. Calling OmpFactory.InstrumentInstance)</b>
        /// 	to acquire the initialized Instrument implementation. Tests can set this value to
        /// 	<code>false</code> if they wish to initialize their Instrument in another way
        /// 	and want to write tests for it without any actual TEM implementation in place.
        /// </param>
        /// <returns>An Instrument implementation that works on the 'system'.</returns>
        /// <exception cref="NotSupportedException"></exception>
        public static IInstrument CreateOneOMP(IOmpConfiguration ompConfiguration, bool setInstrumentInOmpFactory = true, IFileSystemProvider fileSystemProvider = null,
            IConfigHelper configHelper = null)
        {
            // Stack traces of disposables are only recorded while a debugger is attached, because
            // capturing them is costly.
            AllDisposables.RememberStackTraces = System.Diagnostics.Debugger.IsAttached;
            DisposeStack = new DisposeStack();
            IInstrumentFactory builder = new OneOmp.InstrumentFactory(DisposeStack, fileSystemProvider, configHelper);
            // Checks the server version before Create, so an unsupported server fails fast with
            // its version in the message.
            var initialized = builder.IsSupported();

            if (!initialized.Succeeded)
            {
                // Disposes the factory and its platform before throwing, so nothing stays open
                // after a refused version.
                DisposeStack.Dispose();
                throw new NotSupportedException(initialized.Message);
            }
            try
            {
                // Any failure, including a failed connect, is logged and rethrown as
                // NotSupportedException after everything on the stack is disposed.
                Instrument = builder.Create(ompConfiguration);
                if (setInstrumentInOmpFactory)
                {
                    // Makes the instrument reachable through OmpFactory; tests pass false so that
                    // they can supply their own.
                    OmpFactory.SetInstrument(Instrument);
                }
                return Instrument;
            }
            catch (Exception exception)
            {
                Log.Developer1.Error($"Can not create instrument.{Environment.NewLine}{exception}");
                DisposeStack.Dispose();
                throw new NotSupportedException("Can not create instrument", exception);
            }
        }

        /// <summary>Unloads the initialized instrument instance</summary>
        public static void DestroyOneOMP()
        {
            // Safe to call without a prior create: a null stack is skipped, and calling it twice
            // is harmless.
            Instrument = null;
            DisposeStack?.Dispose();
            DisposeStack = null;
            // Reports disposables that are still alive after the stack is disposed, with stack
            // traces when they were recorded.
            AllDisposables.ShowStackTraces();
        }

        /// <summary>Tests use this to change the timeout for reaching the Idle state when stage motion is stopped during data collection.</summary>
        /// <param name="timeoutInSeconds">Allows override the default timout for StageReady, used during beam blanking.</param>
        public static void OverrideStageReadyTimeout(int timeoutInSeconds)
        {
            Log.Developer2.Warning($"Overriding {nameof(Constants.StageReadyTimeout)} to {timeoutInSeconds} seconds");
            // Changes process-wide state; it affects every later wait on stage ready, not only the
            // current instrument.
            Constants.StageReadyTimeout = TimeSpan.FromSeconds(timeoutInSeconds);
        }

        /// <summary>Tests use this to change the timeout for offloading jobs</summary>
        /// <param name="timeoutInMinutes">Allows override the default timout for JobOffloadTimeout.</param>
        public static void OverrideJobOffloadTimeout(int timeoutInMinutes)
        {
            Log.Developer2.Warning($"Overriding {nameof(Constants.JobOffloadTimeout)} to {timeoutInMinutes} minutes");
            // Changes process-wide state for all later job offloads.
            Constants.JobOffloadTimeout = TimeSpan.FromMinutes(timeoutInMinutes);
        }

        #endregion

    }

    /// <summary>
    /// Arguments used for constructing an instrument.
    /// </summary>
    public sealed class InstrumentConstructorArgs
    {
        /// <summary>
        /// The setters are private, so values are set only through the tuple conversion below.
        /// </summary>
        public IDisposeStack DisposeStack { get; private set; }
        public IOmpConfiguration OmpConfiguration { get; private set; }
        public IPlatformAccess PlatformAccess { get; private set; }

        #region Casts

        /// <summary>
        /// Lets callers pass a (disposeStack, configuration, platformAccess) tuple where args are
        /// expected; the fields are not checked for null.
        /// </summary>
        public static implicit operator InstrumentConstructorArgs((IDisposeStack DisposeStack, IOmpConfiguration OmpConfiguration,
                IPlatformAccess PlatformAccess) args) =>
            new InstrumentConstructorArgs()
            {
                DisposeStack = args.DisposeStack,
                OmpConfiguration = args.OmpConfiguration,
                PlatformAccess = args.PlatformAccess
            };

        #endregion
    }

}
