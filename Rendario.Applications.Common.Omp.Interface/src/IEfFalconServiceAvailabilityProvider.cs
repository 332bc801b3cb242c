namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Tells whether the energy-filtered Falcon service is there, and the camera it serves.
    /// </summary>
    public interface IEfFalconServiceAvailabilityProvider
    {
        bool IsAvailable { get; }

        string CameraName { get; }
    }
}
