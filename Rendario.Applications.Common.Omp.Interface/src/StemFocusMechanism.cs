/*
 * Twelve STEM focus mechanism values, Auto (0) to StemFocusMechanismObjective (11). None is an
 * alias, so each name has its own number.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum StemFocusMechanism
    {
        Auto,
        C1C2,
        C1C2OBJ,
        FocusStrategy,
        IntensityDefocus,
        ObjectiveDefocusForced,
        ObjectiveDefocusPreferred,
        Off,
        R,
        StemFocusMechanismAutoSwitch,
        StemFocusMechanismIntensity,
        StemFocusMechanismObjective
    }
}
