/*
 * Lists the states an aperture mechanism can be in, from Inserted and Retracted to Fault and
 * NotInstalled.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ApertureMechanismState
    {
        Busy,
        Disabled,
        Disconnected,
        Fault,
        Holding,
        Inserted,
        NotInstalled,
        Parked,
        Retracted,
        Unknown
    }
}
