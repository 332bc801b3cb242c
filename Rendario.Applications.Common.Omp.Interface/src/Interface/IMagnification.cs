/*
 * One magnification: its IOMSource object, Index, DisplayValue and OpticalSubMode.
 */
namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public interface IMagnification
    {
        object IOMSource { get; }
        uint Index { get; }
        double DisplayValue { get; }
        OpticalSubMode OpticalSubMode { get; }
    }
}
