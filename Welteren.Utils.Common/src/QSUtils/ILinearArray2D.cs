namespace Welteren.Utils.Common.QSUtils
{
    /// <summary>
    /// A 2D array stored linearly: reachable by a linear index and by (x, y).
    /// </summary>
    public interface ILinearArray2D<T> : IArray<T>, IArray2D<T>
    {
    }
}
