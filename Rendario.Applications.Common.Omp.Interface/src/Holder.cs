/*
 * Names six specimen holder types, from single tilt to vacuum-transfer cryo.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum Holder
    {
        SingleTilt,
        DoubleTilt,
        DiscreteAlpha,
        SideEntryCryoHolder,
        SideEntryHeatingHolder,
        VacuumTransferCryoHolder
    }
}
