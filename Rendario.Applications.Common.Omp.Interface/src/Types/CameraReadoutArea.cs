/*
 * Readout area: Full (0), Half or Quarter; it is converted by name to FixedReadoutArea.
 */
namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum CameraReadoutArea
    {
        Full,
        Half,
        Quarter
    }
}
