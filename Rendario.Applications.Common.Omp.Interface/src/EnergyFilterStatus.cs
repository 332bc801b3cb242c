/*
 * Energy filter status; the default value 0 is NotReady.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum EnergyFilterStatus
    {
        NotReady,
        Ready
    }
}
