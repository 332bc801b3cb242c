/*
 * Optical modes; Image is 0, and the three OpticalMode-prefixed values follow at 5 to 7.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum OpticalMode
    {
        Image,
        StemImaging,
        StemMagnified,
        TemDiffraction,
        TemMagnification,
        OpticalModeUndefined,
        OpticalModeLowMag,
        OpticalModeLorentz
    }
}
