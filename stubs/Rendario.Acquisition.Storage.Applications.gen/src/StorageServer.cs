// Stand-in for the acquisition storage server (its COM interop and the server behind it). The
// server offloads files that cameras write into its storage folder; here that folder is
// "StorageServer" under the temporary directory, and a job reports the bytes found at its location.
using System;
using System.IO;
using System.Linq;

namespace Rendario.Acquisition.Storage.Applications.gen
{
    public enum enOffloadAvailabilityState
    {
        enOffloadAvailabilityState_enNone,
        enOffloadAvailabilityState_enAvailable,
        enOffloadAvailabilityState_enNoPath
    }

    public enum enJobState
    {
        enJobState_Scheduled,
        enJobState_Running,
        enJobState_Finished
    }

    public delegate void _IOffloadCameraEvents_AvailabilityStateChangedEventHandler(enOffloadAvailabilityState newState);

    public delegate void _IOffloadApplicationEvents_AvailabilityStateChangedEventHandler(enOffloadAvailabilityState newState);

    public interface IOffloadInfo
    {
        ulong StorageSpaceLeftInBytes { get; }
    }

    public interface IOffloadJob
    {
        enJobState State { get; }
        string Location { get; }
        ulong TotalBytesToOffload { get; }
        ulong BytesOffloaded { get; }
    }

    public interface IOffloadCamera
    {
        enOffloadAvailabilityState IsOffloadAvailable { get; }
        IOffloadJob Schedule(string acquisitionId, string relativeLocation);
    }

    public interface _IOffloadCameraEvents_Event
    {
        event _IOffloadCameraEvents_AvailabilityStateChangedEventHandler AvailabilityStateChanged;
    }

    public interface _IOffloadApplicationEvents_Event
    {
        event _IOffloadApplicationEvents_AvailabilityStateChangedEventHandler AvailabilityStateChanged;
    }

    public interface IOffloadApplication
    {
        enOffloadAvailabilityState IsOffloadAvailable { get; }
        IOffloadInfo GetOffloadInfo();
        IOffloadJob Schedule(string cameraId, string acquisitionId, string relativeLocation);
    }

    public interface IOffloadApplication2 : IOffloadApplication
    {
        IOffloadCamera GetCamera(string cameraId);
    }

    internal static class Storage
    {
        public static string Root
        {
            get
            {
                var root = Path.Combine(Path.GetTempPath(), "StorageServer");
                Directory.CreateDirectory(root);
                return root;
            }
        }

        public static ulong FreeBytes() => (ulong)new DriveInfo(Path.GetPathRoot(Root)).AvailableFreeSpace;
    }

    internal sealed class OffloadInfo : IOffloadInfo
    {
        public ulong StorageSpaceLeftInBytes { get; } = Storage.FreeBytes();
    }

    /// <summary>
    /// A job for the files at a location in the storage folder; it is finished when they are there.
    /// </summary>
    public class OffloadJob : IOffloadJob
    {
        public OffloadJob(string relativeLocation)
        {
            Location = Path.Combine(Storage.Root, relativeLocation);
        }

        public string Location { get; }

        private ulong PresentBytes()
        {
            if (File.Exists(Location)) return (ulong)new FileInfo(Location).Length;
            if (Directory.Exists(Location)) return (ulong)Directory.GetFiles(Location, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
            return 0;
        }

        public enJobState State => PresentBytes() > 0 ? enJobState.enJobState_Finished : enJobState.enJobState_Scheduled;

        public ulong TotalBytesToOffload => PresentBytes();

        public ulong BytesOffloaded => State == enJobState.enJobState_Finished ? PresentBytes() : 0;
    }

    public class OffloadCamera : IOffloadCamera, _IOffloadCameraEvents_Event
    {
        public OffloadCamera(string cameraId)
        {
            CameraId = cameraId;
        }

        public string CameraId { get; }

        public event _IOffloadCameraEvents_AvailabilityStateChangedEventHandler AvailabilityStateChanged;

        public enOffloadAvailabilityState IsOffloadAvailable => enOffloadAvailabilityState.enOffloadAvailabilityState_enAvailable;

        public IOffloadJob Schedule(string acquisitionId, string relativeLocation) => new OffloadJob(relativeLocation);
    }

    public class OffloadApplicationClass : IOffloadApplication, _IOffloadApplicationEvents_Event
    {
        public event _IOffloadApplicationEvents_AvailabilityStateChangedEventHandler AvailabilityStateChanged;

        public enOffloadAvailabilityState IsOffloadAvailable => enOffloadAvailabilityState.enOffloadAvailabilityState_enAvailable;

        public IOffloadInfo GetOffloadInfo() => new OffloadInfo();

        public IOffloadJob Schedule(string cameraId, string acquisitionId, string relativeLocation) => new OffloadJob(relativeLocation);
    }

    public class OffloadApplication2Class : OffloadApplicationClass, IOffloadApplication2
    {
        public IOffloadCamera GetCamera(string cameraId) => new OffloadCamera(cameraId);
    }
}
