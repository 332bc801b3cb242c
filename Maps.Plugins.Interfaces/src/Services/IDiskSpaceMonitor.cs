namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Service to monitor disk space. It surveys the disk periodically and stops
    /// openero activities if the stop threshold was reached. Stop threshold
    /// </summary>
    public interface IDiskSpaceMonitor
    {
        /// <summary>
        /// Must be called once before monitoring starts.
        /// </summary>
        void Initialize();
    }
}
