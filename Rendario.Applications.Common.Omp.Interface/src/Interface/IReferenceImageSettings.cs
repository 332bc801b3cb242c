/*
 * Declares four independent flags: acquiring and storing, each for dark and for gain reference
 * images. Below, they are implemented as plain auto-properties with no checks between them.
 */
namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public interface IReferenceImageSettings
    {
        bool AcquireDarkReferenceImage { get; set; }
        bool AcquireGainReferenceImage { get; set; }
        bool StoreDarkReferenceImage { get; set; }
        bool StoreGainReferenceImage { get; set; }
    }
}

namespace Rendario.Applications.Common.Omp.Interface.Types
{
    /// <summary>
    /// Which dark and gain reference images a camera takes and stores.
    /// </summary>
    public class ReferenceImageSettings : Rendario.Applications.Common.Omp.Interface.Interface.IReferenceImageSettings
    {
        /// <summary>
        /// All four start false, so a new instance asks for no reference image until one is set.
        /// </summary>
        public bool AcquireDarkReferenceImage { get; set; }
        public bool AcquireGainReferenceImage { get; set; }
        public bool StoreDarkReferenceImage { get; set; }
        public bool StoreGainReferenceImage { get; set; }
    }
}
