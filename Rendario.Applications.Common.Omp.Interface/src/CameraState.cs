/*
 * Camera states; the default value 0 is Inserted, not NotAvailable.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum CameraState
    {
        Inserted,
        NotAvailable,
        Operational,
        Ready,
        Retracted
    }
}
