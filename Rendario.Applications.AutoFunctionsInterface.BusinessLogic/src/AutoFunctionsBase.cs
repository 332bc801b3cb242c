using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic
{
    /// <summary>
    /// Base class for autofunction implementations
    /// </summary>
    public class AutoFunctionsBase
    {
        private readonly object onInstrumentRequestedLock = new object(); //Lock for the OnInstrumentRequested method

        #region Protected methods

        /// <summary>
        /// Raises an event to indicate that the instrument is being requested
        /// </summary>
        /// <remarks>
        /// Use this method only when code execution entry point
        /// </remarks>
        protected void OnInstrumentRequested()
        {
            lock (onInstrumentRequestedLock)
            {
                // Unsubscribing first makes instrument creation run at most once per subscription,
                // so the handler does not stay attached after the instrument has been requested.
                OmpFactory.InstrumentRequested -= OnInstrumentRequested;
                // The lock together with this check keeps two concurrent requests from both
                // creating the instrument.
                if (!OmpFactory.IsInstrumentCreated)
                {
                    IOmpConfiguration configuration = new OmpConfigurationBase();
                    OneOmpFactory.CreateOneOMP(configuration, true);
                }
            }
        }

        protected void DestroyOneOmp()
        {
            // Destroying is skipped when no instrument exists, so calling this twice or before
            // creation does nothing.
            if (OmpFactory.IsInstrumentCreated)
                OneOmpFactory.DestroyOneOMP();
        }
        #endregion Protected methods
    }
}
