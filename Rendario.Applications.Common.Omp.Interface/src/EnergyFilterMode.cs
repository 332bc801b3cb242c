/*
 * Energy filter modes; the default value 0 is Filter.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum EnergyFilterMode
    {
        Filter,
        PrismMode,
        ZhanWithGif
    }
}
