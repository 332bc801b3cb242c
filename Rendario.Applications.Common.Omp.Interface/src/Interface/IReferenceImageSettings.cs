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
