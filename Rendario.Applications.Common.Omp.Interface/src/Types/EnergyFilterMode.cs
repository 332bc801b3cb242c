namespace Rendario.Applications.Common.Omp.Interface.Types
{
    public enum EnergyFilterMode
    {
        Filter,
        PrismMode,
        ZhanWithGif
    }
}
