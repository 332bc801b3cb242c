/*
 * Lists the states a field emission source can report: system voltage on or off, the source on or
 * off or switching between them, in transition, or in error.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum FieldEmissionSourceState
    {
        FieldEmissionSourceInTransition,
        FieldEmissionSourceSystemVoltageOff,
        FieldEmissionSourceSystemVoltageOn,
        FieldEmissionSourceStateError,
        FieldEmissionSourceStateOff,
        FieldEmissionSourceStateOn,
        FieldEmissionSourceStateSwitchingOff,
        FieldEmissionSourceStateSwitchingOn
    }
}
