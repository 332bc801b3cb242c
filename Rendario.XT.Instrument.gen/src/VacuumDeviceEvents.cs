/*
 * Holds one event code, 0x64, which is 100 in decimal.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumDeviceEvents
    {
        evVacuumDevice_ColorChanged = 0x64
    }
}
