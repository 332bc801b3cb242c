/*
 * Lists projector modes, with prefixed aliases sharing the same values, and illumination probe
 * sub-modes.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ProjectorMode
    {
        Imaging,
        Diffraction,
        ProjectorModeDiffraction = Diffraction,
        ProjectorModeImaging = Imaging
    }

    public enum IlluminationProbeSubMode
    {
        PreCrossOver,
        PostCrossOver
    }
}
