/*
 * Lifecycle states returned by IVeloxAcquisitionReporter.AcquisitionState.
 */
namespace Maps.Plugin.Velox.Manager.Interfaces
{
    public enum VeloxAcquisitionState
    {
        Idle,
        Acquiring,
        Processing,
        Stopping,
        Stopped,
        Error
    }
}
