/*
 * Trip interval states; Allowed is 0 and the default value.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum TripInterval
    {
        Allowed,
        NotAvailable,
        NotInstalled,
        Tripped,
        Unknown
    }
}
