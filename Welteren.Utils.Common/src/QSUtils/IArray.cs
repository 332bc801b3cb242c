/*
 * Indexable, writable one-dimensional array abstraction with an int length.
 */
namespace Welteren.Utils.Common.QSUtils
{
    public interface IArray<T>
    {
        T this[int index] { get; set; }
        int Length { get; }
    }
}
