namespace Rendario.Applications.Common.Omp.Interface
{
    public interface ICameraSetting
    {
        ICameraDetector Detector { get; }
        ICameraAcqParams AcqParams { get; }
    }
}

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// A camera together with the acquisition parameters to take its image with.
    /// </summary>
    public class CameraSetting : ICameraSetting
    {
        public CameraSetting(ICameraDetector detector, ICameraAcqParams acqParams)
        {
            Detector = detector;
            AcqParams = acqParams;
        }

        public ICameraDetector Detector { get; }

        public ICameraAcqParams AcqParams { get; }
    }
}
