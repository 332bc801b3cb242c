namespace TemApp.OneOmp.Interfaces.CameraCapabilities
{
    /// <summary>
    /// Continuous acquisition capability of a camera acquisition mode.
    /// </summary>
    public interface ICapContinuousAcquisition
    {
    }
}
