/*
 * Numbers the room events from 0 to 2: state, pressure and processing state changes.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumRoomEvents
    {
        evVacuumRoom_StateChanged,
        evVacuumRoom_PressureChanged,
        evVacuumRoom_ProcessingStateChanged
    }
}
