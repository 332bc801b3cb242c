namespace Maps.Mineralogy.Plugin.Common
{
    using BrukerService.Interface;
    using Maps.Mineralogy.Plugin.Services.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// The Bruker service log callback.  Logs messages as they come back from the specimen.
    /// </summary>
    /// <remarks>Useful for debugging specimen status.</remarks>
    /// <seealso cref="BrukerService.Interface.ILogCallback" />
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class BrukerServiceLogCallback : ILogCallback
    {
        /// <summary>
        /// The mineralogy logging service
        /// </summary>
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private bool logServiceInfoMessages;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrukerServiceLogCallback" /> class.
        /// </summary>
        public BrukerServiceLogCallback(IMineralogyLoggingService mineralogyLoggingService, bool logServiceInfoMessages)
        {
            this.logServiceInfoMessages = logServiceInfoMessages;
            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        /// <summary>
        /// Called when [information].
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="originator">The originator.</param>
        public void OnInfo(string message, string originator)
        {
            // Info messages are logged only when enabled; warnings and errors are always logged.
            if (this.logServiceInfoMessages)
            {
                this.mineralogyLoggingService.Info(message);
            }
        }

        /// <summary>
        /// Called when [warn].
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="originator">The originator.</param>
        public void OnWarn(string message, Exception exception, string originator)
        {
            this.mineralogyLoggingService.Warn(message, exception);
        }

        /// <summary>
        /// Called when [error].
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="originator">The originator.</param>
        public void OnError(string message, Exception exception, string originator)
        {
            this.mineralogyLoggingService.Error(message, exception);
        }

        /// <summary>
        /// Determines whether [is cancellation requested].
        /// </summary>
        public void IsCancellationRequested()
        {
            // This only logs the call; it never signals cancellation back to the service.
            this.mineralogyLoggingService.Info($"IsCancellationRequested");
        }
    }
}
