/*
 * Allocates a contiguous pixel buffer of the requested width and height.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IPixelDataFactory<T>
        where T : struct
    {
        IContiguousPixelData<T> Create(int width, int height);
    }
}
