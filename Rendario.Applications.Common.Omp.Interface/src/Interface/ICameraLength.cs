/*
 * Exposes a read-only double DisplayValue and an IOMSource object.
 */
namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public interface ICameraLength
    {
        object IOMSource { get; }
        double DisplayValue { get; }
    }
}
