namespace Maps.Plugin.Phenom.Manager.Autofunctions
{
    /// <summary>
    /// Auto functions mode.
    /// </summary>
    public enum AutoFunctionMode
    {
        /// <summary>
        /// No mode.
        /// </summary>
        None = 0,

        /// <summary>
        /// Run only on the first tile of the acquisition.
        /// </summary>
        FirstTile = 1 << 0,

        /// <summary>
        /// Run on every tile.
        /// </summary>
        EveryTile = 1 << 1,

        /// <summary>
        /// Run on only selected tiles.
        /// </summary>
        SelectedTiles = 1 << 2
    }
}
