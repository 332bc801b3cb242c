/*
 * Numbers the needle valve events: state change is 0 and value change is 1.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumNeedleValveEvents
    {
        evVacuumNeedleValve_StateChanged,
        evVacuumNeedleValve_ValueChanged
    }
}
