/*
 * Names the detector types of one camera family and is marked with the Flags attribute.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    [System.Flags]
    public enum BioQuantumCameraDetectorType
    {
        BioQuantumCameraWithDmp,
        GenericGardatraDirectDetectionCameraWithDmp,
        K2,
        K3,
        Version2,
        VersionX
    }
}
