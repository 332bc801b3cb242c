/*
 * Names aperture types; numbering follows declaration order, starting at 0.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ApertureType
    {
        FixedCondenser1,
        FixedCondenser2,
        FixedCondenser3,
        Objective,
        Round,
        SelectedArea,
        Unknown
    }
}
