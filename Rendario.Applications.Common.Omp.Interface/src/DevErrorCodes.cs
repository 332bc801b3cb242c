namespace Rendario.Applications.Common.Omp.Interface
{
    public enum DevErrorCodes
    {
        Acquisition_exposure_failure,
        Add_scan_channel_failure,
        Remote_Call_failure,
        Unexpected
    }
}
