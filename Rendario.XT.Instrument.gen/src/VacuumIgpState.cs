/*
 * Orders Igp states from error at -2 and unknown at -1, through disabled at 0, up to enabled
 * overflow at 5.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumIgpState
    {
        VacuumIgp_STATE_ERROR = -2,
        VacuumIgp_STATE_UNKNOWN = -1,
        VacuumIgp_STATE_DISABLED,
        VacuumIgp_STATE_ENABLING,
        VacuumIgp_STATE_ENABLED_UNDERFLOW,
        VacuumIgp_STATE_ENABLED_NOTRELIABLE,
        VacuumIgp_STATE_ENABLED_VALID,
        VacuumIgp_STATE_ENABLED_OVERFLOW
    }
}
