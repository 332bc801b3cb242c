using System;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Service to provide the current plane status, used to update the UI
    /// </summary>
    public interface IPlaneStatusProvider
    {
        /// <summary>
        /// Raised when the plane status changes; call GetPlaneStatus to read the new value.
        /// </summary>
        event EventHandler StatusUpdated;
        PlaneStatus GetPlaneStatus();
    }
}
