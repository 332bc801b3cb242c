/*
 * Helpers shared by the storage server wrappers. One runs a call and turns any exception into a
 * logged warning plus a default result. The other maps the server's job state enum onto JobStatus.
 */
#region

using System;
using System.Runtime.CompilerServices;
using Rendario.Applications.Common.Logging;
using StorageServerWrapper.Shared.Interfaces;

#endregion

namespace StorageServerWrapper.Shared.Utilities
{
    public static class StorageServerExtensions
    {
        #region Private members

        private const string ErrorMessage = "Error calling Storage Server: {0}";

        #endregion

        #region Public members

        /// <summary>
        /// On failure this returns default(TReturnValue), which is null for reference types and
        /// zero or false for value types. A caller therefore cannot tell a failed call from one
        /// that truly returned that value. The warning names the calling member through
        /// CallerMemberName and includes the full exception text.
        /// </summary>
        public static TReturnValue TryCatchStorageServerCall<TStorageServerInstance, TReturnValue>(this TStorageServerInstance              instance,
                                                                                                   ILogMessage                           log,
                                                                                                   Func<TStorageServerInstance, TReturnValue> storageServerAction,
                                                                                                   [CallerMemberName]
                                                                                                   string caller = null)
        {
            try
            {
                return storageServerAction(instance);
            }
            catch(Exception e)
            {
                log.Developer1.Warning(caller, string.Format(ErrorMessage, e));

                return default;
            }
        }

        /// <summary>
        /// Only Scheduled, Running and Finished have counterparts; any other state becomes Unknown.
        /// </summary>
        public static JobStatus ToJobStatus(this Rendario.Acquisition.Storage.Applications.gen.enJobState newJobState)
        {
            switch (newJobState)
            {
                case Rendario.Acquisition.Storage.Applications.gen.enJobState.enJobState_Scheduled:
                    return JobStatus.Scheduled;
                case Rendario.Acquisition.Storage.Applications.gen.enJobState.enJobState_Running:
                    return JobStatus.Running;
                case Rendario.Acquisition.Storage.Applications.gen.enJobState.enJobState_Finished:
                    return JobStatus.Finished;
                default:
                    return JobStatus.Unknown;
            }
        }

        #endregion
    }
}
