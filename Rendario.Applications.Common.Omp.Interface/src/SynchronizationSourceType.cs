namespace Rendario.Applications.Common.Omp.Interface
{
    public enum SynchronizationSourceType
    {
        PROSCAN_ACQUIRE_NO_SYNC,
        PROSCAN_ACQUIRE_SYNC,
        PROSCAN_RAMP_ACQUIRE_SYNC,
        PROSCAN_RAMP_SCAN_GEN_SYNC,
        PROSCAN_SCAN_GEN_SYNC,
        USE_SCAN_DWELLTIME_SYNC,
        WaveformVerticalSync
    }
}
