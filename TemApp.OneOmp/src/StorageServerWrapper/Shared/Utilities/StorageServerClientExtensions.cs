/*
 * Fluent helpers around IStorageServerClient that each return the same client, so a caller can
 * connect, check free space and schedule a job in one chain. Each step wraps exceptions from the
 * client in an AcquisitionException with a user-facing message. It also turns a false result into
 * the same kind of exception, so a chain stops at the first step that fails.
 */
#region

using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using StorageServerWrapper.Shared.Interfaces;

#endregion

namespace StorageServerWrapper.Shared.Utilities
{
    public static class StorageServerClientExtensions
    {
        /// <summary>
        /// Free space must be enough for this many offload jobs at once, not for just one.
        /// </summary>
        private const int ConcurrentOffloadingJobs = 2;

        /// <summary>
        /// An existing connection is reused only if a free-space query succeeds on it. Otherwise it
        /// is disconnected and a fresh connect is tried with the given timeout.
        /// </summary>
        public static IStorageServerClient ConnectToStorageServer(this IStorageServerClient storageServerClient, TimeSpan connectionTimeout)
        {
            if (storageServerClient.IsConnected)
                if (SanityCheckConnection(storageServerClient))
                    return storageServerClient;
                else
                    storageServerClient.Disconnect();

            bool isConnected;
            try
            {
                isConnected = storageServerClient.Connect(connectionTimeout);
            }
            catch (Exception e)
            {
                throw new AcquisitionException("There is no connection with the storage server", e);
            }

            if (!isConnected)
                throw new AcquisitionException("There is no connection with the storage server");

            return storageServerClient;
        }

        public static IStorageServerClient CheckOffloadStorageFreeSpace(this IStorageServerClient storageServerClient,
                                                                        IFalconECAcqParams              acqParams)
        {
            bool isThereEnoughSpace;
            try
            {
                // The needed space is computed only after the available space has been read, and
                // is cast to ulong for the comparison.
                isThereEnoughSpace = storageServerClient.IsThereEnoughStorageSpace(() => (ulong)FractionatingUtil
                                                                                                                   .NeededStorageSpace(acqParams, ConcurrentOffloadingJobs));
            }
            catch (Exception e)
            {
                throw new AcquisitionException("There is not enough free space on the storage server", e);
            }

            if (!isThereEnoughSpace)
                throw new AcquisitionException("The number of scheduled jobs doesn't fit in the available disk space on the storage server");

            return storageServerClient;
        }

        /// <summary>
        /// acqParams is passed twice because it serves both as the camera parameters and as the
        /// fractionating parameters.
        /// </summary>
        public static IStorageServerClient ScheduleOffloadJob(this IStorageServerClient storageServerClient,
                                                              string                    acquisitionId,
                                                              IFalconECAcqParams        acqParams)
        {
            try
            {
                storageServerClient.ScheduleOffloadingImages(acquisitionId, acqParams, acqParams);
            }
            catch (Exception e)
            {
                throw new AcquisitionException("Can not schedule offload job at storage server", e);
            }

            return storageServerClient;
        }

        /// <summary>
        /// Equal values count as enough; the available space is queried before the requirement
        /// function runs.
        /// </summary>
        public static bool IsThereEnoughStorageSpace(this IStorageServerClient storageServerClient, Func<ulong> minimumRequiredStorageSpaceFunc) =>
            storageServerClient.GetAvailableStorageSpace() >= minimumRequiredStorageSpaceFunc();

        public static void ScheduleOffloadingImages(this IStorageServerClient storageServerClient,
                                                    string                    acquisitionId,
                                                    ICameraAcqParams          acqParams,
                                                    IFractionatingParams      fractionatingParams)
        {
            // Despite its name this holds the job's file name. It is built from the fraction
            // storage settings, whether the fractionation is EER, and the acquisition id.
            var fileFormat = FractionatingUtil.GetOffloadJobFileName(fractionatingParams.FractionStorageParameters, fractionatingParams.FractionationType is IEerFractionation,
                                                                     acquisitionId);

            storageServerClient.ScheduleJob(acquisitionId, acqParams.CameraDetector.Name, fileFormat);
        }

        /// <summary>
        /// Any exception from the free-space query marks the connection as unusable; the returned
        /// value itself is ignored.
        /// </summary>
        private static bool SanityCheckConnection(this IStorageServerClient storageServerClient)
        {
            try
            {
                storageServerClient.GetAvailableStorageSpace();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
