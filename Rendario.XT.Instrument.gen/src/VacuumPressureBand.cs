/*
 * Numbers pressure bands from UNKNOWN at 0, which is the default, up to HIGH at 4.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumPressureBand
    {
        VacuumPressureBand_UNKNOWN,
        VacuumPressureBand_LOW,
        VacuumPressureBand_LOWMEDIUM,
        VacuumPressureBand_MEDIUMHIGH,
        VacuumPressureBand_HIGH
    }
}
