/*
 * Numbers the gauge events from 0 to 2: state, pressure band and pressure changes.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumGaugeEvents
    {
        evVacuumGauge_StateChanged,
        evVacuumGauge_PressureBandChanged,
        evVacuumGauge_PressureChanged
    }
}
