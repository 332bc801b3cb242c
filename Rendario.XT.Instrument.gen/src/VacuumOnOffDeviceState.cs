/*
 * Numbers the on/off states: error is -2, unknown is -1, off is 0 and on is 1.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumOnOffDeviceState
    {
        VacuumOnOffDevice_STATE_ERROR = -2,
        VacuumOnOffDevice_STATE_UNKNOWN = -1,
        VacuumOnOffDevice_STATE_OFF,
        VacuumOnOffDevice_STATE_ON
    }
}
