/*
 * Holder detection outcome; Detected is 0, the default Status of a new result.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum SpecimenHolderDetectionStatus
    {
        Detected,
        NotAvailable,
        NotDetected
    }
}
