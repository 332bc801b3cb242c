/*
 * Protector states; value 0, the default, is Closed.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CmosProtectorState
    {
        Closed,
        Diagnostics,
        Moving,
        Opened
    }
}
