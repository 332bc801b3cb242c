/*
 * Offset mode: Adaptive (0, the default) or Fixed.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum OffsetMode
    {
        Adaptive,
        Fixed
    }
}
