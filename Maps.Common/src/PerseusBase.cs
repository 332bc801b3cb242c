using System;
using System.Collections.Generic;
using System.Linq;

namespace Maps.Common.PerseusBase
{
    public enum JobState
    {
        Created,
        Scheduled,
        Running,
        Paused,
        Finished,
        Failed,
        Aborted
    }

    /// <summary>
    /// A job the host runs in its job queue (acquisition, stitching, processing, export ...).
    /// </summary>
    public interface IJob
    {
        Guid Guid { get; }

        string DisplayName { get; }

        JobState JobState { get; }

        double Progress { get; }

        bool IsScheduled { get; set; }

        bool CanBeStarted { get; }
    }

    /// <summary>
    /// A job that acquires a tile layer.
    /// </summary>
    public interface IAcquisitionJob : IJob
    {
        Guid TileLayerGuid { get; }
    }

    /// <summary>
    /// A background task that belongs to a layer.
    /// </summary>
    public interface IJobTask
    {
        Guid Guid { get; }

        string DisplayName { get; }

        double Progress { get; }
    }
}

namespace Maps.Common.EventAggregatorTypes
{
    /// <summary>
    /// Which importer reads a file that several could read.
    /// </summary>
    public enum ImporterType
    {
        Unknown,
        BackscatteredElectron
    }
}

namespace Maps.Common.Types
{
    /// <summary>
    /// Font of a text layer.
    /// </summary>
    public class FontFormat
    {
        public string FontFamily { get; set; }

        public double FontSize { get; set; }

        public bool IsBold { get; set; }

        public bool IsItalic { get; set; }
    }
}

namespace Maps.Common.Services
{
    /// <summary>
    /// The host's registry of services, for code that has no service locator at hand. The host
    /// adds its services at start; plug-ins may add their own.
    /// </summary>
    public class MapsServices
    {
        private readonly List<object> services = new List<object>();

        public static MapsServices Current { get; } = new MapsServices();

        public void AddService(object service)
        {
            lock (services)
            {
                services.Add(service);
            }
        }

        /// <summary>
        /// The service added last that is a T, or null.
        /// </summary>
        public static T GetService<T>() where T : class
        {
            lock (Current.services)
            {
                return Current.services.OfType<T>().LastOrDefault();
            }
        }

        public static IEnumerable<T> GetServices<T>() where T : class
        {
            lock (Current.services)
            {
                return Current.services.OfType<T>().ToList();
            }
        }
    }
}
