/*
 * Numbers the needle valve states: unknown is -1, error is 0 and ok is 1.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumNeedleValveState
    {
        VacuumNeedleValve_STATE_UNKNOWN = -1,
        VacuumNeedleValve_STATE_ERROR,
        VacuumNeedleValve_STATE_OK
    }
}
