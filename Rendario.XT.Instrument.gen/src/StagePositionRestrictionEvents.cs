/*
 * Numeric identifiers for the stage position restriction events: geometry changed and active
 * changed.
 */
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     IStagePositionRestrictionEvents event interface
    public enum StagePositionRestrictionEvents
    {
        event_StagePositionRestriction_GeometryChanged = 100,
        event_StagePositionRestriction_ActiveChanged = 101
    }
}
