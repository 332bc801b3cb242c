using Rendario.Applications.Common.Omp.Interface.Types;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Outcome of a specimen holder presence detection.
    /// </summary>
    public class SpecimenHolderDetectionResult
    {
        public SpecimenHolderDetectionStatus Status { get; set; }

        public string Code { get; set; }
    }
}
