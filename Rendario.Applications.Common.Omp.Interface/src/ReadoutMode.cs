/*
 * Readout speed: Normal (0, the default) or Fast.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ReadoutMode
    {
        Normal,
        Fast
    }
}
