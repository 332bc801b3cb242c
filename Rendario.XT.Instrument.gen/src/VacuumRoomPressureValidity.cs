/*
 * Rates a room pressure reading: unknown is -1, not reliable is 0, valid is 1 and estimated is 2.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumRoomPressureValidity
    {
        VacuumRoom_PressureValidity_UNKNOWN = -1,
        VacuumRoom_PressureValidity_NOTRELIABLE,
        VacuumRoom_PressureValidity_VALID,
        VacuumRoom_PressureValidity_ESTIMATED
    }
}
