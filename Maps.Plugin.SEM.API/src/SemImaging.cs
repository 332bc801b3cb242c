using Rendario.Applications.SAL;
using Rendario.Types;

namespace Rendario.Applications.Perseus.Plugin.SEM.Interoperability
{
    /// <summary>
    /// The SEM manager's imaging: a beam's current scan settings and grabbing an image with them.
    /// </summary>
    public interface ISemImaging
    {
        ScanSettings GetCurrentScanSettings(BeamType beamType);

        void SetCurrentScanSettings(BeamType beamType, ScanSettings scanSettings);

        void GrabImage(BeamType beamType, ScanResolution scanResolution, Dwell dwellTime, uint numberOfFrames);
    }
}
