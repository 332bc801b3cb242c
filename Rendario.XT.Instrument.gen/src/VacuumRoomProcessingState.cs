/*
 * Numbers the room processing states: unknown is -1, stable is 0 and busy is 1.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumRoomProcessingState
    {
        VacuumRoom_ProcessingState_UNKNOWN = -1,
        VacuumRoom_ProcessingState_STABLE,
        VacuumRoom_ProcessingState_BUSY
    }
}
