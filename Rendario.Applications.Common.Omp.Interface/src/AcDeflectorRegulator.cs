/*
 * Names the X and Y deflector regulators: astigmatism, second-stage beam shift, shift and tilt.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum AcDeflectorRegulator
    {
        XAstigmatism,
        XSecondStageBeamShift,
        XShift,
        XTilt,
        YAstigmatism,
        YSecondStageBeamShift,
        YShift,
        YTilt
    }
}
