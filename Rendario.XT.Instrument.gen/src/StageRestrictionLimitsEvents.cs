/*
 * Holds the one event identifier, 372, raised when restriction limits change.
 */
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     IStageRestrictionLimitsEvents event interface
    public enum StageRestrictionLimitsEvents
    {
        event_StageRestrictionLimits_LimitsChanged = 372
    }
}
