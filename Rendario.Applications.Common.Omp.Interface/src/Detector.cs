/*
 * Names the detectors; the four camera members carry Name and CameraDetector attributes, which the
 * others lack.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum Detector
    {
        [Name("BM-Camera"), CameraDetector]
        BottomMountCamera,
        CompleteInterface2,
        EDS,
        EELS,
        [Name("EL-Camera"), CameraDetector]
        EntryLensCamera,
        FEU,
        GIF,
        Techno1,
        Techno2,
        [Name("TM-Camera"), CameraDetector]
        TopMountCamera,
        [Name("Direct Detector"), CameraDetector]
        DirectDetector
    }
}
