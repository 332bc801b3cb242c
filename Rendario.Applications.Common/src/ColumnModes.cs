namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ProjectorMode
    {
        Imaging,
        Diffraction,
        ProjectorModeDiffraction,
        ProjectorModeImaging
    }

    public enum IlluminationProbeSubMode
    {
        PreCrossOver,
        PostCrossOver
    }
}
