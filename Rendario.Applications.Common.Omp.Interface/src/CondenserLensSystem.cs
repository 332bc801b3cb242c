/*
 * Condenser lens system variants; value 0, the default, is AstigmatismAddOn.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CondenserLensSystem
    {
        AstigmatismAddOn,
        Cselm,
        ExtendedVoltage,
        OneCondenserLens,
        Standard,
        ThreeCondenserLenses
    }
}
