/*
 * Read-write two-dimensional grid indexed by x and y, with width and height.
 */
namespace Welteren.Utils.Common.QSUtils
{
    public interface IArray2D<T>
    {
        T this[int x, int y] { get; set; }
        int Width { get; }
        int Height { get; }
    }
}
