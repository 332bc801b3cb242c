/*
 * Energy filter properties; value 0, the default, is DriftTube.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum EnergyFilterProperty
    {
        DriftTube,
        DriftTubeVoltage,
        EnergyFilterMode,
        Slit
    }
}
