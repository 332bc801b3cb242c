namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// The tiles of a tile layer: a list, and a grid indexed [column, row].
    /// </summary>
    public interface ITileCollection : IList<ITile>
    {
        ITile this[int column, int row] { get; }
    }
}
