/*
 * Numbers the room states: unknown is -1, pumped 0, pumping 1, vented 2 and venting 3, then the
 * pressure levels run from low at 4 to high at 7.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumRoomState
    {
        VacuumRoom_STATE_UNKNOWN = -1,
        VacuumRoom_STATE_PUMPED,
        VacuumRoom_STATE_PUMPING,
        VacuumRoom_STATE_VENTED,
        VacuumRoom_STATE_VENTING,
        VacuumRoom_STATE_PRESSURELEVEL_LOW,
        VacuumRoom_STATE_PRESSURELEVEL_LOWMEDIUM,
        VacuumRoom_STATE_PRESSURELEVEL_MEDIUMHIGH,
        VacuumRoom_STATE_PRESSURELEVEL_HIGH
    }
}
