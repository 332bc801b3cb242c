/*
 * Lists objective lens modes numbered 0 to 6; the LM alias equals LowMagnification and the TEM
 * alias equals Normal.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    [System.Flags]
    public enum ObjectiveLensMode
    {
        LowMagnification,
        Mixed,
        Normal,
        Off,
        STEM,
        TEM,
        ObjectiveLensModeLorentz,
        ObjectiveLensModeLM = LowMagnification,
        ObjectiveLensModeTEM = Normal
    }
}
