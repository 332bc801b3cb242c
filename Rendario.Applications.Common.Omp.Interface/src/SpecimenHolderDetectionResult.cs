namespace Rendario.Applications.Common.Omp.Interface
{
    public enum SpecimenHolderDetectionResult
    {
        NoHolder,
        HolderDetected,
        Unknown
    }
}
