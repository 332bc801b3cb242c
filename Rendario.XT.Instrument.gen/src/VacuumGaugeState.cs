/*
 * Orders gauge states from error at -2 and unknown at -1, through disconnected at 0, up to
 * connected-enabled overflow at 5.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumGaugeState
    {
        VacuumGauge_STATE_ERROR = -2,
        VacuumGauge_STATE_UNKNOWN = -1,
        VacuumGauge_STATE_DISCONNECTED,
        VacuumGauge_STATE_CONNECTED_DISABLED,
        VacuumGauge_STATE_CONNECTED_ENABLING,
        /// <summary>
        /// Underflow is 3, valid is 4 and overflow is 5.
        /// </summary>
        VacuumGauge_STATE_CONNECTED_ENABLED_UNDERFLOW,
        VacuumGauge_STATE_CONNECTED_ENABLED_VALID,
        VacuumGauge_STATE_CONNECTED_ENABLED_OVERFLOW
    }
}
