/*
 * Numbers the Igp events from 0 to 2: state, pressure band and pressure changes.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumIgpEvents
    {
        evVacuumIgp_StateChanged,
        evVacuumIgp_PressureBandChanged,
        evVacuumIgp_PressureChanged
    }
}
