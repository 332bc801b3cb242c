/*
 * Holds a single on/off device event, the state change, numbered 0.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumOnOffDeviceEvents
    {
        evVacuumOnOffDevice_StateChanged
    }
}
