/*
 * Output formats for dose fractionation; the default value 0 is Corrected, not Disabled.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum DoseFractionationOutputFormat
    {
        Corrected,
        Disabled,
        Movie,
        MovieAndIntegratedRaw,
        Original,
        Packed
    }
}
