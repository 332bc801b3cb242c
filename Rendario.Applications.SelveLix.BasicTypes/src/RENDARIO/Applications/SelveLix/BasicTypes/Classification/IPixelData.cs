/*
 * Gives read-only width, height and x, y indexed access to pixels of a struct type.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IPixelData<T>
         where T : struct
    {
        int Width { get; }
        int Height { get; }
        T this[int x, int y] { get; }
    }
}
