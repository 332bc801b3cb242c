/*
 * Detector types; the default value 0 is Camera.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum DetectorType
    {
        Camera,
        DETECTOR_TYPE_SCANNING,
        EDS,
        EELS,
        OpticalImage
    }
}
